/*
 * Restores normal time scale so that both Invoke delays, which count scaled time, fire, then
 * always loads the Practice scene after four seconds; it also schedules showInterstial at two
 * seconds.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class lodingsceanPractice : MonoBehaviour
{
    void Start()
    {
		Time.timeScale = 1;
        Invoke("loadLevel", 4);
		 Invoke("showInterstial",2f);

		

    }
    void Update()
    {
        
    }

    void loadLevel()
    {
        Application.LoadLevel("Practice");

    }



	void showInterstial()
	{
	

	}
}
