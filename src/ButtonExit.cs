/*
 * Quits the running player; Application.Quit is ignored inside the Unity editor.
 */
using UnityEngine;

public class ButtonExit : MonoBehaviour
{
    public void OnButtonExit()
    {
        Application.Quit();
    }
}
