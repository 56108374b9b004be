/*
 * Reads commands from the console one line at a time and runs each against the scene that
 * Scene.Build sets up, until a quit command, the end of input or Application.quitRequested. Run
 * splits a line into a command word, a first argument and the rest of the line. Commands can set
 * controls, call a public method on a component by reflection, run frames, set mouse and axis
 * input, or print an object's state through Describe. A failing command is logged and the loop
 * reads the next line, so one bad line does not end a session.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start: builds the scene, then reads typed commands that stand in for the mouse and keyboard
/// (see README.md) until quit, the end of input or Application.Quit.
/// </summary>
public static class Program
{
    /// <summary>
    /// Parsing and printing use the invariant culture, so "0.5" reads and prints with a dot
    /// whatever the machine's locale is.
    /// </summary>
    static readonly CultureInfo INVARIANT = CultureInfo.InvariantCulture;

    [STAThread]
    public static void Main()
    {
        Scene.Build();
        string strLine;
        // The flag is checked before each read, so a command that calls Application.Quit ends the
        // loop as soon as it returns, without waiting for another line.
        while (!Application.quitRequested && (strLine = Console.ReadLine()) != null)
        {
            try
            {
                if (!Run(strLine.Trim()))
                {
                    break;
                }
            }
            catch (TargetInvocationException e)
            {
                // The "call" command goes through MethodInfo.Invoke, which wraps the called
                // method's exception, so the inner one is unwrapped to log its real type and
                // message.
                Scene.Log(e.InnerException);
            }
            catch (Exception e)
            {
                // Other failures land here and the loop goes on, for example a missing object
                // (ArgumentException from Find), a number that does not parse, or a missing
                // argument indexed past the end of strArgs.
                Scene.Log(e);
            }
        }
    }

    static bool Run(string strLine)
    {
        string[] strWords = strLine.Split(new[] { ' ' }, 2);
        string strRest = strWords.Length > 1 ? strWords[1] : "";
        string[] strArgs = strRest.Split(new[] { ' ' }, 2);
        switch (strWords[0])
        {
            case "set":
                GameObject control = Find(strArgs[0]);
                InputField inputField = control.GetComponent<InputField>();
                // A missing value becomes "", which empties an InputField but makes float.Parse
                // throw for a slider.
                string strValue = strArgs.Length > 1 ? strArgs[1] : "";
                if (inputField != null)
                {
                    inputField.text = strValue;
                }
                else
                {
                    // An object with neither control gets null from GetComponent, so this line
                    // throws and Main logs the error.
                    control.GetComponent<Slider>().value = float.Parse(strValue, INVARIANT);
                }
                break;
            case "call":
                // "InputSize_Male.OnButtonReset" gives the type name and the method name. A target
                // with no dot throws when strTarget[1] is read.
                string[] strTarget = strArgs[0].Split('.');
                // Matches on the simple type name and takes the first match in the order the
                // components were added.
                MonoBehaviour behaviour = UnityEngine.Object.FindObjectsOfType<MonoBehaviour>().FirstOrDefault(b => b.GetType().Name == strTarget[0]);
                if (behaviour == null)
                {
                    throw new ArgumentException("no component " + strTarget[0]);
                }
                // The method is looked up by name among public methods only. It gets the rest of
                // the line as its one string argument, or no arguments when nothing follows the
                // target.
                object result = behaviour.GetType().GetMethod(strTarget[1]).Invoke(behaviour, strArgs.Length > 1 ? new object[] { strArgs[1] } : null);
                if (result != null)
                {
                    // A sequence of strings prints comma-joined. Any other result prints through
                    // its ToString; a string is not an IEnumerable<string>, so it prints as is.
                    Console.WriteLine(result is IEnumerable<string> strList ? string.Join(",", strList) : result);
                }
                break;
            case "frame":
                // "frame" alone runs one frame; "frame 10" runs ten.
                Scene.Frame(strRest.Length > 0 ? int.Parse(strRest) : 1);
                break;
            case "mouse":
                string[] strPoint = strRest.Split(' ');
                // "mouse 0 960 540" places the pointer at (960, 540) before pressing button 0, so
                // the next frame sees both the position and the press together.
                Input.mousePosition = new Vector3(float.Parse(strPoint[1], INVARIANT), float.Parse(strPoint[2], INVARIANT), 0);
                Input.PressMouseButton(int.Parse(strPoint[0]));
                break;
            case "release":
                Input.ReleaseMouseButtons();
                break;
            case "axis":
                // The value is the last word, so the axis name before it may contain spaces. With
                // no space at all, nLast is -1 and Substring throws.
                int nLast = strRest.LastIndexOf(' ');
                Input.SetAxis(strRest.Substring(0, nLast), float.Parse(strRest.Substring(nLast + 1), INVARIANT));
                break;
            case "show":
                Console.WriteLine(Describe(Find(strRest)));
                break;
            case "quit":
                return false;
            // Lines that were blank or held only whitespace are empty after Trim, so they do
            // nothing.
            case "":
                break;
            default:
                Console.WriteLine("unknown command: " + strWords[0]);
                break;
        }
        return true;
    }

    static GameObject Find(string strName)
    {
        GameObject gameObject = GameObject.Find(strName);
        if (gameObject == null)
        {
            throw new ArgumentException("no object named " + strName);
        }
        return gameObject;
    }

    static string Describe(GameObject gameObject)
    {
        // Builds one line: the name, position, rotation as Euler degrees, then the state of each
        // component the object has, for example "Body position=(0.00, 0.00, 0.00) rotation=...
        // shapes=0=36.50,1=...".
        StringBuilder sb = new StringBuilder(gameObject.name);
        sb.Append(" position=").Append(Format(gameObject.transform.position));
        sb.Append(" rotation=").Append(Format(gameObject.transform.eulerAngles));
        SkinnedMeshRenderer renderer = gameObject.GetComponent<SkinnedMeshRenderer>();
        if (renderer != null)
        {
            sb.Append(" shapes=");
            for (int i = 0; i < renderer.blendShapeCount; i++)
            {
                // The comma goes before every entry but the first, giving "0=36.50,1=36.50".
                sb.Append(string.Format(INVARIANT, "{0}{1}={2:F2}", i > 0 ? "," : "", i, renderer.GetBlendShapeWeight(i)));
            }
        }
        InputField field = gameObject.GetComponent<InputField>();
        if (field != null)
        {
            sb.Append(" text=\"").Append(field.text).Append('"');
        }
        Slider slider = gameObject.GetComponent<Slider>();
        if (slider != null)
        {
            sb.Append(" value=").Append(slider.value.ToString("F2", INVARIANT));
        }
        Text text = gameObject.GetComponent<Text>();
        if (text != null)
        {
            // An object with both an InputField and a Text would show two text= entries.
            sb.Append(" text=\"").Append(text.text).Append("\" shown=").Append(text.enabled);
        }
        Animation animation = gameObject.GetComponent<Animation>();
        if (animation != null)
        {
            sb.Append(" playing=[").Append(string.Join(",", animation.playing)).Append(']');
        }
        return sb.ToString();
    }

    static string Format(Vector3 v)
    {
        return string.Format(INVARIANT, "({0:F2}, {1:F2}, {2:F2})", v.x, v.y, v.z);
    }
}
