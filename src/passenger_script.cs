/*
 * Handles the pick-up. Start shows every civil_pick figure. Entering a trigger tagged passenger
 * hides pick_point, shows cam, hides the figures four seconds later and turns on passenger_drop's
 * pick_point. That last step needs passenger_drop.instance, which is set in that class's Start.
 */
using UnityEngine;

public class passenger_script : MonoBehaviour
{
    public static passenger_script instance;
    public GameObject cam;
    public GameObject pick_point;
    public GameObject[] civil_pick;
    bool iscam;
    // Use this for initialization
    void Start()
    {
        instance = this;
        iscam = false;

        for (int i=0 ; i< civil_pick.Length;i++)
        {
            civil_pick[i].SetActive(true);
        }
    }

    // Update is called once per frame
    void Update()
    {
        // As in passenger_drop, the trigger raises iscam and Update schedules cam to switch off
        // five seconds later, clearing the flag so it is scheduled once.
        if (iscam)
        {
            Invoke("Cam_disable", 5);
            iscam = false;

            // Hides the figures at once only if cam is already inactive in the frame the
            // switch-off is scheduled.
            if (!cam.activeInHierarchy )
            {
                for (int i = 0; i < civil_pick.Length; i++)
                {
                    civil_pick[i].SetActive(false);
                }
            }
        }
    }
    void Cam_disable()
    {
        cam.SetActive(false);
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "passenger")
        {
            print("hereeeee");
            iscam = true;
            pick_point.SetActive (false);
            cam.SetActive(true);
            Invoke("passeger_disable", 4);
            passenger_drop.instance.pick_point.SetActive (true);
        }
    }
    void passeger_disable()
    {
        for (int i = 0; i < civil_pick.Length; i++)
        {
            civil_pick[i].SetActive(false);
        }
    }
}
