/*
 * On player entry, activates Trueobg and deactivates falseObg; either field may be left empty, and
 * only the assigned object is then changed.
 */
using UnityEngine;

public class MyTriggerManager : MonoBehaviour
{
        public GameObject Trueobg;
        public GameObject falseObg;
    private void OnTriggerEnter(Collider other)
    {
       
        if (other.tag == "Player")
        {
            // Each null check falls back to handling the other object, so a single assigned object
            // is still set.
            if (Trueobg==null)
            {
                falseObg.SetActive(false);
            }
            else
            {
                Trueobg.SetActive(true);

            }
            if (falseObg==null)
            {
                Trueobg.SetActive(true);

            }
            else
            {
                falseObg.SetActive(false);

            }
            
    
            
            
        }

    }
}
