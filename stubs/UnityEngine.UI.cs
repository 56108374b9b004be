// Stand-in for UnityEngine.UI: the three controls that the scripts in src/ use. As in Unity, a new
// text or value raises the control's onValueChanged event, and the same one raises nothing; no
// range or clamping.
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class InputField : Behaviour
    {
        string mText = "";

        public UnityEvent<string> onValueChanged = new UnityEvent<string>();

        public string text
        {
            get { return mText; }
            set
            {
                if (mText == value)
                {
                    return;
                }
                mText = value;
                onValueChanged.Invoke(value);
            }
        }
    }

    public class Slider : Behaviour
    {
        float mValue;

        public UnityEvent<float> onValueChanged = new UnityEvent<float>();

        public float value
        {
            get { return mValue; }
            set
            {
                if (mValue == value)
                {
                    return;
                }
                mValue = value;
                onValueChanged.Invoke(value);
            }
        }
    }

    public class Text : Behaviour
    {
        public string text;
    }
}
