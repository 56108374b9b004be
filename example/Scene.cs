using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does Unity's part: makes the scene's objects under the names that the scripts look up, puts the
/// components on them, fills and binds their controls as the scene would, then calls every Awake,
/// then every Start; Frame calls every Update.
/// </summary>
public static class Scene
{
    static readonly string[] BONES =
    {
        "Bone_R_UpperArm0", "Bone_R Forearm0", "Bone_R Thigh0", "Bone_R Calf0", "Bone_R Foot", "Bone_R Toe0",
        "Bone_L_UpperArm0", "Bone_L Forearm0", "Bone_L Thigh0", "Bone_L Calf0", "Bone_L Foot", "Bone_L Toe0",
        "Point_lowwer_LegUpper0_R0", "Point_lowwer_LegKnee1_R0", "Point_L_UpperArm0",
        "Point_lowwer_LegUpper0_L0", "Point_lowwer_LegKnee1_L0",
        "Bone_R_UpperArm1", "Bone_R Forearm1", "Bone_L_UpperArm1", "Bone_L Forearm1",
        "Bone_R Thigh1", "Bone_R Calf1", "Bone_L Thigh1", "Bone_L Calf1",
        "Bip001 Spine", "Bip001", "mixamorig1_LeftUpLeg", "mixamorig1_LeftLeg",
    };

    /// <summary>
    /// Length and diameter controls of InputSize_Male, whose handler names follow no one pattern.
    /// </summary>
    static readonly Dictionary<string, string> sHandlers = new Dictionary<string, string>
    {
        { "mSliderArmUpper", "OnChangeSlider_ArmsUpper_Length" }, { "mArmUpper", "OnValuechange_ArmsUpper_Leng" },
        { "mSliderArmLower", "OnChangeSlider_ArmsLower_Length" }, { "mArmLower", "OnValueChange_ArmsLower_Leng" },
        { "mSliderLegUpper", "OnChangeSlider_LegUpper" }, { "mLegUpper", "OnValueChange_LegUpper" },
        { "mSliderLegLower", "OnChangeSlider_LegLower" }, { "mLegLower", "OnValueChange_LegLower" },
        { "mSliderWaist", "OnChangeSlider_Body" }, { "mTextWaist", "OnValueChange_Body" },
        { "mSliderWaistRa", "OnChangeSlider_Waist_Diameter" }, { "mTextWaistRa", "OnValueChange_Waist_Diameter" },
        { "mSliderStomachRa", "OnChangeSlider_Stomach_Diameter" }, { "mTextStomachRa", "OnValueChange_Stomach_Diameter" },
        { "mSliderThoraxRa", "OnChangeSlider_Thorax_Diameter" }, { "mTextThoraxRa", "OnValueChange_Thorax_Diameter" },
    };

    public static void Build()
    {
        GameObject.ClearScene();
        Input.Reset();
        Application.quitRequested = false;
        Time.deltaTime = 1 / 60f;

        foreach (string strName in BONES)
        {
            new GameObject(strName);
        }
        GameObject.Find("Bip001").transform.position = new Vector3(0, 1, 0);
        // Rest poses that are not the identity, as a rig's bones have.
        GameObject.Find("Bone_R Forearm0").transform.localRotation = Quaternion.Euler(0, 30, 0);
        GameObject.Find("mixamorig1_LeftUpLeg").transform.localRotation = Quaternion.Euler(0, 0, 10);
        GameObject.Find("mixamorig1_LeftLeg").transform.localRotation = Quaternion.Euler(20, 0, 0);

        new GameObject("obj_ch_m_taro0_5parts_pivot0").AddComponent<Animation>().Play("ani_ch_taro_walk0");

        GameObject body = new GameObject("Body");
        body.AddComponent<SkinnedMeshRenderer>().blendShapeCount = 47;
        body.AddComponent<BlendShapes_Male>();
        body.AddComponent<MaleObjectRotate>();
        GameObject face = new GameObject("Face");
        face.AddComponent<SkinnedMeshRenderer>().blendShapeCount = 4;
        face.AddComponent<BlendShapes_MaleFace>();

        GameObject camera = new GameObject("Main Camera");
        camera.AddComponent<Camera>();
        camera.AddComponent<UtilCamera>();
        camera.transform.position = new Vector3(0, 1, -3);
        camera.transform.LookAt(GameObject.Find("Bip001").transform.position);

        new GameObject("ToastMsg").AddComponent<Text>();

        // Length_Male starts before InputSize_Male, whose InitData moves its bones.
        GameObject canvas = new GameObject("Canvas");
        foreach (Type type in new[] { typeof(Length_Male), typeof(InputSize_Male), typeof(InputFaceMale),
            typeof(InputJointAngle), typeof(ControlJointAngle), typeof(FileLodingBrowser), typeof(RotateLeftArm),
            typeof(RotateLeftLeg), typeof(AnimationCtr), typeof(MaleRotate), typeof(TextboxMsg), typeof(ButtonExit),
            typeof(httpRequest) })
        {
            canvas.AddComponent(type);
        }
        new GameObject("Turntable").AddComponent<Rotate>();

        foreach (MonoBehaviour behaviour in UnityEngine.Object.FindObjectsOfType<MonoBehaviour>())
        {
            FillControls(behaviour);
        }
        Send("Awake");
        Send("Start");
    }

