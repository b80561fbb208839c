/*
 * Restores normal time scale so that the four-second Invoke, which counts scaled time, actually
 * fires, then loads the level named in levelSelection.loadlevel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class loadingScene : MonoBehaviour
{
    void Start()
    {
		Time.timeScale = 1;
        Invoke("loadLevel", 4);
    }
    void Update()
    {
        
    }

    void loadLevel()
    {
        Application.LoadLevel(levelSelection.loadlevel);

    }



	void showInterstial()
	{
	

	}
}
