/*
 * Keeps three face expression sliders in step with their text fields and forwards slider values as
 * weights to the BlendShapes_MaleFace found in the scene. InitFace sets all three weights and
 * fields to zero at start.
 */
using UnityEngine;
using UnityEngine.UI;

public class InputFaceMale : MonoBehaviour
{
    public InputField mFaceMale_Smile;
    public InputField mFaceMale_PainLow;
    public InputField mFaceMale_PainHigh;
    public Slider mSlider_Smile;
    public Slider mSlider_PainLow;
    public Slider mSlider_PainHigh;

    private static BlendShapes_MaleFace MaleBlend_Face;

    // Start is called before the first frame update
    void Start()
    {
        // FindObjectOfType returns the first active instance it finds, and the static field is
        // shared by every InputFaceMale.
        MaleBlend_Face = FindObjectOfType<BlendShapes_MaleFace>();
        InitFace();
    }

    // Update is called once per frame
    void Update()
    {

    }


    void InitFace()
    {
        MaleBlend_Face.SetFaceSmile(0);
        mFaceMale_Smile.text = "0";
        MaleBlend_Face.SetFacePainLow(0);
        mFaceMale_PainLow.text = "0";
        MaleBlend_Face.SetFacePainHigh(0);
        mFaceMale_PainHigh.text = "0";
    }

    /// <summary>
    /// Writing the text can raise the field's change handler, which sets the slider to the value it
    /// already holds; Slider raises no event for an unchanged value, so the loop ends there.
    /// </summary>
    public void OnChangeSliderFaceSmile()
    {
        MaleBlend_Face.SetFaceSmile(mSlider_Smile.value);

        mFaceMale_Smile.text = mSlider_Smile.value.ToString();

    }

    public void OnValueChangeFaceSmile()
    {
        float fValue;
        // Empty or non-numeric text, e.g. while the field is being typed, leaves the slider as it is.
        if (!float.TryParse(mFaceMale_Smile.text, out fValue))
            return;

        // Slider clamps the value to its min and max, and a changed value raises the slider's
        // onValueChanged event.
        mSlider_Smile.value = fValue;
    }

    public void OnChangeSliderFacePainLow()
    {
        MaleBlend_Face.SetFacePainLow(mSlider_PainLow.value);

        mFaceMale_PainLow.text = mSlider_PainLow.value.ToString();

    }

    public void OnValueChangeFacePainLow()
    {
        float fValue;
        if (!float.TryParse(mFaceMale_PainLow.text, out fValue))
            return;

        mSlider_PainLow.value = fValue;
    }
    public void OnChangeSliderFacePainHigh()
    {
        MaleBlend_Face.SetFacePainHigh(mSlider_PainHigh.value);

        mFaceMale_PainHigh.text = mSlider_PainHigh.value.ToString();

    }

    public void OnValueChangeFacePainHigh()
    {
        float fValue;
        if (!float.TryParse(mFaceMale_PainHigh.text, out fValue))
            return;

        mSlider_PainHigh.value = fValue;
    }
}   
