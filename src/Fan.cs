using UnityEngine;

public class Fan : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Spins at 20 degrees per second around Z, independent of frame rate.
        transform.Rotate(0, 0, Time.deltaTime * 20);
    }
}
