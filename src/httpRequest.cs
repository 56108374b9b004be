using UnityEngine;
using System.Net.Http;
using System.Net.Http.Headers;

/// <summary>
/// Placeholder component with no behaviour; attaching it has no effect.
/// </summary>
public class httpRequest : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }
}
