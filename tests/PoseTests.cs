/*
 * Tests the face and pose controls through their sliders and input fields. Each face slider and
 * field pair drives one blend shape on Face and mirrors its value to the other control. Right-limb
 * controls turn a bone about Z from its rest rotation. RotateLeftLeg's set and reset buttons are
 * called by reflection, so one theory covers both pelvis and knee; set composes the X, Y and Z
 * field angles onto the start rotation.
 */
using System;
using UnityEngine;
using Xunit;

public class PoseTests : SceneTest
{
    [Fact]
    public void FaceSlidersAndFieldsSetTheirOwnShapes()
    {
        Assert.Equal("0", Field("mFaceMale_Smile").text);
        Assert.Equal(0f, Shape("Face", 0));

        // Smile drives shape 0, PainLow shape 2 and PainHigh shape 3; shape 1 must stay 0, which
        // shows that no control writes to a neighbouring shape.
        Slider("mSlider_Smile").value = 30;
        Field("mFaceMale_PainLow").text = "20";
        Slider("mSlider_PainHigh").value = 10;

        Assert.Equal(30f, Shape("Face", 0));
        Assert.Equal("30", Field("mFaceMale_Smile").text);
        Assert.Equal(0f, Shape("Face", 1));
        Assert.Equal(20f, Shape("Face", 2));
        Assert.Equal(20f, Slider("mSlider_PainLow").value);
        Assert.Equal(10f, Shape("Face", 3));
        Assert.Equal("10", Field("mFaceMale_PainHigh").text);

        // Empty text does not reset the shape to zero: the slider and the shape keep 30.
        Field("mFaceMale_Smile").text = "";

        Assert.Equal(30f, Slider("mSlider_Smile").value);
        Assert.Equal(30f, Shape("Face", 0));
    }

    [Fact]
    public void JointAngleTurnsTheRestPoseAboutZ()
    {
        Quaternion qArmRest = Bone("Bone_R Forearm0").localRotation;
        Quaternion qCalfRest = Bone("Bone_R Calf0").localRotation;

        // Setting 30 and then 50 expects 50 degrees from rest, not 80, so the angle is absolute
        // and does not add up.
        Slider("mSlider_RightArm").value = 30;
        Slider("mSlider_RightArm").value = 50;
        Field("mTextRightCalf").text = "40";

        AssertRotation(Quaternion.AngleAxis(50, new Vector3(0, 0, 1)) * qArmRest, Bone("Bone_R Forearm0").localRotation);
        Assert.Equal("50", Field("mTextRightArm").text);
        AssertRotation(Quaternion.AngleAxis(40, new Vector3(0, 0, 1)) * qCalfRest, Bone("Bone_R Calf0").localRotation);
        Assert.Equal(40f, Slider("mSlider_RightCalf").value);

        // Empty text leaves the slider and the bone at 50.
        Field("mTextRightArm").text = "";

        Assert.Equal(50f, Slider("mSlider_RightArm").value);
        AssertRotation(Quaternion.AngleAxis(50, new Vector3(0, 0, 1)) * qArmRest, Bone("Bone_R Forearm0").localRotation);
    }

    [Theory]
    [InlineData("Pelvis", "mixamorig1_LeftUpLeg")]
    [InlineData("Knee", "mixamorig1_LeftLeg")]
    public void LeftLegTurnsFromItsStartPoseAndResetThenSetKeepsIt(string strJoint, string strBone)
    {
        RotateLeftLeg leftLeg = Script<RotateLeftLeg>();
        Quaternion qRest = Bone(strBone).localRotation;
        // Field names are built as mTextLeft + joint + axis, the same pattern as the OnButtonLeft
        // + joint + Set/Reset method names.
        Field("mTextLeft" + strJoint + "X").text = "10";
        Field("mTextLeft" + strJoint + "Y").text = "20";
        Field("mTextLeft" + strJoint + "Z").text = "30";

        typeof(RotateLeftLeg).GetMethod("OnButtonLeft" + strJoint + "Set").Invoke(leftLeg, null);

        // The order is X, then Y, then Z, multiplied in front of the rest rotation; quaternion
        // products are not commutative, so the order is part of what is tested.
        AssertRotation(Quaternion.AngleAxis(10, new Vector3(1, 0, 0)) * Quaternion.AngleAxis(20, new Vector3(0, 1, 0)) *
            Quaternion.AngleAxis(30, new Vector3(0, 0, 1)) * qRest, Bone(strBone).localRotation);

        typeof(RotateLeftLeg).GetMethod("OnButtonLeft" + strJoint + "Reset").Invoke(leftLeg, null);

        AssertRotation(qRest, Bone(strBone).localRotation);
        // Reset writes "0.00", with two decimals, into each field.
        Assert.Equal("0.00", Field("mTextLeft" + strJoint + "X").text);
        Assert.Equal("0.00", Field("mTextLeft" + strJoint + "Y").text);
        Assert.Equal("0.00", Field("mTextLeft" + strJoint + "Z").text);

        // Set reads the zeroed fields, and zero angles keep the start pose.
        typeof(RotateLeftLeg).GetMethod("OnButtonLeft" + strJoint + "Set").Invoke(leftLeg, null);

        AssertRotation(qRest, Bone(strBone).localRotation);
    }

    [Fact]
    public void LeftLegSetWithAnEmptyFieldThrowsAndLeavesTheBone()
    {
        Quaternion qRest = Bone("mixamorig1_LeftUpLeg").localRotation;

        // The fields start empty, so parsing throws FormatException; the check after it shows the
        // bone did not move.
        Assert.Throws<FormatException>(() => Script<RotateLeftLeg>().OnButtonLeftPelvisSet());

        AssertRotation(qRest, Bone("mixamorig1_LeftUpLeg").localRotation);
    }
}
