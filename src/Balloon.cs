/*
 * Moves the object left 1/15 unit per second and sets z to 0.
 */
using UnityEngine;

public class Balloon : MonoBehaviour
{
    void Start()
    {
    }

    void Update()
    {
        transform.position = new Vector2(transform.position.x - Time.deltaTime / 15, transform.position.y);
    }
}
