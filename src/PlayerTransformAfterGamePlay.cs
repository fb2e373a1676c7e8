using UnityEngine;

public class PlayerTransformAfterGamePlay : MonoBehaviour
{
    public GameObject Player;
    public GameObject Object;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Runs every frame, so Player stays pinned to Object's position.
        Player.transform.position = Object.transform.position;
    }
}
