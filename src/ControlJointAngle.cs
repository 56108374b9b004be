/*
 * Bends the right forearm and right calf bones by a given angle about the Z axis, on top of the
 * local rotations the bones had when Awake ran.
 */
using UnityEngine;

public class ControlJointAngle : MonoBehaviour
{
    GameObject Bone_RForearm0;
    GameObject Bone_RCalf0;

    Quaternion qArm;
    Quaternion qCalf;
    Vector3 vArm;
    Vector3 vCalf;

    void Awake()
    {
        Bone_RForearm0 = GameObject.Find("Bone_R Forearm0");
        Bone_RCalf0 = GameObject.Find("Bone_R Calf0");

        qArm = Bone_RForearm0.transform.localRotation;
        qCalf = Bone_RCalf0.transform.localRotation;

    }

    // Start is called before the first frame update
    void Start()
    {
        Debug.Log(qArm);
        Debug.Log(qCalf);

    }

    // Update is called once per frame
    void Update()
    {
    }

    public void SetArmAngle(float fAngle)
    {
        vArm.z = fAngle;
        // The Z rotation is applied after the saved rotation, about the parent's Z axis, and it
        // replaces any earlier angle: calling with 30 and then 10 leaves the forearm 10 degrees
        // from its saved pose.
        Bone_RForearm0.transform.localRotation = Quaternion.AngleAxis(vArm.z, new Vector3(0, 0, 1)) * qArm;
    }

    public void SetCalfAngle(float fAngle)
    {
        vCalf.z = fAngle;
        Bone_RCalf0.transform.localRotation = Quaternion.AngleAxis(vCalf.z, new Vector3(0, 0, 1)) * qCalf;
    }
}
