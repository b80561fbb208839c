/*
 * Tracks four ice-clearing stages as this object enters trigger zones tagged iceheap, heapjeep,
 * heapjeep2 and heapjeep3. Each zone swaps the heap objects to match the "SelectedCar" index. The
 * first entry made while newblade's counter for that stage equals exactly 8 completes the stage:
 * it sets the progress text to 25, 50, 75 or 100 percent, hides that stage's particle effect and
 * raises a static icepatch flag. newblade checks those flags before counting ice for the next
 * stage, so the stages open in order. Finishing the fourth stage switches the scene to the
 * passenger phase.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class destroyice : MonoBehaviour
{
    public GameObject heapjeap0;
    public GameObject heapjeap01;
    public GameObject heapjeap02;
    public GameObject iceheap2;
    public GameObject heapjeap;
    public GameObject heapjeep1;
    public GameObject heapjeep2;
    public GameObject levelcompleted;
    public GameObject gameplay;
    public GameObject movecamra;
    public GameObject maincamra;
    public GameObject civilains;
    public GameObject particleaffect;
    public GameObject particleaffect2;
    public GameObject particleaffect3;
    public GameObject particleaffect4;
    /// <summary>
    /// Static so newblade can read them without a reference. Statics outlive scene loads, which is
    /// why Start clears them.
    /// </summary>
    public static bool icepatch1 = false;
    public static bool icepatch2 = false;
    public static bool icepatch3 = false;
    public static bool icepatch4 = false;

    public Text percentage;
    /// <summary>
    /// Counts entries into each zone made while its counter is 8. Only the first such entry (count
    /// 1) completes the stage. For example, entering at heapcount 7 does nothing, entering at 8
    /// gives "25%", and entering again at 8 makes count 2 and is skipped.
    /// </summary>
    public int count;
    public int count1;
    public int count2;
    public int count3;
    public GameObject[] cars;
    public GameObject timebar;
    public GameObject passenger_jeep;
    public GameObject snow_jeep;
    public GameObject main_cam;
    public GameObject passenger_point;
    public GameObject drop_point;

    void Start()
    {
        count = 0;
        count1 = 0;
        count2 = 0;
        count3 = 0;

        icepatch1 = false;
        icepatch2 = false;
        icepatch3 = false;
        icepatch4 = false;
    }
     void cam_off()
    {
        movecamra.SetActive(false);

    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "iceheap")
        {
          
            // In the first zone, iceheap2 is shown and the heap object for the selected car is
            // hidden: heapjeap0, heapjeap01 or heapjeap02 for cars 0, 1 or 2.
            iceheap2.SetActive(true);
            if (PlayerPrefs.GetInt("SelectedCar") == 0)
            {
                heapjeap0.SetActive(false);
            }
            if (PlayerPrefs.GetInt("SelectedCar") == 1)
            {
                heapjeap01.SetActive(false);
            }
            if (PlayerPrefs.GetInt("SelectedCar") == 2)
            {
                heapjeap02.SetActive(false);
            }
            // Completion needs the counter to equal exactly 8 at the moment of entry.
            if (newblade.heapcount == 8)
            {
                count++;
            }
            if (newblade.heapcount == 8 && count == 1)
            {
                percentage.text = "25%";
                particleaffect.SetActive(false);
                print ("jordan");
                icepatch1 = true;

            }

        }
        if (other.gameObject.tag == "heapjeep")
        {
            // The later zones show heapjeap0 again and hide heapjeap, heapjeep1 or heapjeep2 for
            // cars 0, 1 or 2.
            heapjeap0.SetActive(true);
            if (PlayerPrefs.GetInt("SelectedCar") == 0)
            {
                heapjeap.SetActive(false);
            }
            if (PlayerPrefs.GetInt("SelectedCar") == 1)
            {
                heapjeep1.SetActive(false);
            }
            if (PlayerPrefs.GetInt("SelectedCar") == 2)
            {
                heapjeep2.SetActive(false);
            }
            if (newblade.heapcount1 == 8)
            {
                 count1++;
            }
            if (newblade.heapcount1 == 8 && count1 == 1)
            {
                percentage.text = "50%";
                particleaffect2.SetActive(false);

                icepatch2 = true;
            }

        }
        if (other.gameObject.tag == "heapjeep2")
        {
            heapjeap0.SetActive(true);
           
            if (PlayerPrefs.GetInt("SelectedCar") == 0)
            {
                heapjeap.SetActive(false);
            }
            if (PlayerPrefs.GetInt("SelectedCar") == 1)
            {
                heapjeep1.SetActive(false);
            }
            if (PlayerPrefs.GetInt("SelectedCar") == 2)
            {
                heapjeep2.SetActive(false);
            }

            if (newblade.heapcount2 == 8)
            {

                count2++;
            }
            if (newblade.heapcount2 == 8 && count2 == 1)
            {
                percentage.text = "75%";
                particleaffect3.SetActive(false);
                icepatch3 = true;
                
             }

        }
        if (other.gameObject.tag == "heapjeep3")
        {
            heapjeap0.SetActive(true);
            
            if (PlayerPrefs.GetInt("SelectedCar") == 0)
            {
                heapjeap.SetActive(false);
            }
            if (PlayerPrefs.GetInt("SelectedCar") == 1)
            {
                heapjeep1.SetActive(false);
            }
            if (PlayerPrefs.GetInt("SelectedCar") == 2)
            {
                heapjeep2.SetActive(false);
            }

            if (newblade.heapcount3 == 8)
            {

                count3++;
            }
            if (newblade.heapcount3 == 8 && count3 == 1)
            {
                percentage.text = "100%";
                particleaffect4.SetActive(false);
                icepatch4 = true;
                // The fourth stage turns off the clearing camera and jeep. It then shows the
                // civilians, starts hoMove on each entry of cars, and shows the gameplay objects,
                // passenger jeep, pick-up and drop points and main_cam.
                maincamra.SetActive(false);
                civilains.SetActive(true);
                for (int i = 0; i < cars.Length; i++)
                {
                    cars[i].GetComponent<hoMove>().enabled = true;
                }
                gameplay.SetActive(true);
                passenger_jeep.SetActive(true);
                snow_jeep.SetActive(false);
                main_cam.SetActive(true);
                // movecamra is kept active for three seconds before cam_off hides it.
                Invoke("cam_off",3);
                passenger_point.SetActive(true);
                drop_point.SetActive(true);


            }

        }


    }

    void levelcomplete()
    {
        RaceManager.instance.LevelCleared();
    }
    void Update()
    {


    }
}
