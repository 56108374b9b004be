/*
 * Lengthens or shortens arm, leg and spine segments by sliding named bones along their local X
 * axis. Start finds the bones by name and caches each local position as a baseline. Every setter
 * places the bones at that baseline plus one hundredth of (default length minus requested length),
 * so calls never build on each other. Left and right bones of a pair always get the same offset.
 * The setters need Start to have run, because before it the bone fields are null and the baselines
 * are zero vectors.
 */
using UnityEngine;

public class Length_Male : MonoBehaviour
{   
    private GameObject mMaleArmLengRUpper;
    private GameObject mMaleArmLengRLower;
    private GameObject mMaleArmLengLUpper;
    private GameObject mMaleArmLengLLower;

    private GameObject mMaleLegLengRUpper;
    private GameObject mMaleLegLengRLower;
    private GameObject mMaleLegLengLUpper;
    private GameObject mMaleLegLengLLower;

    private GameObject mMaleBodyLeng;

    
    /// <summary>
    /// These are the reference lengths. A request equal to one of them puts its bones back at their
    /// baselines, and InputSize_Male.InitData sends exactly these numbers.
    /// </summary>
    private float m_fArmsUpper = 23.9f;
    private float m_fArmsLower = 28.0f;
    private float m_fLegUpper  = 35.9f;
    private float m_fLegLower  = 40.5f;
    private float m_fBodyLeng  = 34.0f;

    /// <summary>
    /// Captured once in Start. The setters offset from these values, never from the bone's current
    /// position.
    /// </summary>
    private Vector3 m_vArmPosRUpper;
    private Vector3 m_vArmPosRLower;
    private Vector3 m_vArmPosLUpper;
    private Vector3 m_vArmPosLLower;

    private Vector3 m_vLegPosRUpper;
    private Vector3 m_vLegPosRLower;
    private Vector3 m_vLegPosLUpper;
    private Vector3 m_vLegPosLLower;

    private Vector3 m_vBodyPos;


    // Start is called before the first frame update
    void Start()
    {
        // GameObject.Find needs the exact name, spaces included, and finds only active objects. If
        // a bone is missing, the localPosition reads below throw.
        mMaleArmLengRUpper = GameObject.Find("Bone_R_UpperArm1");
        mMaleArmLengRLower = GameObject.Find("Bone_R Forearm1");
        mMaleArmLengLUpper = GameObject.Find("Bone_L_UpperArm1");
        mMaleArmLengLLower = GameObject.Find("Bone_L Forearm1");

        mMaleLegLengRUpper = GameObject.Find("Bone_R Thigh1");
        mMaleLegLengRLower = GameObject.Find("Bone_R Calf1");
        mMaleLegLengLUpper = GameObject.Find("Bone_L Thigh1");
        mMaleLegLengLLower = GameObject.Find("Bone_L Calf1");

        mMaleBodyLeng = GameObject.Find("Bip001 Spine");

        m_vArmPosRUpper = mMaleArmLengRUpper.transform.localPosition;
        m_vArmPosRLower = mMaleArmLengRLower.transform.localPosition;
        m_vArmPosLUpper = mMaleArmLengLUpper.transform.localPosition;
        m_vArmPosLLower = mMaleArmLengLLower.transform.localPosition;

        m_vLegPosRUpper = mMaleLegLengRUpper.transform.localPosition;
        m_vLegPosRLower = mMaleLegLengRLower.transform.localPosition;
        m_vLegPosLUpper = mMaleLegLengLUpper.transform.localPosition;
        m_vLegPosLLower = mMaleLegLengLLower.transform.localPosition;

        m_vBodyPos = mMaleBodyLeng.transform.localPosition;

    }


    public void SetLengthArmsUpper(float fLeng)
    {
        // Default minus request, so a longer request gives a negative difference. Example: 20.9
        // gives 23.9 - 20.9 = 3.0, an X offset of +0.03. A request of 26.9 gives -0.03.
        float ArmRightLeng = m_fArmsUpper - fLeng;
        float ArmLeftLeng = m_fArmsUpper - fLeng;

        float ArmRightSizeX = 0.0f;
        float ArmLeftSizeX = 0.0f;

        // This is an exact float comparison, so only a request equal to the default takes this
        // path. The result matches a zero offset on the general path.
        if (ArmRightLeng == 0 && ArmLeftLeng == 0)
        {
            ResetArmsLengthUpper();
            return;
        }

        ArmRightSizeX = ArmRightLeng * 0.01f;
        ArmLeftSizeX = ArmLeftLeng * 0.01f;

        float fRPosX = m_vArmPosRUpper.x + ArmRightSizeX;
        float fLPosX = m_vArmPosLUpper.x + ArmLeftSizeX;

        // When the right bone was not found, for example before Start has run, this check skips
        // both bones.
        if (mMaleArmLengRUpper != null)
        {
            mMaleArmLengRUpper.transform.localPosition = new Vector3(fRPosX, m_vArmPosRUpper.y, m_vArmPosRUpper.z);
            mMaleArmLengLUpper.transform.localPosition = new Vector3(fLPosX, m_vArmPosLUpper.y, m_vArmPosLUpper.z);
        }
          
    }

    public void ResetArmsLengthUpper()
    {
        if (mMaleArmLengRUpper != null)
        {
            mMaleArmLengRUpper.transform.localPosition = new Vector3(m_vArmPosRUpper.x, m_vArmPosRUpper.y, m_vArmPosRUpper.z);
            mMaleArmLengLUpper.transform.localPosition = new Vector3(m_vArmPosLUpper.x, m_vArmPosLUpper.y, m_vArmPosLUpper.z);
        }
           
    }

