/*
 * Connects UI sliders and input fields to two body-shaping components: BlendShapes_Male for the
 * arm and leg blend values and the thorax, waist and stomach diameters, and Length_Male for
 * segment lengths. Start looks both up in the scene, then InitData pushes a fixed preset into them
 * and into the UI, and OnButtonReset repeats that preset. Each control pair works as a loop. The
 * slider handler sends the slider value to the model and writes it as text. The text handler
 * parses the field and moves the slider, which leaves the model update to the slider handler.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class InputSize_Male : MonoBehaviour
{
    #region Var
    /// <summary>
    /// Static, so every instance shares whichever component the most recent Start found. InitData
    /// and every blend or diameter handler call through it, so all of them throw a
    /// NullReferenceException if the scene had no BlendShapes_Male.
    /// </summary>
    static BlendShapes_Male MaleBlend = null;
    /// <summary>
    /// Shared the same way as MaleBlend and used by InitData and the length handlers. These calls
    /// throw if the scene had no Length_Male.
    /// </summary>
    static Length_Male MaleLength = null;

    #region Size

    /// <summary>
    /// Text side of the arm blend steps, matched to the mSlider_Arm_* slider with the same suffix.
    /// M means the minus steps and P the plus steps only as far as the names go.
    /// </summary>
    public InputField MArm_M05_S;
    public InputField MArm_M10_S;
    public InputField MArm_M15_S;
    public InputField MArm_M20_S;
    public InputField MArm_M25_S;
    public InputField MArm_M30_S;
    public InputField MArm_C0_S;
    public InputField MArm_P05_S;
    public InputField MArm_P10_S;
    public InputField MArm_P15_S;
    public InputField MArm_P20_S;
    public InputField MArm_P25_S;
    public InputField MArm_P30_S;

    /// <summary>
    /// The OnChangeSlider_Arm* handler of the same suffix sends the slider value to
    /// BlendShapes_Male and copies it into the field above.
    /// </summary>
    public Slider mSlider_Arm_M05_S;
    public Slider mSlider_Arm_M10_S;
    public Slider mSlider_Arm_M15_S;
    public Slider mSlider_Arm_M20_S;
    public Slider mSlider_Arm_M25_S;
    public Slider mSlider_Arm_M30_S;
    public Slider mSlider_Arm_C0_S;
    public Slider mSlider_Arm_P05_S;
    public Slider mSlider_Arm_P10_S;
    public Slider mSlider_Arm_P15_S;
    public Slider mSlider_Arm_P20_S;
    public Slider mSlider_Arm_P25_S;
    public Slider mSlider_Arm_P30_S;

    /// <summary>
    /// Text side of the leg blend steps, matched by suffix to the mSlider_Leg_* sliders.
    /// </summary>
    public InputField MLeg_M05_S;
    public InputField MLeg_M10_S;
    public InputField MLeg_M15_S;
    public InputField MLeg_M20_S;
    public InputField MLeg_M25_S;
    public InputField MLeg_M30_S;
    public InputField MLeg_C0_S;
    public InputField MLeg_P05_S;
    public InputField MLeg_P10_S;
    public InputField MLeg_P15_S;
    public InputField MLeg_P20_S;
    public InputField MLeg_P25_S;
    public InputField MLeg_P30_S;

    /// <summary>
    /// The OnChangeSlider_Leg* handlers send these values to the SetLeg_* setters of the same
    /// suffix.
    /// </summary>
    public Slider mSlider_Leg_M05_S;
    public Slider mSlider_Leg_M10_S;
    public Slider mSlider_Leg_M15_S;
    public Slider mSlider_Leg_M20_S;
    public Slider mSlider_Leg_M25_S;
    public Slider mSlider_Leg_M30_S;
    public Slider mSlider_Leg_C0_S;
    public Slider mSlider_Leg_P05_S;
    public Slider mSlider_Leg_P10_S;
    public Slider mSlider_Leg_P15_S;
    public Slider mSlider_Leg_P20_S;
    public Slider mSlider_Leg_P25_S;
    public Slider mSlider_Leg_P30_S;

    #endregion

    //Armspan
    public InputField mArmUpper;
    public InputField mArmLower;

    //Sldier Arms
    public Slider mSliderArmUpper;
    public Slider mSliderArmLower;

    //Legspan
    public InputField mLegUpper;
    public InputField mLegLower;

    //Sldier Legs
    public Slider mSliderLegUpper;
    public Slider mSliderLegLower;

    //Slider Waist
    public Slider mSliderWaist;
    public InputField mTextWaist;

    //Sldier Waist Ra
    public Slider mSliderWaistRa;
    public InputField mTextWaistRa;

    //Sldier Stomach Ra
    public Slider mSliderStomachRa;
    public InputField mTextStomachRa;

    //Sldier Thorax Ra    
    public Slider mSliderThoraxRa;
    public InputField mTextThoraxRa;


    /// <summary>
    /// Never read or written.
    /// </summary>
    static bool mbInit = false;

    #endregion

    #region Virtual Method



    void Awake()
    {
        
    }
    // Start is called before the first frame update
    void Start()
    {
        // FindObjectOfType returns an active instance if one exists and null otherwise. Neither
        // result is checked before InitData uses it.
        MaleBlend = GameObject.FindObjectOfType<BlendShapes_Male>();
        MaleLength = GameObject.FindObjectOfType<Length_Male>();

        // InitData calls the Length_Male setters, and those depend on Length_Male.Start having
        // cached its bones. Unity does not order Start calls across different objects unless a
        // script execution order is set.
        InitData();
    }

    

    #endregion

    #region OnMethod

    /// <summary>
    /// Restores the preset by running InitData again. It reuses the components found in Start and
    /// does not search again.
    /// </summary>
    public void OnButtonReset()
    {
        InitData();
    }

    /// <summary>
    /// Writes a fixed preset to every pair except P30 and M30. Blend steps go straight to
    /// BlendShapes_Male and into their text field. Diameters and lengths also set their slider,
    /// then show the slider's value as text.
    /// </summary>
    public void InitData()
    {
        //Arms Blends
        MaleBlend.SetArm_P25_S(36.5f);
        // Only the text is set here. The arm slider moves only if the field's change event calls
        // OnValueChange_ArmP25, so until then the slider and the model can hold different values.
        MArm_P25_S.text = "36.5";

        MaleBlend.SetArm_P20_S(35f);
        MArm_P20_S.text = "35";

        MaleBlend.SetArm_P15_S(32.5f);
        MArm_P15_S.text = "32.5";

        MaleBlend.SetArm_P10_S(29f);
        MArm_P10_S.text = "29";

        MaleBlend.SetArm_P05_S(27.5f);
        MArm_P05_S.text = "27.5";

        MaleBlend.SetArm_C_S(25.5f);
        MArm_C0_S.text = "25.5";

        MaleBlend.SetArm_M05_S(24f);
        MArm_M05_S.text = "24";

        MaleBlend.SetArm_M10_S(25.5f);
        MArm_M10_S.text = "25.5";

        MaleBlend.SetArm_M15_S(21.5f);
        MArm_M15_S.text = "21.5";

        MaleBlend.SetArm_M20_S(18.5f);
        MArm_M20_S.text = "18.5";

        MaleBlend.SetArm_M25_S(16.5f);
        MArm_M25_S.text = "16.5";

        //Legs Blends
        MaleBlend.SetLeg_P25_S(49.5f);
        MLeg_P25_S.text = "49.5";

        MaleBlend.SetLeg_P20_S(46f);
        MLeg_P20_S.text = "46";

        MaleBlend.SetLeg_P15_S(43f);
        MLeg_P15_S.text = "43";

        MaleBlend.SetLeg_P10_S(36.5f);
        MLeg_P10_S.text = "36.5";

        MaleBlend.SetLeg_P05_S(34f);
        MLeg_P05_S.text = "34";

        MaleBlend.SetLeg_C0_S(30f);
        MLeg_C0_S.text = "30";

        MaleBlend.SetLeg_M05_S(33.5f);
        MLeg_M05_S.text = "33.5";

        MaleBlend.SetLeg_M10_S(36.5f);
        MLeg_M10_S.text = "36.5";

        MaleBlend.SetLeg_M15_S(38.5f);
        MLeg_M15_S.text = "38.5";

        MaleBlend.SetLeg_M20_S(31.5f);
        MLeg_M20_S.text = "31.5";

        MaleBlend.SetLeg_M25_S(24f);
        MLeg_M25_S.text = "24";

        //Torax
        MaleBlend.SetThorax_Diameter(98f);
        // Slider.value clamps to the slider's min and max, so the field shows the clamped value
        // while the model got exactly 98. Setting value also raises onValueChanged when the value
        // changes, which calls SetThorax_Diameter a second time if that event is wired.
        mSliderThoraxRa.value = 98f;
        mTextThoraxRa.text = mSliderThoraxRa.value.ToString();

        //Waist
        MaleBlend.SetWaist_Diameter(86f);
        mSliderWaistRa.value = 86f;
        mTextWaistRa.text = mSliderWaistRa.value.ToString();

        //Stomach
        MaleBlend.SetStomach_Diameter(87.9f);
        mSliderStomachRa.value = 87.9f;
        mTextStomachRa.text = mSliderStomachRa.value.ToString();

        //ArmsUpperLength
        MaleLength.SetLengthArmsUpper(23.9f);
        mSliderArmUpper.value = 23.9f;
        mArmUpper.text = mSliderArmUpper.value.ToString();

        //Arms Lower
        MaleLength.SetLengthArmsLower(28f);
        mSliderArmLower.value = 28f;
        mArmLower.text = mSliderArmLower.value.ToString();

        //Leg Upper
        MaleLength.SetLengthLegUpper(35.9f);
        mSliderLegUpper.value = 35.9f;
        mLegUpper.text = mSliderLegUpper.value.ToString();

        //Leg Lower
        MaleLength.SetLengthLegLower(40.5f);
        mSliderLegLower.value = 40.5f;
        mLegLower.text = mSliderLegLower.value.ToString();

        //Body
        MaleLength.SetLengthBody(34.0f);
        // Body length is read from the waist-named slider, the same pair OnChangeSlider_Body uses.
        mSliderWaist.value = 34.0f;
        mTextWaist.text = mSliderWaist.value.ToString();
    }

    #region On Arm Slider

    public void OnChangeSlider_ArmP30()
    {
    }

    public void OnValueChange_ArmP30()
    {
    }

    /// <summary>
    /// The model is updated first, then the text is updated from the slider. Writing the text can
    /// fire the field's change event and run OnValueChange_ArmP25, which sets the slider to the
    /// parsed number. Slider does nothing when handed its current value, so the loop ends there.
    /// Example: dragging to 30.25 sends 30.25 and shows "30.25".
    /// </summary>
    public void OnChangeSlider_ArmP25()
    {
        MaleBlend.SetArm_P25_S(mSlider_Arm_P25_S.value);
        MArm_P25_S.text = mSlider_Arm_P25_S.value.ToString();
    }

    /// <summary>
    /// Text side of the pair: it only moves the slider, so the model changes only if the slider's
    /// change event is wired to OnChangeSlider_ArmP25. Empty or non-numeric text leaves the slider
    /// as it is; the text is read under the current culture, as the slider writes it.
    /// </summary>
    public void OnValueChange_ArmP25()
    {
        if (float.TryParse(MArm_P25_S.text, out float fValue))
            mSlider_Arm_P25_S.value = fValue;
    }

    public void OnChangeSlider_ArmP20()
    {
        MaleBlend.SetArm_P20_S(mSlider_Arm_P20_S.value);
        MArm_P20_S.text = mSlider_Arm_P20_S.value.ToString();
    }

    public void OnValueChange_ArmP20()
    {
        // Works like OnValueChange_ArmP25. A number outside the slider's range is clamped by the
        // slider: typing 500 leaves the slider at its maximum. Once the slider handler runs, the
        // field is rewritten with that maximum.
        if (float.TryParse(MArm_P20_S.text, out float fValue))
            mSlider_Arm_P20_S.value = fValue;
    }

    public void OnChangeSlider_ArmP15()
    {
        MaleBlend.SetArm_P15_S(mSlider_Arm_P15_S.value);
        MArm_P15_S.text = mSlider_Arm_P15_S.value.ToString();
    }

    public void OnValueChange_ArmP15()
    {
        if (float.TryParse(MArm_P15_S.text, out float fValue))
            mSlider_Arm_P15_S.value = fValue;
    }

    public void OnChangeSlider_ArmP10()
    {
        MaleBlend.SetArm_P10_S(mSlider_Arm_P10_S.value);
        MArm_P10_S.text = mSlider_Arm_P10_S.value.ToString();
    }

    public void OnValueChange_ArmP10()
    {
        if (float.TryParse(MArm_P10_S.text, out float fValue))
            mSlider_Arm_P10_S.value = fValue;
    }

    public void OnChangeSlider_ArmP05()
    {
        MaleBlend.SetArm_P05_S(mSlider_Arm_P05_S.value);
        MArm_P05_S.text = mSlider_Arm_P05_S.value.ToString();
    }

    public void OnValueChange_ArmP05()
    {
        if (float.TryParse(MArm_P05_S.text, out float fValue))
            mSlider_Arm_P05_S.value = fValue;
    }

    public void OnChangeSlider_ArmC0()
    {
        // The C0 slider drives SetArm_C_S, while the leg counterpart uses SetLeg_C0_S.
        MaleBlend.SetArm_C_S(mSlider_Arm_C0_S.value);
        MArm_C0_S.text = mSlider_Arm_C0_S.value.ToString();
    }

    public void OnValueChange_ArmC0()
    {
        if (float.TryParse(MArm_C0_S.text, out float fValue))
            mSlider_Arm_C0_S.value = fValue;
    }

    public void OnChangeSlider_ArmM05()
    {
        MaleBlend.SetArm_M05_S(mSlider_Arm_M05_S.value);
        MArm_M05_S.text = mSlider_Arm_M05_S.value.ToString();
    }

    public void OnValueChange_ArmM05()
    {
        if (float.TryParse(MArm_M05_S.text, out float fValue))
            mSlider_Arm_M05_S.value = fValue;
    }

    public void OnChangeSlider_ArmM10()
    {
        MaleBlend.SetArm_M10_S(mSlider_Arm_M10_S.value);
        MArm_M10_S.text = mSlider_Arm_M10_S.value.ToString();
    }

    public void OnValueChange_ArmM10()
    {
        if (float.TryParse(MArm_M10_S.text, out float fValue))
            mSlider_Arm_M10_S.value = fValue;
    }

    public void OnChangeSlider_ArmM15()
    {
        MaleBlend.SetArm_M15_S(mSlider_Arm_M15_S.value);
        MArm_M15_S.text = mSlider_Arm_M15_S.value.ToString();
    }

    public void OnValueChange_ArmM15()
    {
        if (float.TryParse(MArm_M15_S.text, out float fValue))
            mSlider_Arm_M15_S.value = fValue;
    }

    public void OnChangeSlider_ArmM20()
    {
        MaleBlend.SetArm_M20_S(mSlider_Arm_M20_S.value);
        MArm_M20_S.text = mSlider_Arm_M20_S.value.ToString();
    }

    public void OnValueChange_ArmM20()
    {
        if (float.TryParse(MArm_M20_S.text, out float fValue))
            mSlider_Arm_M20_S.value = fValue;
    }

    public void OnChangeSlider_ArmM25()
    {
        MaleBlend.SetArm_M25_S(mSlider_Arm_M25_S.value);
        MArm_M25_S.text = mSlider_Arm_M25_S.value.ToString();
    }

    public void OnValueChange_ArmM25()
    {
        if (float.TryParse(MArm_M25_S.text, out float fValue))
            mSlider_Arm_M25_S.value = fValue;
    }

    public void OnChangeSlider_ArmM30()
    {
    }

    public void OnValueChange_ArmM30()
    {
    }

    #endregion

    #region On Leg Slider

    public void OnChangeSlider_LegP30()
    {
    }

    public void OnValueChange_LegP30()
    {
    }

    /// <summary>
    /// Leg handlers follow the arm pattern: the slider value goes to the SetLeg_* setter of the
    /// same suffix and is echoed into the MLeg_* field.
    /// </summary>
    public void OnChangeSlider_LegP25()
    {
        MaleBlend.SetLeg_P25_S(mSlider_Leg_P25_S.value);
        MLeg_P25_S.text = mSlider_Leg_P25_S.value.ToString();
    }

    public void OnValueChange_LegP25()
    {
        if (float.TryParse(MLeg_P25_S.text, out float fValue))
            mSlider_Leg_P25_S.value = fValue;
    }

    public void OnChangeSlider_LegP20()
    {
        MaleBlend.SetLeg_P20_S(mSlider_Leg_P20_S.value);
        MLeg_P20_S.text = mSlider_Leg_P20_S.value.ToString();
    }

    public void OnValueChange_LegP20()
    {
        if (float.TryParse(MLeg_P20_S.text, out float fValue))
            mSlider_Leg_P20_S.value = fValue;
    }

    public void OnChangeSlider_LegP15()
    {
        MaleBlend.SetLeg_P15_S(mSlider_Leg_P15_S.value);
        MLeg_P15_S.text = mSlider_Leg_P15_S.value.ToString();
    }

    public void OnValueChange_LegP15()
    {
        if (float.TryParse(MLeg_P15_S.text, out float fValue))
            mSlider_Leg_P15_S.value = fValue;
    }

    public void OnChangeSlider_LegP10()
    {
        MaleBlend.SetLeg_P10_S(mSlider_Leg_P10_S.value);
        MLeg_P10_S.text = mSlider_Leg_P10_S.value.ToString();
    }

    public void OnValueChange_LegP10()
    {
        if (float.TryParse(MLeg_P10_S.text, out float fValue))
            mSlider_Leg_P10_S.value = fValue;
    }

    public void OnChangeSlider_LegP05()
    {
        MaleBlend.SetLeg_P05_S(mSlider_Leg_P05_S.value);
        MLeg_P05_S.text = mSlider_Leg_P05_S.value.ToString();
    }

    public void OnValueChange_LegP05()
    {
        if (float.TryParse(MLeg_P05_S.text, out float fValue))
            mSlider_Leg_P05_S.value = fValue;
    }

    public void OnChangeSlider_LegC0()
    {
        MaleBlend.SetLeg_C0_S(mSlider_Leg_C0_S.value);
        MLeg_C0_S.text = mSlider_Leg_C0_S.value.ToString();
    }

    public void OnValueChange_LegC0()
    {
        if (float.TryParse(MLeg_C0_S.text, out float fValue))
            mSlider_Leg_C0_S.value = fValue;
    }

    public void OnChangeSlider_LegM05()
    {
        MaleBlend.SetLeg_M05_S(mSlider_Leg_M05_S.value);
        MLeg_M05_S.text = mSlider_Leg_M05_S.value.ToString();
    }

    public void OnValueChange_LegM05()
    {
        if (float.TryParse(MLeg_M05_S.text, out float fValue))
            mSlider_Leg_M05_S.value = fValue;
    }

    public void OnChangeSlider_LegM10()
    {
        MaleBlend.SetLeg_M10_S(mSlider_Leg_M10_S.value);
        MLeg_M10_S.text = mSlider_Leg_M10_S.value.ToString();
    }

    public void OnValueChange_LegM10()
    {
        if (float.TryParse(MLeg_M10_S.text, out float fValue))
            mSlider_Leg_M10_S.value = fValue;
    }

    public void OnChangeSlider_LegM15()
    {
        MaleBlend.SetLeg_M15_S(mSlider_Leg_M15_S.value);
        MLeg_M15_S.text = mSlider_Leg_M15_S.value.ToString();
    }

    public void OnValueChange_LegM15()
    {
        if (float.TryParse(MLeg_M15_S.text, out float fValue))
            mSlider_Leg_M15_S.value = fValue;
    }

    public void OnChangeSlider_LegM20()
    {
        MaleBlend.SetLeg_M20_S(mSlider_Leg_M20_S.value);
        MLeg_M20_S.text = mSlider_Leg_M20_S.value.ToString();
    }

    public void OnValueChange_LegM20()
    {
        if (float.TryParse(MLeg_M20_S.text, out float fValue))
            mSlider_Leg_M20_S.value = fValue;
    }

    public void OnChangeSlider_LegM25()
    {
        MaleBlend.SetLeg_M25_S(mSlider_Leg_M25_S.value);
        MLeg_M25_S.text = mSlider_Leg_M25_S.value.ToString();
    }

    public void OnValueChange_LegM25()
    {
        if (float.TryParse(MLeg_M25_S.text, out float fValue))
            mSlider_Leg_M25_S.value = fValue;
    }

    public void OnChangeSlider_LegM30()
    {
    }

    public void OnValueChange_LegM30()
    {
    }

    #endregion


    #region Arms Span

    /// <summary>
    /// Length handlers drive Length_Male instead of BlendShapes_Male. There the value is compared
    /// with a default length, and only the difference moves the bones.
    /// </summary>
    public void OnChangeSlider_ArmsUpper_Length()
    {
        MaleLength.SetLengthArmsUpper(mSliderArmUpper.value);
        mArmUpper.text = mSliderArmUpper.value.ToString();
    }

    public void OnValuechange_ArmsUpper_Leng()
    {
        // Parsing uses the current culture, matching the ToString call that filled the field, so
        // "23,9" round-trips under a comma-decimal culture.
        if (float.TryParse(mArmUpper.text, out float fValue))
            mSliderArmUpper.value = fValue;
    }

    public void OnChangeSlider_ArmsLower_Length()
    {
        MaleLength.SetLengthArmsLower(mSliderArmLower.value);
        mArmLower.text = mSliderArmLower.value.ToString();
    }

    public void OnValueChange_ArmsLower_Leng()
    {
        if (float.TryParse(mArmLower.text, out float fValue))
            mSliderArmLower.value = fValue;
    }

    /// <summary>
    /// The diameter pairs sit in this region but drive BlendShapes_Male, just like the blend steps.
    /// </summary>
    public void OnChangeSlider_Thorax_Diameter()
    {
        MaleBlend.SetThorax_Diameter(mSliderThoraxRa.value);
        mTextThoraxRa.text = mSliderThoraxRa.value.ToString();
    }

    public void OnValueChange_Thorax_Diameter()
    {
        if (float.TryParse(mTextThoraxRa.text, out float fValue))
            mSliderThoraxRa.value = fValue;
    }

    public void OnChangeSlider_Waist_Diameter()
    {
        MaleBlend.SetWaist_Diameter(mSliderWaistRa.value);
        mTextWaistRa.text = mSliderWaistRa.value.ToString();
    }

    public void OnValueChange_Waist_Diameter()
    {
        if (float.TryParse(mTextWaistRa.text, out float fValue))
            mSliderWaistRa.value = fValue;
    }

    public void OnChangeSlider_Stomach_Diameter()
    {
        MaleBlend.SetStomach_Diameter(mSliderStomachRa.value);
        mTextStomachRa.text = mSliderStomachRa.value.ToString();
    }

    public void OnValueChange_Stomach_Diameter()
    {
        if (float.TryParse(mTextStomachRa.text, out float fValue))
            mSliderStomachRa.value = fValue;
    }
    #endregion

    #region Legs Span

    public void OnChangeSlider_LegUpper()
    {
        // Moves both thigh bones by the same offset, because Length_Male applies one value to the
        // left and right bones alike.
        MaleLength.SetLengthLegUpper(mSliderLegUpper.value);
        mLegUpper.text = mSliderLegUpper.value.ToString();
    }

    public void OnValueChange_LegUpper()
    {
        if (float.TryParse(mLegUpper.text, out float fValue))
            mSliderLegUpper.value = fValue;
    }

    public void OnChangeSlider_LegLower()
    {
        MaleLength.SetLengthLegLower(mSliderLegLower.value);
        mLegLower.text = mSliderLegLower.value.ToString();
    }

    public void OnValueChange_LegLower()
    {
        if (float.TryParse(mLegLower.text, out float fValue))
            mSliderLegLower.value = fValue;
    }

    public void OnChangeSlider_Body()
    {
        // The spine length comes from mSliderWaist, and mTextWaist is its text side.
        MaleLength.SetLengthBody(mSliderWaist.value);
        mTextWaist.text = mSliderWaist.value.ToString();
    }

    public void OnValueChange_Body()
    {
        if (float.TryParse(mTextWaist.text, out float fValue))
            mSliderWaist.value = fValue;
    }
    #endregion

    public void OnButtonExit()
    {
        // Application.Quit closes a built player but has no effect inside the Unity Editor.
        Application.Quit();
    }


    #endregion
     
}
