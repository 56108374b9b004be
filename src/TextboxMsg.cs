using UnityEngine;
using UnityEngine.UI;

public class TextboxMsg : MonoBehaviour
{
    private GameObject textBox;

    void Awake()
    {
        // Find only sees active objects, so ToastMsg must be active when Awake runs.
        textBox = GameObject.Find("ToastMsg");

    }

    // Start is called before the first frame update
    void Start()
    {
        // The message starts hidden until SetToastMsg shows it.
        textBox.GetComponent<Text>().enabled = false;
        textBox.GetComponent<Text>().text = "Loding.....";
    }

    public void SetToastMsg(string strMsg)
    {
        textBox.GetComponent<Text>().enabled = true;
        textBox.GetComponent<Text>().text = strMsg;
    }

    public void SetDisableMsg()
    {
        textBox.GetComponent<Text>().enabled = false;
    }
    // Update is called once per frame
    void Update()
    {

    }
}
