/*
 * Tracks an AI car's lap and checkpoint from trigger hits and shuts its car controller down once
 * it has run more than the race's lap count, which is read from the RaceManager object at start.
 */
using UnityEngine;

public class OpponentScript : MonoBehaviour {

	[HideInInspector]
	public int opponentLap = 1;
	private int totalLaps = 1;
	
	public int opponentCheckPoint;
	private int totalCheckPoints;
	private GameObject raceManager;

	void Start ()
	{
		raceManager = GameObject.Find("RaceManager");
		totalCheckPoints = raceManager.GetComponent<RaceManager>().totalCheckPoints;
		totalLaps = raceManager.GetComponent<RaceManager>().totalLaps;
	}
	
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "CheckPoint" || other.gameObject.tag == "startingpoint" || other.gameObject.tag == "endingpoint")
		{
			if (other.gameObject.name == "startcollider")
				return;
			
			// Checkpoint colliders are numbered by name. With 5 checkpoints, hitting the one named
			// 5 counts a lap and resets the checkpoint to 1; with 2 laps, the second such hit
			// makes opponentLap 3 and stops the car.
			opponentCheckPoint = int.Parse(other.gameObject.name);
				
			if (opponentCheckPoint == totalCheckPoints)
			{
				opponentLap += 1;
				opponentCheckPoint = 1;
			}
				
			if (opponentLap > totalLaps)
			{
				gameObject.GetComponent<RCCCarControllerV2>().maxspeed = 0f;
				gameObject.GetComponent<RCCCarControllerV2>().brakeInput = 1f;
				gameObject.GetComponent<RCCCarControllerV2>().Braking();
				gameObject.GetComponent<RCCCarControllerV2>().engineRunning = false;
			}
		}
	}
}