    public void SetLengthArmsLower(float fLeng)
    {
        float ArmRightLeng = m_fArmsLower - fLeng;
        float ArmLeftLeng = m_fArmsLower - fLeng;

        float ArmRightSizeX = 0.0f;
        float ArmLeftSizeX = 0.0f;

        if (ArmRightLeng == 0 && ArmLeftLeng == 0)
        {
            ResetArmsLengthLower();
            return;
        }

        ArmRightSizeX = ArmRightLeng * 0.01f;
        ArmLeftSizeX = ArmLeftLeng * 0.01f;

        float fRPosX = m_vArmPosRLower.x + ArmRightSizeX;
        float fLPosX = m_vArmPosLLower.x + ArmLeftSizeX;

        if (mMaleArmLengRLower != null)
        {
            mMaleArmLengRLower.transform.localPosition = new Vector3(fRPosX, m_vArmPosRLower.y, m_vArmPosRLower.z);
            mMaleArmLengLLower.transform.localPosition = new Vector3(fLPosX, m_vArmPosLLower.y, m_vArmPosLLower.z);
        }
            

    }

    public void ResetArmsLengthLower()
    {
        if (mMaleArmLengRLower != null)
        {
            mMaleArmLengRLower.transform.localPosition = new Vector3(m_vArmPosRLower.x, m_vArmPosRLower.y, m_vArmPosRLower.z);
            mMaleArmLengLLower.transform.localPosition = new Vector3(m_vArmPosLLower.x, m_vArmPosLLower.y, m_vArmPosLLower.z);
        }
            
    }

    public void SetLengthLegLower(float fLeng)
    {
        float LegRightLeng = m_fLegLower - fLeng;
        float LegLeftLeng = m_fLegLower - fLeng;

        float LegRightSizeX = 0.0f;
        float LegLeftSizeX = 0.0f;

        if (LegRightLeng == 0 && LegLeftLeng == 0)
        {
            ResetLegLengthLower();
            return;
        }

        LegRightSizeX = LegRightLeng * 0.01f;
        LegLeftSizeX = LegLeftLeng * 0.01f;

        float fRPosX = m_vLegPosRLower.x + LegRightSizeX;
        float fLPosX = m_vLegPosLLower.x + LegLeftSizeX;

        // There is no null check here, so this setter throws unless Start found both calf bones.
        mMaleLegLengRLower.transform.localPosition = new Vector3(fRPosX, m_vLegPosRLower.y, m_vLegPosRLower.z);
        mMaleLegLengLLower.transform.localPosition = new Vector3(fLPosX, m_vLegPosLLower.y, m_vLegPosLLower.z);

    }

    public void ResetLegLengthLower()
    {
        // Used by SetLengthLegLower when the request equals the default, and it also needs Start
        // to have run.
        mMaleLegLengRLower.transform.localPosition = new Vector3(m_vLegPosRLower.x, m_vLegPosRLower.y, m_vLegPosRLower.z);
        mMaleLegLengLLower.transform.localPosition = new Vector3(m_vLegPosLLower.x, m_vLegPosLLower.y, m_vLegPosLLower.z);
    }

    public void SetLengthLegUpper(float fLeng)
    {
        float LegRightLeng = m_fLegUpper - fLeng;
        float LegLeftLeng = m_fLegUpper - fLeng;

        float LegRightSizeX = 0.0f;
        float LegLeftSizeX = 0.0f;

        if (LegRightLeng == 0 && LegLeftLeng == 0)
        {
            ResetLegLengthUpper();
            return;
        }

        LegRightSizeX = LegRightLeng * 0.01f;
        LegLeftSizeX = LegLeftLeng * 0.01f;

        float fRPosX = m_vLegPosRUpper.x + LegRightSizeX;
        float fLPosX = m_vLegPosLUpper.x + LegLeftSizeX;

        if (mMaleLegLengRUpper != null)
        {
            mMaleLegLengRUpper.transform.localPosition = new Vector3(fRPosX, m_vLegPosRUpper.y, m_vLegPosRUpper.z);
            mMaleLegLengLUpper.transform.localPosition = new Vector3(fLPosX, m_vLegPosLUpper.y, m_vLegPosLUpper.z);
        }

    }

    public void ResetLegLengthUpper()
    {
        if (mMaleLegLengRUpper != null)
        {
            mMaleLegLengRUpper.transform.localPosition = new Vector3(m_vLegPosRUpper.x, m_vLegPosRUpper.y, m_vLegPosRUpper.z);
            mMaleLegLengLUpper.transform.localPosition = new Vector3(m_vLegPosLUpper.x, m_vLegPosLUpper.y, m_vLegPosLUpper.z);
        }
            
    }

    public void SetLengthBody(float fLeng)
    {
        // Same rule for the single spine bone. Example: 36.0 gives 34.0 - 36.0 = -2.0, which moves
        // X by -0.02.
        float Body = m_fBodyLeng - fLeng;

        float BodySizeX = 0.0f;

        if (Body == 0)
        {
            ResetBodyLength();
            return;
        }

        BodySizeX = Body * 0.01f;

        float fRPosX = m_vBodyPos.x + BodySizeX;

        mMaleBodyLeng.transform.localPosition = new Vector3(fRPosX, m_vBodyPos.y, m_vBodyPos.z);
    }

    public void ResetBodyLength()
    {
        mMaleBodyLeng.transform.localPosition = new Vector3(m_vBodyPos.x, m_vBodyPos.y, m_vBodyPos.z);
    }
}
