/*
 * Cycles between a shared main camera and one car-specific camera: cam1 is on at start, and each
 * press swaps either to the camera for the saved SelectedCar or back to cam1.
 */
using UnityEngine;

public class camhandler : MonoBehaviour {

	public GameObject cam1;
	public GameObject cam2;
	public GameObject cam3;
	public GameObject cam4;
	
	void Start () {
		cam1.SetActive(true);
		cam2.SetActive(false);
		cam3.SetActive(false);
		cam4.SetActive(false);


	}
	
	void Update () {
		
	}

	public void camra_tabdeel()
	{
		if(cam1.activeInHierarchy==true)
		{
			cam1.SetActive(false);
			// SelectedCar values 0, 1 and 2 map to cam2, cam3 and cam4.
			if(PlayerPrefs.GetInt("SelectedCar")==0)
			{
				cam2.SetActive(true);
			}else if(PlayerPrefs.GetInt("SelectedCar")==1)
			{
				cam3.SetActive(true);
			}else if(PlayerPrefs.GetInt("SelectedCar")==2)
			{
				cam4.SetActive(true);
			}


		}else if(cam2.activeInHierarchy==true)
		{
			cam1.SetActive(true);
			cam2.SetActive(false);
		}else if(cam3.activeInHierarchy==true)
		{
			cam1.SetActive(true);
			cam3.SetActive(false);
		}else if(cam4.activeInHierarchy==true)
		{
			cam1.SetActive(true);
			cam4.SetActive(false);
		}
	}
}
