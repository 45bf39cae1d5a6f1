using UnityEngine;

public class RotateBehaviour : MonoBehaviour
{
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Spins 5 degrees per second about the world up axis, whatever the frame rate.
        transform.Rotate(Vector3.up * 5 * Time.deltaTime);
    }
}
