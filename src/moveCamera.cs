/*
 * Flies this camera through the children of ms_dino in child order. Each frame it moves toward a
 * point 5 units above the current child while looking at the child itself. Within 60 units of that
 * child it moves on to the next one. Awake registers the static Instance, caches the children and
 * detaches the object from its parent so the moves happen in world space.
 */
using UnityEngine;

public class moveCamera : MonoBehaviour
{
    public float speed;
	public 	GameObject MainCam;
    public static moveCamera Instance
    {
        get; set;
    }
    [SerializeField]
    private Transform ms_dino;

    [HideInInspector]
    public Transform[] ms_totalDino;
    private int current;

    void Awake()
    {
        if (!gameObject.activeInHierarchy) { Time.timeScale = 1; }



        Instance = this;
        ms_totalDino = new Transform[ms_dino.childCount];
        for (int i = 0; i < ms_totalDino.Length; i++)
        {
            ms_totalDino[i] = ms_dino.GetChild(i);
        }
        if (transform.parent != null)
        {
            transform.parent = null;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Moves twice speed units per second; e.g. speed 10 gives 20 units per second.
        float step = speed * Time.deltaTime * 2;
        transform.position = Vector3.MoveTowards(transform.position, ms_totalDino[current].transform.position + new Vector3(0, 5, 0), step);
        transform.LookAt(ms_totalDino[current].transform.position);

        // Distance is measured to the child itself rather than to the raised point. At the last
        // child NextDino does nothing, so the camera settles there.
        if (Vector3.Distance(transform.position, ms_totalDino[current].transform.position) <= 60)
        {
            NextDino();
        }
    }

    void Active()
    {
        MainCam.SetActive(true);
        gameObject.SetActive(false);
    }

    void NextDino()
    {
        if (current != ms_totalDino.Length - 1)
        {
            current++;
            // Takes the first step toward the new target in the same frame it is chosen.
            float step = speed * Time.deltaTime * 2;
            transform.position = Vector3.MoveTowards(transform.position, ms_totalDino[current].transform.position + new Vector3(0, 5, 0), step);
            transform.LookAt(ms_totalDino[current].transform.position);

        }
    }
}
