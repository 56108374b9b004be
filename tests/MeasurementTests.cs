/*
 * Asserts what InputSize_Male and the scripts it drives do to the Body mesh's blend-shape weights,
 * to the paired InputField and Slider controls and to bone positions. The tests cover start-up
 * defaults, slider and typed changes, diameters, lengths and reset. Each test works through the
 * controls that Scene.Build binds, so a value set on a field or slider runs the same handler chain
 * as the scene does.
 */
using UnityEngine;
using Xunit;

public class MeasurementTests : SceneTest
{
    [Fact]
    public void StartSetsTheDefaultMeasurements()
    {
        // Shapes 10 and 21 are Arm_P25's pair (see the slider test below), so both carry its
        // default of 36.5.
        Assert.Equal(36.5f, Shape("Body", 10));
        Assert.Equal(36.5f, Shape("Body", 21));
        Assert.Equal(43f, Shape("Body", 44));
        Assert.Equal("36.5", Field("MArm_P25_S").text);
        Assert.Equal(36.5f, Slider("mSlider_Arm_P25_S").value);
        Assert.Equal("23.9", Field("mArmUpper").text);
        Assert.Equal(23.9f, Slider("mSliderArmUpper").value);
        // At the default lengths the bones stay at the origin; only a change away from the default
        // moves them.
        AssertPosition(new Vector3(), Bone("Bone_R_UpperArm1").localPosition);
        AssertPosition(new Vector3(), Bone("Bip001 Spine").localPosition);
    }

    [Fact]
    public void SliderSetsBothArmShapesAndItsField()
    {
        Slider("mSlider_Arm_P25_S").value = 40;

        Assert.Equal(40f, Shape("Body", 10));
        Assert.Equal(40f, Shape("Body", 21));
        // The field shows "40", not "40.0", so whole numbers are written without a fraction.
        Assert.Equal("40", Field("MArm_P25_S").text);
    }

    /// <summary>
    /// A typed value moves the slider, whose handler sets the two shapes 11 apart.
    /// </summary>
    [Theory]
    [InlineData("Arm_P20", 9, 20)]
    [InlineData("Arm_P15", 8, 19)]
    [InlineData("Arm_P10", 7, 18)]
    [InlineData("Arm_P05", 6, 17)]
    [InlineData("Arm_C0", 5, 16)]
    [InlineData("Arm_M10", 3, 14)]
    [InlineData("Arm_M15", 2, 13)]
    [InlineData("Arm_M20", 1, 12)]
    [InlineData("Arm_M25", 0, 11)]
    [InlineData("Leg_P25", 22, 33)]
    [InlineData("Leg_P20", 23, 34)]
    [InlineData("Leg_P15", 24, 35)]
    [InlineData("Leg_P10", 25, 36)]
    [InlineData("Leg_P05", 26, 37)]
    [InlineData("Leg_C0", 27, 38)]
    [InlineData("Leg_M05", 28, 39)]
    [InlineData("Leg_M10", 29, 40)]
    [InlineData("Leg_M15", 30, 41)]
    [InlineData("Leg_M20", 31, 42)]
    [InlineData("Leg_M25", 32, 43)]
    public void TypedValueMovesTheSliderAndSetsItsShapes(string strSize, int nShape1, int nShape2)
    {
        // Setting the text runs the field's handler, which moves the slider; the slider's handler
        // then sets both shapes. Arm shapes run down from P20 = 9 to M25 = 0 and Leg shapes run up
        // from P25 = 22, each paired with the shape 11 higher. Arm_M05 is left out of this list
        // because its second shape differs.
        Field("M" + strSize + "_S").text = "31";

        Assert.Equal(31f, Slider("mSlider_" + strSize + "_S").value);
        Assert.Equal(31f, Shape("Body", nShape1));
        Assert.Equal(31f, Shape("Body", nShape2));
    }

    [Fact]
    public void ArmM05SetsItsSecondShapeThreeHigher()
    {
        // Arm_M05 pairs shapes 4 and 15, but 15 gets the value plus 3: 10 gives 13.
        Slider("mSlider_Arm_M05_S").value = 10;

        Assert.Equal(10f, Shape("Body", 4));
        Assert.Equal(13f, Shape("Body", 15));
    }

    [Fact]
    public void EmptyFieldLeavesSliderAndModel()
    {
        // An empty field leaves Leg_C0 at the default of 30 that these assertions expect.
        Field("MLeg_C0_S").text = "";

        Assert.Equal(30f, Slider("mSlider_Leg_C0_S").value);
        Assert.Equal(30f, Shape("Body", 27));
    }

    [Theory]
    [InlineData("mTextThoraxRa", 44, 55f)]
    [InlineData("mTextWaistRa", 46, 45.4f)]
    [InlineData("mTextStomachRa", 45, 41f)]
    public void DiameterBecomesWeightLessItsBaseline(string strField, int nShape, float fBaseline)
    {
        Field(strField).text = "60";

        // Thorax: 60 − 55 = 5 on shape 44. Waist: 60 − 45.4 = 14.6. The comparison uses 4 decimal
        // places because 45.4f is not exact in float.
        Assert.Equal(60f - fBaseline, Shape("Body", nShape), 4);
    }

    [Theory]
    [InlineData("mArmUpper", "23.9", "Bone_R_UpperArm1", "Bone_L_UpperArm1")]
    [InlineData("mArmLower", "28", "Bone_R Forearm1", "Bone_L Forearm1")]
    [InlineData("mLegUpper", "35.9", "Bone_R Thigh1", "Bone_L Thigh1")]
    [InlineData("mLegLower", "40.5", "Bone_R Calf1", "Bone_L Calf1")]
    [InlineData("mTextWaist", "34", "Bip001 Spine")]
    public void LengthMovesItsBonesAlongXAndTheDefaultPutsThemBack(string strField, string strDefault, params string[] strBones)
    {
        // Default plus 5 (23.9 gives 28.9) puts each bone at x = −0.05, which is −0.01 per unit;
        // typing the default again puts it back at the origin.
        Field(strField).text = (float.Parse(strDefault) + 5).ToString();

        foreach (string strBone in strBones)
        {
            AssertPosition(new Vector3(-0.05f, 0, 0), Bone(strBone).localPosition);
        }

        Field(strField).text = strDefault;

        foreach (string strBone in strBones)
        {
            AssertPosition(new Vector3(), Bone(strBone).localPosition);
        }
    }

    [Fact]
    public void ResetBringsModelAndFieldsBackToDefaults()
    {
        Slider("mSlider_Arm_P25_S").value = 40;
        Field("mTextThoraxRa").text = "60";
        Slider("mSliderArmUpper").value = 28.9f;

        Script<InputSize_Male>().OnButtonReset();

        Assert.Equal(36.5f, Shape("Body", 10));
        Assert.Equal("36.5", Field("MArm_P25_S").text);
        Assert.Equal(43f, Shape("Body", 44));
        Assert.Equal("98", Field("mTextThoraxRa").text);
        Assert.Equal("23.9", Field("mArmUpper").text);
        AssertPosition(new Vector3(), Bone("Bone_R_UpperArm1").localPosition);
    }
}
