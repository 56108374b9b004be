/*
 * Looks up the character's arm and leg bone objects and a few attachment points on the left arm
 * and both legs by exact scene name when the component starts. It then finds the character's pivot
 * object and stops the "ani_ch_taro_walk0" clip on its Animation component, so that clip is not
 * playing afterwards.
 */
using System.IO;
using UnityEngine;
public class AnimationCtr : MonoBehaviour
{
    Animation mAnim;
    GameObject mParts;

    GameObject mRightSoulder;
    GameObject mRightElbow;
    GameObject mRightWrist;
    GameObject mRightPelvis;
    GameObject mRightKnee;
    GameObject mRightAnkle;
    GameObject mRightToes;

    GameObject mRightPelvisWearable;
    GameObject mRightKneeWearable;

    GameObject mLeftSoulder;
    GameObject mLeftElbow;
    GameObject mLeftWrist;
    GameObject mLeftPelvis;
    GameObject mLeftKnee;
    GameObject mLeftAnkle;
    GameObject mLeftToes;

    GameObject mLeftElbowWearable;
    GameObject mLeftPelvisWearable;
    GameObject mLeftKneeWearable;

    FileStream mStream;

    // Start is called before the first frame update
    void Start()
    {

        // GameObject.Find matches the full name, spaces and digits included, and finds only active
        // objects; a name that does not match leaves the field null without an error.
        mRightSoulder = GameObject.Find("Bone_R_UpperArm0");
        mRightElbow = GameObject.Find("Bone_R Forearm0");
        mRightPelvis = GameObject.Find("Bone_R Thigh0");
        mRightKnee = GameObject.Find("Bone_R Calf0");
        mRightAnkle = GameObject.Find("Bone_R Foot");
        mRightToes = GameObject.Find("Bone_R Toe0");

        mRightPelvisWearable = GameObject.Find("Point_lowwer_LegUpper0_R0");
        mRightKneeWearable = GameObject.Find("Point_lowwer_LegKnee1_R0");

        mLeftSoulder = GameObject.Find("Bone_L_UpperArm0");
        mLeftElbow = GameObject.Find("Bone_L Forearm0");
        mLeftPelvis = GameObject.Find("Bone_L Thigh0");
        mLeftKnee = GameObject.Find("Bone_L Calf0");
        mLeftAnkle = GameObject.Find("Bone_L Foot");
        mLeftToes = GameObject.Find("Bone_L Toe0");

        mLeftElbowWearable = GameObject.Find("Point_L_UpperArm0");
        mLeftPelvisWearable = GameObject.Find("Point_lowwer_LegUpper0_L0");
        mLeftKneeWearable = GameObject.Find("Point_lowwer_LegKnee1_L0");

        // Unlike the bone lookups, a missing pivot object or Animation component here makes Start
        // fail, because each result is used at once.
        mParts = GameObject.Find("obj_ch_m_taro0_5parts_pivot0");
        mAnim = mParts.GetComponent<Animation>();
        mAnim.Stop("ani_ch_taro_walk0");

    }

    void OnDisable()
    {

    }


    private string iData = "Assets/";
}
