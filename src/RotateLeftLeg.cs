/*
 * Lets the user pose the left upper leg and knee bones from text fields. Start finds both bones
 * and saves their local rotations. Each Set handler, also reached through the value-change
 * handlers, parses three fields as degrees about X, Y and Z and applies them on top of the saved
 * rotation. Each Reset handler restores the saved rotation and writes zeros back to its fields.
 * Start must run before any handler, since every handler uses the bones it finds.
 */
using UnityEngine.UI;
using UnityEngine;

public class RotateLeftLeg : MonoBehaviour
{
    public InputField mTextLeftPelvisX;
    public InputField mTextLeftPelvisY;
    public InputField mTextLeftPelvisZ;
    GameObject mLeftPelvis;
    Quaternion mqPelvisReset;
    Vector3 mvPelvis;

    public InputField mTextLeftKneeX;
    public InputField mTextLeftKneeY;
    public InputField mTextLeftKneeZ;
    GameObject mLeftKnee;
    Quaternion mqKneeReset;
    Vector3 mvKnee;

    void Awake()
    {
    }

    void Start()
    {
        mLeftPelvis = GameObject.Find("mixamorig1_LeftUpLeg");
        // The startup pose is the base that every Set rotates from, so offsets never pile up
        // across repeated Set calls.
        mqPelvisReset = mLeftPelvis.transform.localRotation;
        mvPelvis = new Vector3(0, 0, 0);

        mLeftKnee = GameObject.Find("mixamorig1_LeftLeg");
        mqKneeReset = mLeftKnee.transform.localRotation;
        mvKnee = new Vector3(0, 0, 0);
    }

    //ユーザーインターフェースと回転との関連付け
    //①Pelvis
    public void OnButtonLeftPelvisReset()
    {
        //initialize pelvis position
        mLeftPelvis.transform.localRotation = mqPelvisReset;
        // The offsets back to the start pose, shown to two decimals, so Set keeps it there.
        mvPelvis = new Vector3(0, 0, 0);
        mTextLeftPelvisX.text = string.Format("{0:f2}", mvPelvis.x);
        mTextLeftPelvisY.text = string.Format("{0:f2}", mvPelvis.y);
        mTextLeftPelvisZ.text = string.Format("{0:f2}", mvPelvis.z);
    }

    public void OnButtonLeftPelvisSet()
    {
        //GUI settings
        mvPelvis.x = float.Parse(mTextLeftPelvisX.text);
        mvPelvis.y = float.Parse(mTextLeftPelvisY.text);
        mvPelvis.z = float.Parse(mTextLeftPelvisZ.text);
        // Rotations apply right to left: Z turns the saved pose first, then Y, then X, each about
        // the parent's axes. For example, X=90 with Y and Z at 0 tips the bone 90 degrees about
        // the parent's X axis from its start pose.
        mLeftPelvis.transform.localRotation = Quaternion.AngleAxis(mvPelvis.x, new Vector3(1, 0, 0)) *
            Quaternion.AngleAxis(mvPelvis.y, new Vector3(0, 1, 0)) *
            Quaternion.AngleAxis(mvPelvis.z, new Vector3(0, 0, 1)) * mqPelvisReset;
    }

    private void OnValueChangeLeftPelvis()
    {//GUI change and value set
        OnButtonLeftPelvisSet();
    }

    //②Knee
    public void OnButtonLeftKneeReset()
    {
        //knee 初期位置設定
        mLeftKnee.transform.localRotation = mqKneeReset;
        mvKnee = new Vector3(0, 0, 0);
        mTextLeftKneeX.text = string.Format("{0:f2}", mvKnee.x);
        mTextLeftKneeY.text = string.Format("{0:f2}", mvKnee.y);
        mTextLeftKneeZ.text = string.Format("{0:f2}", mvKnee.z);
    }

    public void OnButtonLeftKneeSet()
    {
        //GUIからの settings
        mvKnee.x = float.Parse(mTextLeftKneeX.text);
        mvKnee.y = float.Parse(mTextLeftKneeY.text);
        mvKnee.z = float.Parse(mTextLeftKneeZ.text);
        // The same composition as the pelvis, built on the knee's saved start rotation.
        mLeftKnee.transform.localRotation = Quaternion.AngleAxis(mvKnee.x, new Vector3(1, 0, 0)) *
            Quaternion.AngleAxis(mvKnee.y, new Vector3(0, 1, 0)) *
            Quaternion.AngleAxis(mvKnee.z, new Vector3(0, 0, 1)) * mqKneeReset;
    }

    private void OnValueChangeLeftKnee()
    {
        OnButtonLeftKneeSet();
    }

}
