/*
 * While the right mouse button is held, spins this object about its own Y axis. Each frame it
 * turns by the frame's horizontal mouse movement times speed, and the sign is flipped.
 */
using UnityEngine;

public class MaleObjectRotate : MonoBehaviour
{
    #region Var

    private Camera mMainCamera;
    public float mfDistans;

    float speed = 3.0f;
    float rotSpeed = 50.0f;
    #endregion

    #region Virtual Method
    void Awake()
    {
        mMainCamera = Camera.main;
        
    }
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        Vector3.Distance(mMainCamera.transform.position, gameObject.transform.position);


        if (Input.GetMouseButton(1))
        {
            gameObject.transform.Rotate(0f, -Input.GetAxis("Mouse X") * speed, 0f);
        }
    }
#endregion
}
