/*
 * Counts the ice pieces the blade touches over four stages. A piece tagged ice, ice2, ice3 or ice4
 * is destroyed, the matching heap object is shown and grown by 0.0002 on each axis, and a static
 * counter rises. Only ice is counted from the start. Each later tag counts only once destroyice
 * has raised the previous stage's icepatch flag. destroyice in turn reads these counters, and a
 * stage completes when its counter is exactly 8.
 */
using UnityEngine;

public class newblade : MonoBehaviour
{
    public  GameObject heapjeep0;
    public GameObject heapjeep1;
    public GameObject heapjeep2;
    public GameObject heapjeep3;

    /// <summary>
    /// Static so destroyice can read them, and reset in Start because statics survive scene
    /// reloads. Eight pieces grow a heap by 0.0016 on each axis.
    /// </summary>
    public static int heapcount=0;
    public static int heapcount1;
    public static int heapcount2;
    public static int heapcount3;

    public static newblade instance;

    public static bool collide;

    // Use this for initialization
    void Start()
    {
        instance = this;
        heapcount = 0;
        heapcount1 = 0;
        heapcount2 = 0;
        heapcount3 = 0;

        collide = false;
    }


    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "ice")
        {
			heapjeep0.transform.localScale += new Vector3(0.0002f, 0.0002f, 0.0002f);
			// Ice in the first stage is removed after a 0.09 second delay, while the later tags
			// are destroyed at once.
			Destroy(other.gameObject,0.09f);
			heapjeep0.SetActive(true);
            heapcount++;
            print(heapcount);

            if(!collide)
            {
                collide = true;
            }

          
        }
        // ice2 pieces touched before the first stage is complete are neither counted nor
        // destroyed.
        if (destroyice.icepatch1)
        {
            if (other.gameObject.tag == "ice2")
            {
                heapjeep1.transform.localScale += new Vector3(0.0002f, 0.0002f, 0.0002f);
                Destroy(other.gameObject);
                heapjeep1.SetActive(true);
                heapcount1++;
                print(heapcount1);

            }



        }
        if (destroyice.icepatch2)
        {
            if (other.gameObject.tag == "ice3")
            {
                heapjeep2.transform.localScale += new Vector3(0.0002f, 0.0002f, 0.0002f);
                Destroy(other.gameObject);
                heapjeep2.SetActive(true);
                heapcount2++;

            }

        }
        if (destroyice.icepatch3)
        {
            if (other.gameObject.tag == "ice4")
            {
                heapjeep3.transform.localScale += new Vector3(0.0002f, 0.0002f, 0.0002f);
                Destroy(other.gameObject);
                heapjeep3.SetActive(true);
                heapcount3++;

            }

        }
    }

        // Update is called once per frame
        void Update()
        {

        }
    }
