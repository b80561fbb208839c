/*
 * Handles arrival at the drop zone. Entering a trigger tagged passenger_drop hides this object's
 * pick_point marker and the civil_drop figures, shows cam and reports the level cleared to
 * RaceManager. passenger_script turns that pick_point on only after a pick-up, so the drop zone
 * appears later.
 */
using UnityEngine;


public class passenger_drop : MonoBehaviour
{

    public static passenger_drop instance;
    public GameObject cam;
    public GameObject pick_point;
    public GameObject[] civil_drop;
    bool iscam;
    // Use this for initialization
    void Start()
    {
        instance = this;
        iscam = false;
    }

    // Update is called once per frame
    void Update()
    {
        // The trigger only raises iscam. Update schedules the camera switch-off five seconds later
        // and clears the flag, so one Invoke is made per trigger.
        if (iscam)
        {
            Invoke("Cam_disable", 5);
            iscam = false;
        }

        // Civilians are kept hidden every frame while the camera is active.
        if (cam.activeInHierarchy)
        {

            for (int i = 0; i < civil_drop.Length; i++)
            {
                civil_drop[i].SetActive(false);
            }


        }
    }
    void Cam_disable()
    {
        cam.SetActive(false);
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "passenger_drop")
        {
            print("hereeeee");
            iscam = true;
            pick_point.SetActive(false);
            cam.SetActive(true);


            for (int i = 0; i < civil_drop.Length; i++)
            {
                civil_drop[i].SetActive(false);
            }

            RaceManager.instance.LevelCleared();
        }
    }
}
