using UnityEngine;

public class Rotate : MonoBehaviour
{
    // Start is called before the first frame update
    Vector3 angle;
    void Start()
    {
        angle = transform.eulerAngles;
    }

    // Update is called once per frame
    void Update()
    {
        // Turns 100 degrees per second, so speed does not depend on frame rate.
        angle.y += Time.deltaTime * 100;
        transform.eulerAngles = angle;
    }
}
