/*
 * Pans the main camera while the left mouse button is held, moving it by the viewport-scaled
 * offset from the press point. Scrolling moves it along this object's forward direction.
 */
using UnityEngine;

public class UtilCamera : MonoBehaviour
{
    // Start is called before the first frame update
    Vector2 vClickPoint;
    Camera MainCam;


    private float fDragSpeed = 10;
    public float fDistance = 3;
    float fWheelspeed = 100;
    void Start()
    {
        MainCam = Camera.main;
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            vClickPoint = Input.mousePosition;
        }

        if (Input.GetMouseButton(0))
        {

            // The offset is measured from the press point and not from the last frame, so the pan
            // speed grows with the drag distance.
            Vector3 direction = Camera.main.ScreenToViewportPoint(((Vector2)Input.mousePosition - vClickPoint)) * (Time.deltaTime * fDragSpeed);
            MainCam.transform.Translate(direction);
        }

        // Zero while the wheel is still, so the camera only moves during scrolling.
        fDistance = Input.GetAxis("Mouse ScrollWheel");

        Vector3 dir = transform.localRotation * Vector3.forward;

        MainCam.transform.position += dir * Time.deltaTime * fDistance * fWheelspeed;
    }
}
