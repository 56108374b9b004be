/*
 * Base class that gives each test a new scene under invariant culture, plus helpers that find
 * scene objects by name and read their components. AssertRotation compares quaternions up to sign,
 * AssertPosition compares positions within 1e-4, and WriteFile saves text to a new temp file and
 * returns its path for the loaders.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in's scene is static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a new scene, built by the start's own call.
/// </summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        // The culture is reset on every construction because a test changes it to de-DE on the
        // shared thread.
        Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        Scene.Build();
    }

    protected static InputField Field(string strName)
    {
        return GameObject.Find(strName).GetComponent<InputField>();
    }

    protected static Slider Slider(string strName)
    {
        return GameObject.Find(strName).GetComponent<Slider>();
    }

    protected static Transform Bone(string strName)
    {
        return GameObject.Find(strName).transform;
    }

    protected static float Shape(string strObject, int index)
    {
        return GameObject.Find(strObject).GetComponent<SkinnedMeshRenderer>().GetBlendShapeWeight(index);
    }

    protected static T Script<T>() where T : UnityEngine.Object
    {
        return UnityEngine.Object.FindObjectOfType<T>();
    }

    /// <summary>
    /// q and -q are the same rotation.
    /// </summary>
    protected static void AssertRotation(Quaternion expected, Quaternion actual)
    {
        // For unit quaternions the dot product is the cosine of half the angle between them, so
        // |dot| > 0.99999 allows about 0.5 degrees, and taking the absolute value accepts q and -q
        // as equal.
        float fDot = expected.x * actual.x + expected.y * actual.y + expected.z * actual.z + expected.w * actual.w;
        Assert.True(Math.Abs(fDot) > 0.99999f, "expected " + expected + ", got " + actual);
    }

    protected static void AssertPosition(Vector3 expected, Vector3 actual)
    {
        Assert.True(Vector3.Distance(expected, actual) < 1e-4f, string.Format("expected ({0}, {1}, {2}), got ({3}, {4}, {5})", expected.x, expected.y, expected.z, actual.x, actual.y, actual.z));
    }

    protected static string WriteFile(string strText)
    {
        // GetTempFileName creates a new, uniquely named empty file, which WriteAllText then
        // overwrites.
        string strPath = Path.GetTempFileName();
        File.WriteAllText(strPath, strText);
        return strPath;
    }
}