    public static void Frame(int nFrames)
    {
        for (int i = 0; i < nFrames; i++)
        {
            Send("Update");
            Input.EndFrame();
        }
    }

    /// <summary>
    /// Gives each public InputField and Slider field a control of its own, named after the field,
    /// and binds its value-changed event to the handler the scene binds it to.
    /// </summary>
    static void FillControls(MonoBehaviour behaviour)
    {
        foreach (FieldInfo field in behaviour.GetType().GetFields())
        {
            if (field.FieldType != typeof(InputField) && field.FieldType != typeof(Slider))
            {
                continue;
            }
            Component control = new GameObject(field.Name).AddComponent(field.FieldType);
            field.SetValue(behaviour, control);

            string strHandler = HandlerName(field.Name);
            if (strHandler == null)
            {
                continue;
            }
            Action handler = (Action)Delegate.CreateDelegate(typeof(Action), behaviour, strHandler);
            if (control is InputField inputField)
            {
                inputField.onValueChanged.AddListener(s => handler());
            }
            else
            {
                ((Slider)control).onValueChanged.AddListener(f => handler());
            }
        }
    }

    static string HandlerName(string strField)
    {
        // mSlider_Arm_P25_S to OnChangeSlider_ArmP25, MArm_P25_S to OnValueChange_ArmP25
        Match match = Regex.Match(strField, @"^(mSlider_|M)(Arm|Leg)_(\w+)_S$");
        if (match.Success)
        {
            return (match.Groups[1].Value == "M" ? "OnValueChange_" : "OnChangeSlider_") + match.Groups[2].Value + match.Groups[3].Value;
        }
        // mSlider_Smile to OnChangeSliderFaceSmile, mTextRightArm to OnValueChange_RightArm
        match = Regex.Match(strField, @"^m(Slider_|FaceMale_|Text)(Smile|PainLow|PainHigh|RightArm|RightCalf)$");
        if (match.Success)
        {
            string strJoint = match.Groups[2].Value.StartsWith("Right") ? "_" : "Face";
            return (match.Groups[1].Value == "Slider_" ? "OnChangeSlider" : "OnValueChange") + strJoint + match.Groups[2].Value;
        }
        string strHandler;
        sHandlers.TryGetValue(strField, out strHandler);
        return strHandler;
    }

    /// <summary>
    /// Calls the named message on every component that has it, in the order they were added; as in
    /// Unity, an exception is written to the console and the others still run.
    /// </summary>
    static void Send(string strMessage)
    {
        foreach (MonoBehaviour behaviour in UnityEngine.Object.FindObjectsOfType<MonoBehaviour>())
        {
            MethodInfo method = behaviour.GetType().GetMethod(strMessage, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null)
            {
                continue;
            }
            try
            {
                method.Invoke(behaviour, null);
            }
            catch (TargetInvocationException e)
            {
                Log(e.InnerException);
            }
        }
    }

    public static void Log(Exception e)
    {
        Console.WriteLine(e.GetType().Name + ": " + e.Message);
    }
}
