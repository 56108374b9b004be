using UnityEngine;
using UnityEngine.UI;

public class InputJointAngle : MonoBehaviour
{
    public InputField mTextRightArm;
    public InputField mTextRightCalf;
    public Slider mSlider_RightArm;
    public Slider mSlider_RightCalf;

    private static ControlJointAngle mControlAngle;

    /// <summary>
    /// FindObjectOfType finds the component whether or not its own Awake has run yet.
    /// </summary>
    void Awake()
    {
        mControlAngle = FindObjectOfType<ControlJointAngle>();
    }
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
    }

    public void OnValueChange_RightArm()
    {

        float fValue;
        // Empty or non-numeric text, e.g. while a field is cleared, leaves the slider unchanged.
        if (!float.TryParse(mTextRightArm.text, out fValue))
            return;

        mSlider_RightArm.value = fValue;

    }

    /// <summary>
    /// The field is rewritten from the slider, so a typed value outside the slider range shows up
    /// clamped.
    /// </summary>
    public void OnChangeSlider_RightArm()
    {
        mControlAngle.SetArmAngle(mSlider_RightArm.value);
        mTextRightArm.text = mSlider_RightArm.value.ToString();

    }
    public void OnValueChange_RightCalf()
    {

        float fValue;
        if (!float.TryParse(mTextRightCalf.text, out fValue))
            return;

        mSlider_RightCalf.value = fValue;

    }

    public void OnChangeSlider_RightCalf()
    {
        mControlAngle.SetCalfAngle(mSlider_RightCalf.value);
        mTextRightCalf.text = mSlider_RightCalf.value.ToString();

    }

}
