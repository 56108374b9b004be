/*
 * While the right mouse button is held, orbits the main camera around the object named Bip001 and
 * re-aims the camera at it. Both the camera and that object must exist when Awake runs.
 */
using UnityEngine;

public class MaleRotate : MonoBehaviour
{
    #region Var

    Camera mMainCamera;

    public float rotateSpeed = 500f;

    GameObject mMalePivot;

    float xRotateMove;

    #endregion

    #region Virtual Method

    void Awake()
    {
        mMainCamera = Camera.main;
        mMalePivot = GameObject.Find("Bip001");

        
    }
    void Start()
    {

    }

    void Update()
    {
        if (Input.GetMouseButton(1))
        {
            // Example: a Mouse X of 0.2 at 0.02 seconds per frame gives 0.2 * 0.02 * 500 = 2
            // degrees about the downward axis.
            xRotateMove = Input.GetAxis("Mouse X") * Time.deltaTime * rotateSpeed;

            Vector3 vecPos = mMalePivot.transform.position;

            mMainCamera.transform.RotateAround(vecPos, Vector3.down, xRotateMove);

            mMainCamera.transform.LookAt(vecPos);
        }
        
    }
    #endregion
}
