/*
 * Saves SetLevelNumber under "ComLevel" when the player enters the trigger, which MenuLoadManager
 * reads to choose a scene; SetNewGame resets the value to 0.
 */
using UnityEngine;

public class TriggerSetCom : MonoBehaviour
{
    public int SetLevelNumber;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag=="Player")
        {
            PlayerPrefs.SetInt("ComLevel", SetLevelNumber);
            

        }
    }
    public void SetNewGame()
    {
        PlayerPrefs.SetInt("ComLevel",0);
    }
}
