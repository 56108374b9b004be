/*
 * Drives three face expression blend shapes on the SkinnedMeshRenderer of the same GameObject.
 * Each input is stored in a field and passed through unchanged as the weight.
 */
using UnityEngine;

public class BlendShapes_MaleFace : MonoBehaviour
{
    private SkinnedMeshRenderer skinnedMeshRenderer;
    private float fFace_Male_Smile;
    private float fFace_Male_Pain_Low;
    private float fFace_Male_Pain_High;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

    }

    void Awake()
    {
        skinnedMeshRenderer = GetComponent<SkinnedMeshRenderer>();
    }

    public void SetFaceSmile(float fValue)
    {
        fFace_Male_Smile = fValue;
        
        skinnedMeshRenderer.SetBlendShapeWeight(0, fValue);
    }

    public void SetFacePainLow(float fValue)
    {
        fFace_Male_Pain_Low = fValue;
        // Shape index 1 is skipped: smile uses 0, and the two pain levels use 2 and 3.
        skinnedMeshRenderer.SetBlendShapeWeight(2, fValue);
    }

    public void SetFacePainHigh(float fValue)
    {
        fFace_Male_Pain_High = fValue;
        skinnedMeshRenderer.SetBlendShapeWeight(3, fValue);
    }

}
