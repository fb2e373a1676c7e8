using UnityEngine;
using UnityEngine.UI;

public class bo : MonoBehaviour {
    public GameObject[] obj;
    private float distane;
    /// <summary>
    /// Must not exceed obj.Length; only the first tedadObject entries are cycled.
    /// </summary>
    public int tedadObject;
    private int i;
    public float distaneToDelete;

    void Start()
    {
        distane = Vector3.Distance(transform.position, obj[i].transform.position);
    }
    
    void Update()
    {
        if(i >= tedadObject)
        {
            i = 0;
        }

        if (distane > distaneToDelete)
        {
            obj[i].SetActive(false);
            i = i + 1;
            if (i >= tedadObject)
            {
                i = 0;
            }
            // Measured now, so the nearer check below can handle the next object in this same
            // frame.
            distane = Vector3.Distance(transform.position, obj[i].transform.position);
        }
        if (distane < distaneToDelete)
        {
            obj[i].SetActive(true);
            i = i + 1;
            if (i >= tedadObject)
            {
                i = 0;
            }
            distane = Vector3.Distance(transform.position, obj[i].transform.position);
        }
    }
}
