/*
 * Tests loading motion from a CSV and playing it on the skeleton. A CSV is written to a temp file
 * and its path is typed into the mInputURL field before FileLodingBrowser.LoadURL is called.
 * RotateLeftArm's set button then plays one row per frame onto the bones listed in JOINTS, and its
 * reset button restores the start pose. MotionCsv writes the same numbers that Angles computes, so
 * each frame's expected rotation can be rebuilt from the row and joint indices. SceneTest builds a
 * new scene under invariant culture before each test.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using UnityEngine;
using Xunit;

public class MotionTests : SceneTest
{
    /// <summary>
    /// Each CSV joint column prefix and the object that RotateLeftArm turns with it.
    /// </summary>
    static readonly string[,] JOINTS =
    {
        { "Rshoulder", "Bone_R_UpperArm0" }, { "Relbow", "Bone_R Forearm0" }, { "Rhip", "Bone_R Thigh0" },
        { "Rknee", "Bone_R Calf0" }, { "Rankle", "Bone_R Foot" }, { "Rtoes", "Bone_R Toe0" },
        { "Lshoulder", "Bone_L_UpperArm0" }, { "Lelbow", "Bone_L Forearm0" }, { "Lhip", "Bone_L Thigh0" },
        { "Lknee", "Bone_L Calf0" }, { "Lankle", "Bone_L Foot" }, { "Ltoes", "Bone_L Toe0" },
        { "LelbowWea", "Point_L_UpperArm0" }, { "Rpelviswea", "Point_lowwer_LegUpper0_R0" },
        { "Rkneewea", "Point_lowwer_LegKnee1_R0" }, { "Lpelviswea", "Point_lowwer_LegUpper0_L0" },
        { "Lkneewea", "Point_lowwer_LegKnee1_L0" },
    };

    /// <summary>
    /// Row r turns joint j by (10 (r + 1) + j, j, 5 r) degrees.
    /// </summary>
    static Quaternion Angles(int nRow, int nJoint)
    {
        // Example: row 1, joint 2 gives Euler(22, 2, 5).
        return Quaternion.Euler(10 * (nRow + 1) + nJoint, nJoint, 5 * nRow);
    }

    /// <summary>
    /// Writes a header of _x, _y and _z columns for each of the 17 joints (51 columns), then nRows
    /// rows, with every line ending in a newline; with nRows 0 only the header is written.
    /// </summary>
    static string MotionCsv(int nRows)
    {
        List<string> strHeader = new List<string>();
        List<string> strLines = new List<string>();
        for (int j = 0; j < JOINTS.GetLength(0); j++)
        {
            strHeader.AddRange(new[] { JOINTS[j, 0] + "_x", JOINTS[j, 0] + "_y", JOINTS[j, 0] + "_z" });
        }
        strLines.Add(string.Join(",", strHeader));
        for (int r = 0; r < nRows; r++)
        {
            // For r = 1 and j = 0 the triple is "20,0,5", which is Angles(1, 0) as x, y and z.
            strLines.Add(string.Join(",", Enumerable.Range(0, JOINTS.GetLength(0)).Select(j => (10 * (r + 1) + j) + "," + j + "," + 5 * r)));
        }
        return string.Join("\n", strLines) + "\n";
    }

    /// <summary>
    /// Loads through the UI path: the field must hold the path before LoadURL is called.
    /// </summary>
    static void Load(string strText)
    {
        Field("mInputURL").text = WriteFile(strText);
        Script<FileLodingBrowser>().LoadURL();
    }

    [Fact]
    public void ReaderReadsRowsByColumnWithCrLfAndSkipsEmptyLines()
    {
        // The text has CRLF line ends and a blank line in the middle; two rows are expected, keyed
        // by header name, with values kept as strings.
        List<Dictionary<string, object>> rows = CSVReader.Read(WriteFile("a,b\r\n1,2\r\n\r\n3,4\r\n"));

        Assert.Equal(2, rows.Count);
        Assert.Equal("1", rows[0]["a"]);
        Assert.Equal("4", rows[1]["b"]);
    }

    [Fact]
    public void LoadGivesEachColumnByRow()
    {
        Load("Rshoulder_x,Rshoulder_y\n1.5,2\n3,4\n");
        FileLodingBrowser browser = Script<FileLodingBrowser>();

        Assert.Equal(2, browser.GetDataCount());
        Assert.Equal(new[] { "1.5", "3" }, browser.GetJointData("Rshoulder_x"));
        Assert.Equal(new[] { "2", "4" }, browser.GetJointData("Rshoulder_y"));
        // A column not in the header throws KeyNotFoundException instead of returning null.
        Assert.Throws<KeyNotFoundException>(() => browser.GetJointData("Lknee_x"));

        // A header-only file makes the count zero and a known column return null, so a new load
        // replaces the old data.
        Load("Rshoulder_x\n");

        Assert.Equal(0, browser.GetDataCount());
        Assert.Null(browser.GetJointData("Rshoulder_x"));
    }

    [Fact]
    public void PlayPutsEveryJointAtTheNextRowEachFrameAndWraps()
    {
        Load(MotionCsv(3));
        Script<RotateLeftArm>().OnButtonLeftShoulderSet();

        // Frame n shows row n % 3, so the fourth frame expects row 0 again, which checks that
        // playback wraps.
        for (int nFrame = 0; nFrame < 4; nFrame++)
        {
            Scene.Frame(1);
            for (int j = 0; j < JOINTS.GetLength(0); j++)
            {
                AssertRotation(Angles(nFrame % 3, j), Bone(JOINTS[j, 1]).localRotation);
            }
        }
    }

    [Fact]
    public void PlayReadsADecimalPointUnderACommaCulture()
    {
        // One row of 51 "12.5" values follows the header; the culture is switched to de-DE after
        // loading and before play, so parsing during play must still read '.' as the decimal
        // point.
        Load(MotionCsv(0) + string.Join(",", Enumerable.Repeat("12.5", JOINTS.GetLength(0) * 3)) + "\n");
        Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
        Script<RotateLeftArm>().OnButtonLeftShoulderSet();

        Scene.Frame(1);

        // Bone_L Toe0 is the Ltoes joint, and all three of its angles are 12.5.
        AssertRotation(Quaternion.Euler(12.5f, 12.5f, 12.5f), Bone("Bone_L Toe0").localRotation);
    }

    [Fact]
    public void ResetRestoresTheStartPoseAndStops()
    {
        // The rest rotation is read before anything loads, because playback overwrites
        // localRotation.
        Quaternion qElbowRest = Bone("Bone_R Forearm0").localRotation;
        Load(MotionCsv(2));
        Script<RotateLeftArm>().OnButtonLeftShoulderSet();
        Scene.Frame(1);

        Script<RotateLeftArm>().OnButtonLeftShoulderReset();
        // Running two frames after reset checks that playback does not resume.
        Scene.Frame(2);

        AssertRotation(qElbowRest, Bone("Bone_R Forearm0").localRotation);
        AssertRotation(Quaternion.identity, Bone("Bone_L Toe0").localRotation);
    }

    [Fact]
    public void PlayWithNothingLoadedChangesNothing()
    {
        // Reset first so that nothing is playing, then load a header with zero rows.
        Script<RotateLeftArm>().OnButtonLeftShoulderReset();
        Load("Rshoulder_x,Rshoulder_y,Rshoulder_z\n");

        Script<RotateLeftArm>().OnButtonLeftShoulderSet();
        Scene.Frame(2);

        // With no rows, play leaves the bone at identity.
        AssertRotation(Quaternion.identity, Bone("Bone_R_UpperArm0").localRotation);
    }
}
