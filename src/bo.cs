/*
 * Cycles through obj, checking one element at index i at a time: an object farther than
 * distaneToDelete from this transform is hidden, a nearer one is shown, and i wraps back to 0 at
 * tedadObject.
 */
using UnityEngine;
using UnityEngine.UI;

public class bo : MonoBehaviour {
    public GameObject[] obj;
    private float distance;
    public int tedadObject;
    private int i;
    public float distaneToDelete;

    void Start()
    {
        distance = Vector3.Distance(transform.position, obj[i].transform.position);
    }
    
    void Update()
    {
        if(i >= tedadObject)
        {
            i = 0;
        }

        if (distance > distaneToDelete)
        {
            obj[i].SetActive(false);
            i = i + 1;
            if (i >= tedadObject)
            {
                i = 0;
            }
            distance = Vector3.Distance(transform.position, obj[i].transform.position);
        }
        // The distance was just recomputed for the next object, so this check can also handle that
        // object in the same frame.
        if (distance < distaneToDelete)
        {
            obj[i].SetActive(true);
            i = i + 1;
            if (i >= tedadObject)
            {
                i = 0;
            }
            distance = Vector3.Distance(transform.position, obj[i].transform.position);
        }
    }
}
