/*
 * Plays recorded joint angles back onto a rigged character and several attached point objects, one
 * data row per frame. Awake looks up each bone or point by its scene name and finds the file
 * browser component, and Start stores each object's local rotation as its rest pose. The set
 * button handler pulls X, Y and Z text columns for each joint from the file browser into static
 * lists, takes each joint's row count from its X column, rewinds that joint's counter and turns
 * playback on. While playback is on, Update wraps each counter at its count, parses that row into
 * Euler angles, writes the local rotation and advances the counter. The reset button handler stops
 * playback and writes the stored rest poses back.
 */
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public class RotateLeftArm : MonoBehaviour
{
    /// <summary>
    /// Each tracked object has a scene object found by name in Awake and, in the Quaternion field
    /// after it, its local rotation as read in Start, which the reset handler writes back.
    /// </summary>
    private GameObject mRightShoulder;
    private Quaternion mqRightShoulder;
    private Vector3 mvRightShoulder;

    private GameObject mRightElbow;
    private Quaternion mqRightElbow;
    private Vector3 mvRightElbow;

    private GameObject mRightPelvis;
    private Quaternion mqRightPelvis;
    private Vector3 mvRightPelvis;

    private GameObject mRightKnee;
    private Quaternion mqRightKnee;
    private Vector3 mvRightKnee;

    private GameObject mRightAnkle;
    private Quaternion mqRightAnkle;
    private Vector3 mvRightAnkle;

    private GameObject mRightToes;
    private Quaternion mqRightToes;
    private Vector3 mvRightToes;

    /// <summary>
    /// Point objects are handled exactly like bones: each has its own data columns, row count and
    /// counter, and its rest rotation is restored on reset.
    /// </summary>
    private GameObject mRightPelvisWearable;
    private Quaternion mqRightPelvisWearable;
    private Vector3 mvRightPelvisWearable;

    private GameObject mRightKneeWearable;
    private Quaternion mqRightKneeWearable;
    private Vector3 mvRightKneeWearable;

    private GameObject mLeftShoulder;
    private Quaternion mqLeftShoulder;
    private Vector3 mvLeftShoulder;

    private GameObject mLeftElbow;
    private Quaternion mqLeftElbow;
    private Vector3 mvLeftElbow;

    private GameObject mLeftPelvis;
    private Quaternion mqLeftPelvis;
    private Vector3 mvLeftPelvis;

    private GameObject mLeftKnee;
    private Quaternion mqLeftKnee;
    private Vector3 mvLeftKnee;

    private GameObject mLeftAnkle;
    private Quaternion mqLeftAnkle;
    private Vector3 mvLeftAnkle;

    private GameObject mLeftToes;
    private Quaternion mqLeftToes;
    private Vector3 mvLeftToes;

    private GameObject mLeftElbowWearable;
    private Quaternion mqLeftElbowWearable;
    private Vector3 mvLeftElbowWearable;

    private GameObject mLeftPelvisWearable;
    private Quaternion mqLeftPelvisWearable;
    private Vector3 mvLeftPelvisWearable;

    private GameObject mLeftKneeWearable;
    private Quaternion mqLeftKneeWearable;
    private Vector3 mvLeftKneeWearable;

    /// <summary>
    /// Source of the recorded data; it supplies the overall row count checked before loading and
    /// one list of text values per column name.
    /// </summary>
    FileLodingBrowser mFileBrowser;

    /// <summary>
    /// These lists and the counts below are static, so they are shared by every instance of this
    /// component, while the counters further down belong to each instance. Each joint has one list
    /// per Euler axis, holding the column's values as unparsed text.
    /// </summary>
    private static List<string> mRShoulderX = new List<string>();
    private static List<string> mRShoulderY = new List<string>();
    private static List<string> mRShoulderZ = new List<string>();

    private static List<string> mLShoulderX = new List<string>();
    private static List<string> mLShoulderY = new List<string>();
    private static List<string> mLShoulderZ = new List<string>();

    private static List<string> mRElbowX = new List<string>();
    private static List<string> mRElbowY = new List<string>();
    private static List<string> mRElbowZ = new List<string>();

    private static List<string> mLElbowX = new List<string>();
    private static List<string> mLElbowY = new List<string>();
    private static List<string> mLElbowZ = new List<string>();

    private static List<string> mRPelvisX = new List<string>();
    private static List<string> mRPelvisY = new List<string>();
    private static List<string> mRPelvisZ = new List<string>();

    private static List<string> mLPelvisX = new List<string>();
    private static List<string> mLPelvisY = new List<string>();
    private static List<string> mLPelvisZ = new List<string>();

    private static List<string> mRKneeX = new List<string>();
    private static List<string> mRKneeY = new List<string>();
    private static List<string> mRKneeZ = new List<string>();

    private static List<string> mLKneeX = new List<string>();
    private static List<string> mLKneeY = new List<string>();
    private static List<string> mLKneeZ = new List<string>();

    private static List<string> mRToesX = new List<string>();
    private static List<string> mRToesY = new List<string>();
    private static List<string> mRToesZ = new List<string>();

    private static List<string> mLToesX = new List<string>();
    private static List<string> mLToesY = new List<string>();
    private static List<string> mLToesZ = new List<string>();

    private static List<string> mRAnkleX = new List<string>();
    private static List<string> mRAnkleY = new List<string>();
    private static List<string> mRAnkleZ = new List<string>();

    private static List<string> mLAnkleX = new List<string>();
    private static List<string> mLAnkleY = new List<string>();
    private static List<string> mLAnkleZ = new List<string>();

    private static List<string> mLElbowWerX = new List<string>();
    private static List<string> mLElbowWerY = new List<string>();
    private static List<string> mLElbowWerZ = new List<string>();

    private static List<string> mRPelvisweaX = new List<string>();
    private static List<string> mRPelvisweaY = new List<string>();
    private static List<string> mRPelvisweaZ = new List<string>();

    private static List<string> mLPelvisweaX = new List<string>();
    private static List<string> mLPelvisweaY = new List<string>();
    private static List<string> mLPelvisweaZ = new List<string>();

    private static List<string> mRKneeweaX = new List<string>();
    private static List<string> mRKneeweaY = new List<string>();
    private static List<string> mRKneeweaZ = new List<string>();

    private static List<string> mLKneeweaX = new List<string>();
    private static List<string> mLKneeweaY = new List<string>();
    private static List<string> mLKneeweaZ = new List<string>();

    /// <summary>
    /// Static, so turning playback off in one instance stops the playback branch of Update in every
    /// instance.
    /// </summary>
    private static bool mBPlayback = false;

    /// <summary>
    /// Row count per joint, taken from that joint's X list when it is loaded; Update wraps the
    /// joint's counter back to 0 once the counter reaches this value.
    /// </summary>
    private static int mnRightShoulderCnt = 0;
    private static int mnRightElbowCnt = 0;
    private static int mnRightPelvisCnt = 0;
    private static int mnRightKneeCnt = 0;
    private static int mnRightAnkleCnt = 0;
    private static int mnRightToesCnt = 0;
    private static int mnRightPelvisweaCnt = 0;
    private static int mnRightKneeweaCnt = 0;

    private static int mnLeftShoulderCnt = 0;
    private static int mnLeftElbowCnt = 0;
    private static int mnLeftPelvisCnt = 0;
    private static int mnLeftKneeCnt = 0;
    private static int mnLeftAnkleCnt = 0;
    private static int mnLeftToesCnt = 0;
    private static int mnLeftElbowWerCnt = 0;
    private static int mnLeftPelvisweaCnt = 0;
    private static int mnLeftKneeweaCnt = 0;

    /// <summary>
    /// Index of the row that the next Update writes for each joint. Counters advance independently,
    /// so joints with different row counts drift apart and realign only when their loops line up.
    /// </summary>
    private int mnRightShoulderSeq;
    private int mnRightElbowSeq;
    private int mnRightPelvisSeq;
    private int mnRightKneeSeq;
    private int mnRightAnkleSeq;
    private int mnRightToesSeq;
    private int mnRightPelvisweaSeq;
    private int mnRightKneeweaSeq;

    private int mnLeftShoulderSeq;
    private int mnLeftPelvisSeq;
    private int mnLeftElbowSeq;
    private int mnLeftKneeSeq;
    private int mnLeftAnkleSeq;
    private int mnLeftToesSeq;
    private int mnLeftElbowWerSeq;
    private int mnLeftPelvisweaSeq;
    private int mnLeftKneeweaSeq;

    /// <summary>
    /// GameObject.Find returns null when no active object has the given name, so each of these
    /// names must match an active scene object or Start throws when it reads that object's
    /// transform.
    /// </summary>
    private void Awake()
    {
        //右腕
        mRightShoulder = GameObject.Find("Bone_R_UpperArm0");
        mRightElbow = GameObject.Find("Bone_R Forearm0");
        mRightPelvis = GameObject.Find("Bone_R Thigh0");
        mRightKnee = GameObject.Find("Bone_R Calf0");
        mRightAnkle = GameObject.Find("Bone_R Foot");
        mRightToes = GameObject.Find("Bone_R Toe0");

        // These point objects have their own names and are found the same way as the bones.
        mRightPelvisWearable = GameObject.Find("Point_lowwer_LegUpper0_R0");
        mRightKneeWearable = GameObject.Find("Point_lowwer_LegKnee1_R0");



        //左腕
        mLeftShoulder = GameObject.Find("Bone_L_UpperArm0");
        mLeftElbow = GameObject.Find("Bone_L Forearm0");
        mLeftPelvis = GameObject.Find("Bone_L Thigh0");
        mLeftKnee = GameObject.Find("Bone_L Calf0");
        mLeftAnkle = GameObject.Find("Bone_L Foot");
        mLeftToes = GameObject.Find("Bone_L Toe0");
        mLeftElbowWearable = GameObject.Find("Point_L_UpperArm0");
        mLeftPelvisWearable = GameObject.Find("Point_lowwer_LegUpper0_L0");
        mLeftKneeWearable = GameObject.Find("Point_lowwer_LegKnee1_L0");

        // FindObjectOfType returns null when the scene holds no such component, and the set
        // handler then fails on its first call to the browser.
        mFileBrowser = FindObjectOfType<FileLodingBrowser>();
    }

    /// <summary>
    /// Runs after Awake, so every object looked up there is available here. The rotations read now,
    /// before any playback has run, become the rest poses that the reset handler restores.
    /// </summary>
    void Start()
    {
        mqRightShoulder = mRightShoulder.transform.localRotation;
        mqRightElbow = mRightElbow.transform.localRotation;
        mqRightPelvis = mRightPelvis.transform.localRotation;
        mqRightKnee = mRightKnee.transform.localRotation;
        mqRightAnkle = mRightAnkle.transform.localRotation;
        mqRightToes = mRightToes.transform.localRotation;

        mqRightPelvisWearable = mRightPelvisWearable.transform.localRotation;
        mqRightKneeWearable = mRightKneeWearable.transform.localRotation;

        mqLeftShoulder = mLeftShoulder.transform.localRotation;
        mqLeftElbow = mLeftElbow.transform.localRotation;
        mqLeftPelvis = mLeftPelvis.transform.localRotation;
        mqLeftKnee = mLeftKnee.transform.localRotation;
        mqLeftAnkle = mLeftAnkle.transform.localRotation;
        mqLeftToes = mLeftToes.transform.localRotation;
        mqLeftElbowWearable = mLeftElbowWearable.transform.localRotation;

        mqLeftPelvisWearable = mLeftPelvisWearable.transform.localRotation;
        mqLeftKneeWearable = mLeftKneeWearable.transform.localRotation;
    }

    /// <summary>
    /// Stops playback, rewinds joint counters and puts every tracked object back to the rotation it
    /// had in Start. The loaded lists are kept, so the set handler can start a new playback, and
    /// since each load method zeroes its own counter, that playback starts from row 0 whatever the
    /// counters hold here.
    /// </summary>
    public void OnButtonLeftShoulderReset()
    {
        // Clearing the flag first means the next Update skips the playback branch and does not
        // overwrite the restored rest poses below.
        mBPlayback = false;
        mnRightShoulderSeq = 0;
        mnRightElbowSeq = 0;
        mnRightPelvisSeq = 0;
        mnRightAnkleSeq = 0;
        mnRightToesSeq = 0;
        mnRightPelvisweaSeq = 0;
        mnRightKneeweaSeq = 0;

        mnLeftShoulderSeq = 0;
        mnLeftElbowSeq = 0;
        mnLeftPelvisSeq = 0;
        mnLeftKneeSeq = 0;
        mnLeftAnkleSeq = 0;
        mnLeftToesSeq = 0;
        mnLeftElbowWerSeq = 0;
        mnLeftPelvisweaSeq = 0;
        mnLeftKneeweaSeq = 0;

        // Restores rotations only; the lists and counts stay loaded until the next set call
        // replaces them.
        mRightShoulder.transform.localRotation = mqRightShoulder;
        mRightElbow.transform.localRotation = mqRightElbow;
        mRightPelvis.transform.localRotation = mqRightPelvis;
        mRightKnee.transform.localRotation = mqRightKnee;
        mRightAnkle.transform.localRotation = mqRightAnkle;
        mRightToes.transform.localRotation = mqRightToes;
        mRightPelvisWearable.transform.localRotation = mqRightPelvisWearable;
        mRightKneeWearable.transform.localRotation = mqRightKneeWearable;


        mLeftShoulder.transform.localRotation = mqLeftShoulder;
        mLeftElbow.transform.localRotation = mqLeftElbow;
        mLeftPelvis.transform.localRotation = mqLeftPelvis;
        mLeftKnee.transform.localRotation = mqLeftKnee;
        mLeftAnkle.transform.localRotation = mqLeftAnkle;
        mLeftToes.transform.localRotation = mqLeftToes;
        mLeftElbowWearable.transform.localRotation = mqLeftElbowWearable;

        mLeftPelvisWearable.transform.localRotation = mqLeftPelvisWearable;
        mLeftKneeWearable.transform.localRotation = mqLeftKneeWearable;
    }

    /// <summary>
    /// Empties every joint list in place. Each load method then points its fields at the lists
    /// returned by the file browser, so the emptied lists are not the ones used for playback.
    /// </summary>
    private void ListClear()
    {
        mRShoulderX.Clear();
        mRShoulderY.Clear();
        mRShoulderZ.Clear();

        mLShoulderX.Clear();
        mLShoulderY.Clear();
        mLShoulderZ.Clear();

        mRElbowX.Clear();
        mRElbowY.Clear();
        mRElbowZ.Clear();

        mLElbowX.Clear();
        mLElbowY.Clear();
        mLElbowZ.Clear();

        mRPelvisX.Clear();
        mRPelvisY.Clear();
        mRPelvisZ.Clear();

        mLPelvisX.Clear();
        mLPelvisY.Clear();
        mLPelvisZ.Clear();

        mRKneeX.Clear();
        mRKneeY.Clear();
        mRKneeZ.Clear();

        mLKneeX.Clear();
        mLKneeY.Clear();
        mLKneeZ.Clear();

        mRToesX.Clear();
        mRToesY.Clear();
        mRToesZ.Clear();

        mLToesX.Clear();
        mLToesY.Clear();
        mLToesZ.Clear();

        mRAnkleX.Clear();
        mRAnkleY.Clear();
        mRAnkleZ.Clear();

        mLAnkleX.Clear();
        mLAnkleY.Clear();
        mLAnkleZ.Clear();

        mLElbowWerX.Clear();
        mLElbowWerY.Clear();
        mLElbowWerZ.Clear();

        mRPelvisweaX.Clear();
        mRPelvisweaY.Clear();
        mRPelvisweaZ.Clear();

        mLPelvisweaX.Clear();
        mLPelvisweaY.Clear();
        mLPelvisweaZ.Clear();

        mRKneeweaX.Clear();
        mRKneeweaY.Clear();
        mRKneeweaZ.Clear();

        mLKneeweaX.Clear();
        mLKneeweaY.Clear();
        mLKneeweaZ.Clear();
    }

    /// <summary>
    /// Loads every joint's columns from the file browser and starts playback. Each load call sets
    /// only its own joint's fields, so the order of the calls below has no effect on the result.
    /// </summary>
    public void OnButtonLeftShoulderSet()
    {
        // With no data rows nothing is loaded and the playback flag keeps its current value, so a
        // playback that is already running continues with its old data.
        if (mFileBrowser.GetDataCount() <= 0)
        {
            return;
        }
        // Lists are emptied before the new columns are fetched, so no old values remain in the
        // lists this component holds.
        ListClear();
        RightShoulderSet();
        RightElbowSet();
        RightPelvisSet();
        RightKneeSet();
        RightAnkleSet();
        RightToesSet();

        LeftShoulderSet();
        LeftElbowSet();
        LeftPelvisSet();
        LeftKneeSet();
        LeftAnkleSet();
        LeftToesSet();
        LeftElbowWearableSet();

        RightPelvisWearableSet();
        RightKneeWearableSet();

        LeftPelvisWearableSet();
        LeftKneeWearableSet();

        // Set last, so playback begins on the next Update with every joint's lists, count and
        // counter already in place.
        mBPlayback = true;
    }

    /// <summary>
    /// Each load method follows the same pattern: fetch the X column, take the joint's row count
    /// from it, rewind the counter, then fetch the Y and Z columns.
    /// </summary>
    private void RightShoulderSet()
    {
        mRShoulderX = mFileBrowser.GetJointData("Rshoulder_x");
        // The count comes from the X column alone. For example, an X column of 120 rows gives a
        // count of 120, and Update then reads rows 0 to 119 of X, Y and Z for this joint.
        mnRightShoulderCnt = mRShoulderX.Count;
        // Rewinding here makes a fresh load start at row 0 even when playback was already running.
        mnRightShoulderSeq = 0;
        mRShoulderY = mFileBrowser.GetJointData("Rshoulder_y");
        mRShoulderZ = mFileBrowser.GetJointData("Rshoulder_z");
    }
    /// <summary>
    /// Same pattern as the shoulder, reading the right elbow columns.
    /// </summary>
    private void RightElbowSet()
    {
        mRElbowX = mFileBrowser.GetJointData("Relbow_x");
        mnRightElbowCnt = mRElbowX.Count;
        mnRightElbowSeq = 0;
        mRElbowY = mFileBrowser.GetJointData("Relbow_y");
        mRElbowZ = mFileBrowser.GetJointData("Relbow_z");
    }
    /// <summary>
    /// Drives the right thigh bone from the hip columns.
    /// </summary>
    private void RightPelvisSet()
    {
        mRPelvisX = mFileBrowser.GetJointData("Rhip_x");
        mnRightPelvisCnt = mRPelvisX.Count;
        mnRightPelvisSeq = 0;
        mRPelvisY = mFileBrowser.GetJointData("Rhip_y");
        mRPelvisZ = mFileBrowser.GetJointData("Rhip_z");
    }
    /// <summary>
    /// Same pattern, reading the right knee columns into the calf bone's lists.
    /// </summary>
    private void RightKneeSet()
    {
        mRKneeX = mFileBrowser.GetJointData("Rknee_x");
        mnRightKneeCnt = mRKneeX.Count;
        mnRightKneeSeq = 0;
        mRKneeY = mFileBrowser.GetJointData("Rknee_y");
        mRKneeZ = mFileBrowser.GetJointData("Rknee_z");
    }
    private void RightAnkleSet()
    {
        mRAnkleX = mFileBrowser.GetJointData("Rankle_x");
        mnRightAnkleCnt = mRAnkleX.Count;
        mnRightAnkleSeq = 0;
        mRAnkleY = mFileBrowser.GetJointData("Rankle_y");
        mRAnkleZ = mFileBrowser.GetJointData("Rankle_z");
    }
    private void RightToesSet()
    {
        mRToesX = mFileBrowser.GetJointData("Rtoes_x");
        mnRightToesCnt = mRToesX.Count;
        mnRightToesSeq = 0;
        mRToesY = mFileBrowser.GetJointData("Rtoes_y");
        mRToesZ = mFileBrowser.GetJointData("Rtoes_z");
    }

    /// <summary>
    /// Left-side loaders mirror the right-side ones, with column names starting with L instead of
    /// R.
    /// </summary>
    private void LeftShoulderSet()
    {
        mLShoulderX = mFileBrowser.GetJointData("Lshoulder_x");
        mnLeftShoulderCnt = mLShoulderX.Count;
        mnLeftShoulderSeq = 0;
        mLShoulderY = mFileBrowser.GetJointData("Lshoulder_y");
        mLShoulderZ = mFileBrowser.GetJointData("Lshoulder_z");
    }
    private void LeftElbowSet()
    {
        mLElbowX = mFileBrowser.GetJointData("Lelbow_x");
        mnLeftElbowCnt = mLElbowX.Count;
        mnLeftElbowSeq = 0;
        mLElbowY = mFileBrowser.GetJointData("Lelbow_y");
        mLElbowZ = mFileBrowser.GetJointData("Lelbow_z");
    }
    private void LeftPelvisSet()
    {
        mLPelvisX = mFileBrowser.GetJointData("Lhip_x");
        mnLeftPelvisCnt = mLPelvisX.Count;
        mnLeftPelvisSeq = 0;
        mLPelvisY = mFileBrowser.GetJointData("Lhip_y");
        mLPelvisZ = mFileBrowser.GetJointData("Lhip_z");
    }
    private void LeftKneeSet()
    {
        mLKneeX = mFileBrowser.GetJointData("Lknee_x");
        mnLeftKneeCnt = mLKneeX.Count;
        mnLeftKneeSeq = 0;
        mLKneeY = mFileBrowser.GetJointData("Lknee_y");
        mLKneeZ = mFileBrowser.GetJointData("Lknee_z");
    }
    private void LeftAnkleSet()
    {
        mLAnkleX = mFileBrowser.GetJointData("Lankle_x");
        mnLeftAnkleCnt = mLAnkleX.Count;
        mnLeftAnkleSeq = 0;
        mLAnkleY = mFileBrowser.GetJointData("Lankle_y");
        mLAnkleZ = mFileBrowser.GetJointData("Lankle_z");
    }
    private void LeftToesSet()
    {
        mLToesX = mFileBrowser.GetJointData("Ltoes_x");
        mnLeftToesCnt = mLToesX.Count;
        mnLeftToesSeq = 0;
        mLToesY = mFileBrowser.GetJointData("Ltoes_y");
        mLToesZ = mFileBrowser.GetJointData("Ltoes_z");
    }
    /// <summary>
    /// Loads the columns for the left upper-arm point object, which has its own count and counter
    /// separate from the left elbow bone.
    /// </summary>
    private void LeftElbowWearableSet()
    {
        mLElbowWerX = mFileBrowser.GetJointData("LelbowWea_x");
        mnLeftElbowWerCnt = mLElbowWerX.Count;
        mnLeftElbowWerSeq = 0;
        mLElbowWerY = mFileBrowser.GetJointData("LelbowWea_y");
        mLElbowWerZ = mFileBrowser.GetJointData("LelbowWea_z");
    }

    /// <summary>
    /// The lower-body point objects load the same way from their own columns, so they can be played
    /// back independently of the thigh and calf bones.
    /// </summary>
    private void RightPelvisWearableSet()
    {
        mRPelvisweaX = mFileBrowser.GetJointData("Rpelviswea_x");
        mnRightPelvisweaCnt = mRPelvisweaX.Count;
        mnRightPelvisweaSeq = 0;
        mRPelvisweaY = mFileBrowser.GetJointData("Rpelviswea_y");
        mRPelvisweaZ = mFileBrowser.GetJointData("Rpelviswea_z");
    }

    private void RightKneeWearableSet()
    {
        mRKneeweaX = mFileBrowser.GetJointData("Rkneewea_x");
        mnRightKneeweaCnt = mRKneeweaX.Count;
        mnRightKneeweaSeq = 0;
        mRKneeweaY = mFileBrowser.GetJointData("Rkneewea_y");
        mRKneeweaZ = mFileBrowser.GetJointData("Rkneewea_z");
    }

    private void LeftPelvisWearableSet()
    {
        mLPelvisweaX = mFileBrowser.GetJointData("Lpelviswea_x");
        mnLeftPelvisweaCnt = mLPelvisweaX.Count;
        mnLeftPelvisweaSeq = 0;
        mLPelvisweaY = mFileBrowser.GetJointData("Lpelviswea_y");
        mLPelvisweaZ = mFileBrowser.GetJointData("Lpelviswea_z");
    }

    private void LeftKneeWearableSet()
    {
        mLKneeweaX = mFileBrowser.GetJointData("Lkneewea_x");
        mnLeftKneeweaCnt = mLKneeweaX.Count;
        mnLeftKneeweaSeq = 0;
        mLKneeweaY = mFileBrowser.GetJointData("Lkneewea_y");
        mLKneeweaZ = mFileBrowser.GetJointData("Lkneewea_z");
    }

    /// <summary>
    /// Writes one data row per joint on each frame while playback is on, so playback speed depends
    /// on frame rate: a 120-row column at 60 frames per second loops every 2 seconds. When the flag
    /// is off this method does nothing.
    /// </summary>
    void Update()
    {
        if (mBPlayback)
        {

            // The wrap check comes before indexing, so each counter is in 0 to count minus 1 when
            // used. For a count of 3, frames read rows 0, 1 and 2, the counter reaches 3, and the
            // next frame resets it to 0 and reads row 0 again, looping until playback stops. Every
            // X column needs at least one row, because with a count of 0 this resets to 0 and row
            // 0 is still read.
            if (mnRightShoulderSeq >= mnRightShoulderCnt)
            {
                mnRightShoulderSeq = 0;
            }
            if (mnRightPelvisSeq >= mnRightPelvisCnt)
            {
                mnRightPelvisSeq = 0;
            }
            if (mnRightKneeSeq >= mnRightKneeCnt)
            {
                mnRightKneeSeq = 0;
            }
            if (mnRightElbowSeq >= mnRightElbowCnt)
            {
                mnRightElbowSeq = 0;
            }
            if (mnRightAnkleSeq >= mnRightAnkleCnt)
            {
                mnRightAnkleSeq = 0;
            }
            if (mnRightToesSeq >= mnRightToesCnt)
            {
                mnRightToesSeq = 0;
            }


            // Left-side counters wrap the same way, each against its own joint's count.
            if (mnLeftShoulderSeq >= mnLeftShoulderCnt)
            {
                mnLeftShoulderSeq = 0;
            }
            if (mnLeftElbowSeq >= mnLeftElbowCnt)
            {
                mnLeftElbowSeq = 0;
            }
            if (mnLeftPelvisSeq >= mnLeftPelvisCnt)
            {
                mnLeftPelvisSeq = 0;
            }
            if (mnLeftKneeSeq >= mnLeftKneeCnt)
            {
                mnLeftKneeSeq = 0;
            }
            if (mnLeftAnkleSeq >= mnLeftAnkleCnt)
            {
                mnLeftAnkleSeq = 0;
            }
            if (mnLeftToesSeq >= mnLeftToesCnt)
            {
                mnLeftToesSeq = 0;
            }
            // Point-object counters wrap the same way as the bone counters.
            if (mnLeftElbowWerSeq >= mnLeftElbowWerCnt)
            {
                mnLeftElbowWerSeq = 0;
            }
            if (mnRightPelvisweaSeq >= mnRightPelvisweaCnt)
            {
                mnRightPelvisweaSeq = 0;
            }
            if (mnRightKneeweaSeq >= mnRightKneeweaCnt)
            {
                mnRightKneeweaSeq = 0;
            }
            if (mnLeftPelvisweaSeq >= mnLeftPelvisweaCnt)
            {
                mnLeftPelvisweaSeq = 0;
            }
            if (mnLeftKneeweaSeq >= mnLeftKneeweaCnt)
            {
                mnLeftKneeweaSeq = 0;
            }

            // Each joint row is parsed from text every frame with a dot as the decimal point,
            // whatever the culture, so a value that does not parse throws here and stops the rest
            // of this frame's joints. The Y and Z lists are indexed with the X list's counter, so
            // they must hold at least as many rows as X or this indexing throws.
            mRightShoulder.transform.localRotation = Quaternion.Euler(float.Parse(mRShoulderX[mnRightShoulderSeq], CultureInfo.InvariantCulture), float.Parse(mRShoulderY[mnRightShoulderSeq], CultureInfo.InvariantCulture), float.Parse(mRShoulderZ[mnRightShoulderSeq], CultureInfo.InvariantCulture));    
            // Quaternion.Euler takes degrees and applies the Z, X and Y rotations in that order,
            // so each row must hold degree values for the joint's rotation relative to its parent.
            mRightElbow.transform.localRotation = Quaternion.Euler(float.Parse(mRElbowX[mnRightElbowSeq], CultureInfo.InvariantCulture), float.Parse(mRElbowY[mnRightElbowSeq], CultureInfo.InvariantCulture), float.Parse(mRElbowZ[mnRightElbowSeq], CultureInfo.InvariantCulture));        
            mRightPelvis.transform.localRotation = Quaternion.Euler(float.Parse(mRPelvisX[mnRightPelvisSeq], CultureInfo.InvariantCulture), float.Parse(mRPelvisY[mnRightPelvisSeq], CultureInfo.InvariantCulture), float.Parse(mRPelvisZ[mnRightPelvisSeq], CultureInfo.InvariantCulture));      
            mRightKnee.transform.localRotation = Quaternion.Euler(float.Parse(mRKneeX[mnRightKneeSeq], CultureInfo.InvariantCulture), float.Parse(mRKneeY[mnRightKneeSeq], CultureInfo.InvariantCulture), float.Parse(mRKneeZ[mnRightKneeSeq], CultureInfo.InvariantCulture));  
            mRightAnkle.transform.localRotation = Quaternion.Euler(float.Parse(mRAnkleX[mnRightAnkleSeq], CultureInfo.InvariantCulture), float.Parse(mRAnkleY[mnRightAnkleSeq], CultureInfo.InvariantCulture), float.Parse(mRAnkleZ[mnRightAnkleSeq], CultureInfo.InvariantCulture));

            mRightToes.transform.localRotation = Quaternion.Euler(float.Parse(mRToesX[mnRightToesSeq], CultureInfo.InvariantCulture), float.Parse(mRToesY[mnRightToesSeq], CultureInfo.InvariantCulture), float.Parse(mRToesZ[mnRightToesSeq], CultureInfo.InvariantCulture));

            // Left-side joints are written the same way, each indexed by its own counter.
            mLeftShoulder.transform.localRotation = Quaternion.Euler(float.Parse(mLShoulderX[mnLeftShoulderSeq], CultureInfo.InvariantCulture), float.Parse(mLShoulderY[mnLeftShoulderSeq], CultureInfo.InvariantCulture), float.Parse(mLShoulderZ[mnLeftShoulderSeq], CultureInfo.InvariantCulture));
            mLeftElbow.transform.localRotation = Quaternion.Euler(float.Parse(mLElbowX[mnLeftElbowSeq], CultureInfo.InvariantCulture), float.Parse(mLElbowY[mnLeftElbowSeq], CultureInfo.InvariantCulture), float.Parse(mLElbowZ[mnLeftElbowSeq], CultureInfo.InvariantCulture));
            mLeftPelvis.transform.localRotation = Quaternion.Euler(float.Parse(mLPelvisX[mnLeftPelvisSeq], CultureInfo.InvariantCulture), float.Parse(mLPelvisY[mnLeftPelvisSeq], CultureInfo.InvariantCulture), float.Parse(mLPelvisZ[mnLeftPelvisSeq], CultureInfo.InvariantCulture));
            mLeftKnee.transform.localRotation = Quaternion.Euler(float.Parse(mLKneeX[mnLeftKneeSeq], CultureInfo.InvariantCulture), float.Parse(mLKneeY[mnLeftKneeSeq], CultureInfo.InvariantCulture), float.Parse(mLKneeZ[mnLeftKneeSeq], CultureInfo.InvariantCulture));
            mLeftAnkle.transform.localRotation = Quaternion.Euler(float.Parse(mLAnkleX[mnLeftAnkleSeq], CultureInfo.InvariantCulture), float.Parse(mLAnkleY[mnLeftAnkleSeq], CultureInfo.InvariantCulture), float.Parse(mLAnkleZ[mnLeftAnkleSeq], CultureInfo.InvariantCulture));
            mLeftToes.transform.localRotation = Quaternion.Euler(float.Parse(mLToesX[mnLeftToesSeq], CultureInfo.InvariantCulture), float.Parse(mLToesY[mnLeftToesSeq], CultureInfo.InvariantCulture), float.Parse(mLToesZ[mnLeftToesSeq], CultureInfo.InvariantCulture));
            // The left upper-arm point takes its rotation from its own columns, separate from the
            // left elbow bone's.
            mLeftElbowWearable.transform.localRotation = Quaternion.Euler(float.Parse(mLElbowWerX[mnLeftElbowWerSeq], CultureInfo.InvariantCulture), float.Parse(mLElbowWerY[mnLeftElbowWerSeq], CultureInfo.InvariantCulture), float.Parse(mLElbowWerZ[mnLeftElbowWerSeq], CultureInfo.InvariantCulture));


            // Lower-body point objects are written last and replace the whole local rotation of
            // their objects.
            mRightPelvisWearable.transform.localRotation = Quaternion.Euler(float.Parse(mRPelvisweaX[mnRightPelvisweaSeq], CultureInfo.InvariantCulture), float.Parse(mRPelvisweaY[mnRightPelvisweaSeq], CultureInfo.InvariantCulture), float.Parse(mRPelvisweaZ[mnRightPelvisweaSeq], CultureInfo.InvariantCulture));
            mRightKneeWearable.transform.localRotation = Quaternion.Euler(float.Parse(mRKneeweaX[mnRightKneeweaSeq], CultureInfo.InvariantCulture), float.Parse(mRKneeweaY[mnRightKneeweaSeq], CultureInfo.InvariantCulture), float.Parse(mRKneeweaZ[mnRightKneeweaSeq], CultureInfo.InvariantCulture));

            mLeftPelvisWearable.transform.localRotation = Quaternion.Euler(float.Parse(mLPelvisweaX[mnLeftPelvisweaSeq], CultureInfo.InvariantCulture), float.Parse(mLPelvisweaY[mnLeftPelvisweaSeq], CultureInfo.InvariantCulture), float.Parse(mLPelvisweaZ[mnLeftPelvisweaSeq], CultureInfo.InvariantCulture));
            mLeftKneeWearable.transform.localRotation = Quaternion.Euler(float.Parse(mLKneeweaX[mnLeftKneeweaSeq], CultureInfo.InvariantCulture), float.Parse(mLKneeweaY[mnLeftKneeweaSeq], CultureInfo.InvariantCulture), float.Parse(mLKneeweaZ[mnLeftKneeweaSeq], CultureInfo.InvariantCulture));

            // Counters advance only after every joint has been written, so every joint in a frame
            // uses the row picked by the wrap checks above.
            mnRightShoulderSeq++;
            mnRightElbowSeq++;
            mnRightPelvisSeq++;
            mnRightAnkleSeq++;
            mnRightToesSeq++;

            mnLeftShoulderSeq++;
            // The right knee counter is advanced here among the left-side counters; since each
            // counter is independent, the order of these increments does not change which rows are
            // read.
            mnRightKneeSeq++;
            mnLeftElbowSeq++;
            mnLeftPelvisSeq++;
            mnLeftKneeSeq++;
            mnLeftAnkleSeq++;
            mnLeftToesSeq++;
            mnLeftElbowWerSeq++;

            mnRightPelvisweaSeq++;
            mnRightKneeweaSeq++;

            mnLeftPelvisweaSeq++;
            mnLeftKneeweaSeq++;
        }
    }
}
