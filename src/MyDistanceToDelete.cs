/*
 * Activates the objects in obj that are within distaneToDelete of this transform and deactivates
 * those farther away, checking one object per frame in turn over the first tedadObject entries.
 */
using UnityEngine;

public class MyDistanceToDelete : MonoBehaviour
{
    private float distance;
    public int tedadObject;
    private int i;
    public float distaneToDelete;
    public GameObject[] obj;
    void Start()
    {
        distance = Vector3.Distance(transform.position, obj[i].transform.position);
    }
    void Update()
    {
        if (i >= tedadObject)
        {
            i = 0;
        }
        // The cached distance belongs to obj[i]; after that object is toggled, i advances and
        // wraps to 0, and the next object's distance is cached.
        if (distance > distaneToDelete)
        {
            obj[i].SetActive(false);
            i += 1;
            if (i >= tedadObject)
            {
                i = 0;
            }
            distance = Vector3.Distance(transform.position, obj[i].transform.position);
        }
        if (distance < distaneToDelete)
        {
            obj[i].SetActive(true);
            i += 1;
            if (i >= tedadObject)
            {
                i = 0;
            }
            distance = Vector3.Distance(transform.position, obj[i].transform.position);
        }
    }
}
