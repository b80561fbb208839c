/*
 * Moves the player car to the nearest of a fixed set of spawn points, found by a linear distance
 * scan, then lifts it one unit and turns it 30 degrees less on its yaw. Start needs at least one
 * spawn point and an object tagged Player.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Playerrespawn : MonoBehaviour {

	public GameObject[] spawnPoints;
	float currentMinDistance;
	float currentDistance;
	GameObject curentSpawnPoint;
	GameObject playerCar;
	Quaternion rotation;
	Vector3 respawnPosition;


	void Start () {

		 curentSpawnPoint = spawnPoints[0];
		playerCar = GameObject.FindWithTag("Player");
		
	}


	public void Respawn()
	{
 
		// Index 0 seeds the minimum; the move happens on the last index.
		for (int i = 0; i < spawnPoints.Length; i++)
		{
			if(i==0)
			{
				currentMinDistance = Vector3.Distance(spawnPoints[0].transform.position,playerCar.transform.position);
				curentSpawnPoint = spawnPoints[0];
			}else if(i>0)
			{
				currentDistance = Vector3.Distance(spawnPoints[i].transform.position,playerCar.transform.position);

				if(currentDistance<currentMinDistance)
				{
					currentMinDistance=currentDistance;
					curentSpawnPoint = spawnPoints[i];

				}

			}

			if(i == (spawnPoints.Length-1))
			{

				// Example: distances of 12, 5 and 8 pick index 1; if that point sits at (10, 0, 4)
				// with yaw 90, the car lands at (10, 1, 4) facing yaw 60.
				respawnPosition = new Vector3(curentSpawnPoint.transform.position.x,curentSpawnPoint.transform.position.y+1f,curentSpawnPoint.transform.position.z);
				playerCar.transform.position =respawnPosition;
                 rotation = Quaternion.Euler (curentSpawnPoint.transform.eulerAngles.x,(curentSpawnPoint.transform.eulerAngles.y-30), curentSpawnPoint.transform.eulerAngles.z);

                playerCar.transform.rotation = rotation;

			}
        
		}
	}

}
