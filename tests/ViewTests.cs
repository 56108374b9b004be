/*
 * Tests camera and view behaviour by setting mouse buttons, axes and position on Input, stepping
 * frames, and then checking transforms. Right drag orbits round Bip001 and turns Body, the wheel
 * moves the camera forward, left drag pans, and Turntable spins. Further tests cover the toast
 * text, the stopped walk clip, both exit buttons, and Program.Main's typed command loop with the
 * console redirected.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class ViewTests : SceneTest
{
    static Transform Camera()
    {
        return Bone("Main Camera");
    }

    [Fact]
    public void RightDragOrbitsTheCameraRoundBip001AndTurnsTheBody()
    {
        Vector3 vPivot = Bone("Bip001").position;
        float fDistance = Vector3.Distance(Camera().position, vPivot);
        Input.PressMouseButton(1);
        Input.SetAxis("Mouse X", 2);

        Scene.Frame(1);

        // The orbit keeps the distance to the pivot to four decimals while moving x away from
        // zero.
        Assert.Equal(fDistance, Vector3.Distance(Camera().position, vPivot), 4);
        Assert.NotEqual(0f, Camera().position.x);
        // LookAt keeps the camera aimed at the pivot.
        AssertPosition(vPivot, Camera().position + Camera().localRotation * Vector3.forward * fDistance);
        // Mouse X of 2, times 3, turns Body by -6 degrees, which eulerAngles reports as 354
        // because it is in [0, 360).
        Assert.Equal(360f - 2 * 3, Bone("Body").eulerAngles.y, 3);
    }

    [Fact]
    public void WheelMovesTheCameraAlongItsForward()
    {
        Vector3 vStart = Camera().position;
        Input.SetAxis("Mouse ScrollWheel", 0.6f);

        Scene.Frame(1);

        // A wheel axis of 0.6 is expected to move the camera exactly one unit forward.
        AssertPosition(vStart + Camera().localRotation * Vector3.forward * 1f, Camera().position);
    }

    [Fact]
    public void LeftDragPansFromThePressPoint()
    {
        Vector3 vStart = Camera().position;
        // The first frame with the button down records the press point, and the pan is measured
        // from it.
        Input.mousePosition = new Vector3(100, 100, 0);
        Input.PressMouseButton(0);
        Scene.Frame(1);
        Input.mousePosition = new Vector3(100 + 1920 * 0.6f, 100, 0);

        Scene.Frame(1);

        // Moving 0.6 of 1920 pixels to the right is expected to move the camera +0.1 on x.
        AssertPosition(vStart + new Vector3(0.1f, 0, 0), Camera().position);
    }

    [Fact]
    public void RotateTurnsHundredDegreesASecond()
    {
        // 60 frames are expected to give 100 degrees, which means one second at 100 degrees a
        // second.
        Scene.Frame(60);

        Assert.Equal(100f, Bone("Turntable").eulerAngles.y, 2);
    }

    [Fact]
    public void ToastIsHiddenAtStartAndShowsTheGivenText()
    {
        UnityEngine.UI.Text text = GameObject.Find("ToastMsg").GetComponent<UnityEngine.UI.Text>();
        Assert.False(text.enabled);

        Script<TextboxMsg>().SetToastMsg("Loaded");

        Assert.True(text.enabled);
        Assert.Equal("Loaded", text.text);

        Script<TextboxMsg>().SetDisableMsg();

        Assert.False(text.enabled);
    }

    [Fact]
    public void WalkClipIsStoppedAtStart()
    {
        Assert.Empty(GameObject.Find("obj_ch_m_taro0_5parts_pivot0").GetComponent<Animation>().playing);
    }

    [Fact]
    public void BothExitButtonsAskToQuit()
    {
        Script<ButtonExit>().OnButtonExit();
        Assert.True(Application.quitRequested);

        // The flag is cleared so that the second assert checks InputSize_Male's button on its own.
        Application.quitRequested = false;
        Script<InputSize_Male>().OnButtonExit();
        Assert.True(Application.quitRequested);
    }

    /// <summary>
    /// The start's typed commands: an exception is written and the program goes on, and the exit
    /// button ends it.
    /// </summary>
    [Fact]
    public void StartRunsTypedCommandsUntilExit()
    {
        StringWriter output = new StringWriter();
        // The real console streams are saved and then restored in finally, even if Main throws, so
        // later tests are not left reading from the script.
        TextReader input = Console.In;
        TextWriter console = Console.Out;
        // The call hits empty fields and throws FormatException, and the loop goes on; the slider
        // set shows its text on MArm_P25_S; 6 frames turn Turntable 10 degrees (100 × 6/60); after
        // exit, "show Body" must not run.
        Console.SetIn(new StringReader("call RotateLeftLeg.OnButtonLeftPelvisSet\nset mSlider_Arm_P25_S 40\nshow MArm_P25_S\nframe 6\nshow Turntable\n" +
            "call ButtonExit.OnButtonExit\nshow Body\n"));
        Console.SetOut(output);
        try
        {
            Program.Main();
        }
        finally
        {
            Console.SetIn(input);
            Console.SetOut(console);
        }

        string strOutput = output.ToString();
        Assert.Contains("FormatException: ", strOutput);
        Assert.Contains("MArm_P25_S position=(0.00, 0.00, 0.00) rotation=(0.00, 0.00, 0.00) text=\"40\"", strOutput);
        Assert.Contains("Turntable position=(0.00, 0.00, 0.00) rotation=(0.00, 10.00, 0.00)", strOutput);
        // No "Body" in the output shows that the command after exit was never read.
        Assert.DoesNotContain("Body", strOutput);
    }
}
