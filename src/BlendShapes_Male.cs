/*
 * Sets blend shape weights on the SkinnedMeshRenderer of the same GameObject to reshape the arms,
 * legs and trunk of a body mesh. Most arm and leg setters write the same value to two shape
 * indices eleven apart: the arms use 0 to 21 and the legs use 22 to 43. The thorax, stomach and
 * waist setters subtract a fixed offset and write to indices 44 to 46. Setters record their raw
 * input in a field. The renderer is cached in Awake, so calling a setter before Awake has run
 * dereferences null.
 */
using UnityEngine;

public class BlendShapes_Male : MonoBehaviour
{
    /// <summary>
    /// Cached by Awake; the indices written below reach 46, so the mesh is expected to have at
    /// least 47 blend shapes.
    /// </summary>
    private SkinnedMeshRenderer skinnedMeshRenderer;

    // ----------Arm----------
    private float fArm_M05_S = 0f; 
    private float fArm_M10_S = 0f;
    private float fArm_M15_S = 0f;
    private float fArm_M20_S = 0f;
    private float fArm_M25_S = 0f;
    private float fArm_M30_S = 0f;

    private float fArm_C0_S = 0f;

    private float fArm_P05_S = 0f;
    private float fArm_P10_S = 0f;
    private float fArm_P15_S = 0f;
    private float fArm_P20_S = 0f;
    private float fArm_P25_S = 0f;
    private float fArm_P30_S = 0f;

    private float fArm_M05_E = 0f;
    private float fArm_M10_E = 0f;
    private float fArm_M15_E = 0f;
    private float fArm_M20_E = 0f;
    private float fArm_M25_E = 0f;
    private float fArm_M30_E = 0f;

    private float fArm_C0_E = 0f;

    private float fArm_P05_E = 0f;
    private float fArm_P10_E = 0f;
    private float fArm_P15_E = 0f;
    private float fArm_P20_E = 0f;
    private float fArm_P25_E = 0f;
    private float fArm_P30_E = 0f;

    // ----------Leg----------
    private float fLeg_M05_S = 0f;
    private float fLeg_M10_S = 0f;
    private float fLeg_M15_S = 0f;
    private float fLeg_M20_S = 0f;
    private float fLeg_M25_S = 0f;
    private float fLeg_M30_S = 0f;

    private float fLeg_C0_S = 0f;

    private float fLeg_P05_S = 0f;
    private float fLeg_P10_S = 0f;
    private float fLeg_P15_S = 0f;
    private float fLeg_P20_S = 0f;
    private float fLeg_P25_S = 0f;
    private float fLeg_P30_S = 0f;

    private float fLeg_M05_E = 0f;
    private float fLeg_M10_E = 0f;
    private float fLeg_M15_E = 0f;
    private float fLeg_M20_E = 0f;
    private float fLeg_M25_E = 0f;
    private float fLeg_M30_E = 0f;

    private float fLeg_C0_E = 0f;

    private float fLeg_P05_E = 0f;
    private float fLeg_P10_E = 0f;
    private float fLeg_P15_E = 0f;
    private float fLeg_P20_E = 0f;
    private float fLeg_P25_E = 0f;
    private float fLeg_P30_E = 0f;

    // ----------Body----------
    private float mfThorax_S = 0f;
    private float mfThorax_E = 0f;

    private float mfStomach_S = 0f;
    private float mfStomach_E = 0f;

    private float mfWaist_S = 0f;
    private float mfWaist_E = 0f;

    /// <summary>
    /// Awake runs before any Start in the loaded scene, so other components can call the setters
    /// from their own Start.
    /// </summary>
    void Awake()
    {
        skinnedMeshRenderer = GetComponent<SkinnedMeshRenderer>();
    }

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void SetArm_P30_S(float fValue)
    {


    }

    /// <summary>
    /// Arm shapes pair index i with i + 11; going from P25 down to M25 the first index falls from
    /// 10 to 0, so P25 writes 10 and 21.
    /// </summary>
    public void SetArm_P25_S(float fValue)
    {
        fArm_P25_S = fValue;
        skinnedMeshRenderer.SetBlendShapeWeight(10, fValue);
        skinnedMeshRenderer.SetBlendShapeWeight(21, fValue);
    }

    public void SetArm_P20_S(float fValue)
    {
        fArm_P20_S = fValue;
        skinnedMeshRenderer.SetBlendShapeWeight(9, fValue);
        skinnedMeshRenderer.SetBlendShapeWeight(20, fValue);
    }

    public void SetArm_P15_S(float fValue)
    {
        fArm_P15_S = fValue;
        skinnedMeshRenderer.SetBlendShapeWeight(8, fValue);
        skinnedMeshRenderer.SetBlendShapeWeight(19, fValue);
    }

    public void SetArm_P10_S(float fValue)
    {
        fArm_P10_S = fValue;
        skinnedMeshRenderer.SetBlendShapeWeight(7, fValue);
        skinnedMeshRenderer.SetBlendShapeWeight(18, fValue);
    }

    public void SetArm_P05_S(float fValue)
    {
        fArm_P05_S = fValue;
        skinnedMeshRenderer.SetBlendShapeWeight(6, fValue);
        skinnedMeshRenderer.SetBlendShapeWeight(17, fValue);
    }

    /// <summary>
    /// The centre arm step sits in the middle of that run, at indices 5 and 16.
    /// </summary>
    public void SetArm_C_S(float fValue)
    {
        fArm_C0_S = fValue;
        skinnedMeshRenderer.SetBlendShapeWeight(5, fValue);
        skinnedMeshRenderer.SetBlendShapeWeight(16, fValue);
    }

    /// <summary>
    /// This is the only arm setter whose two shapes differ: the second gets the value plus 3, so an
    /// input of 20 puts 20 on index 4 and 23 on index 15.
    /// </summary>
    public void SetArm_M05_S(float fValue)
    {
        fArm_M05_S = fValue;
        skinnedMeshRenderer.SetBlendShapeWeight(4, fValue);
        skinnedMeshRenderer.SetBlendShapeWeight(15, fValue+3.0f);
    }

    public void SetArm_M10_S(float fValue)
    {
        fArm_M10_S = fValue;
        skinnedMeshRenderer.SetBlendShapeWeight(3, fValue);
        skinnedMeshRenderer.SetBlendShapeWeight(14, fValue);
    }

    public void SetArm_M15_S(float fValue)
    {
        fArm_M15_S = fValue;
        skinnedMeshRenderer.SetBlendShapeWeight(2, fValue);
        skinnedMeshRenderer.SetBlendShapeWeight(13, fValue);
    }

    public void SetArm_M20_S(float fValue)
    {
        fArm_M20_S = fValue;
        skinnedMeshRenderer.SetBlendShapeWeight(1, fValue);
        skinnedMeshRenderer.SetBlendShapeWeight(12, fValue);
    }

    /// <summary>
    /// M25 holds the lowest arm pair, indices 0 and 11.
    /// </summary>
    public void SetArm_M25_S(float fValue)
    {
        fArm_M25_S = fValue;
        skinnedMeshRenderer.SetBlendShapeWeight(0, fValue);
        skinnedMeshRenderer.SetBlendShapeWeight(11, fValue);
    }

    public void SetArm_M30_S(float fValue)
    {

    }

    // --------Leg--------
    public void SetLeg_P30_S(float fValue)
    {

    }

    /// <summary>
    /// Leg shapes also pair index i with i + 11, but in the opposite order to the arms: P25 starts
    /// at 22 and 33, and the index rises toward M25.
    /// </summary>
    public void SetLeg_P25_S(float fValue)
    {
        fLeg_P25_S = fValue;
        skinnedMeshRenderer.SetBlendShapeWeight(22, fValue);
        skinnedMeshRenderer.SetBlendShapeWeight(33, fValue);
    }

    public void SetLeg_P20_S(float fValue)
    {
        fLeg_P20_S = fValue;
        skinnedMeshRenderer.SetBlendShapeWeight(23, fValue);
        skinnedMeshRenderer.SetBlendShapeWeight(34, fValue);
    }

    public void SetLeg_P15_S(float fValue)
    {
        fLeg_P15_S = fValue;
        skinnedMeshRenderer.SetBlendShapeWeight(24, fValue);
        skinnedMeshRenderer.SetBlendShapeWeight(35, fValue);
    }

    public void SetLeg_P10_S(float fValue)
    {
        fLeg_P10_S = fValue;
        skinnedMeshRenderer.SetBlendShapeWeight(25, fValue);
        skinnedMeshRenderer.SetBlendShapeWeight(36, fValue);
    }

    public void SetLeg_P05_S(float fValue)
    {
        fLeg_P05_S = fValue;
        skinnedMeshRenderer.SetBlendShapeWeight(26, fValue);
        skinnedMeshRenderer.SetBlendShapeWeight(37, fValue);
    }

    /// <summary>
    /// The centre leg step uses indices 27 and 38.
    /// </summary>
    public void SetLeg_C0_S(float fValue)
    {
        fLeg_C0_S = fValue;
        skinnedMeshRenderer.SetBlendShapeWeight(27, fValue);
        skinnedMeshRenderer.SetBlendShapeWeight(38, fValue);
    }

    /// <summary>
    /// Unlike SetArm_M05_S, both leg shapes here get the plain value.
    /// </summary>
    public void SetLeg_M05_S(float fValue)
    {
        fLeg_M05_S = fValue;
        skinnedMeshRenderer.SetBlendShapeWeight(28, fValue);
        skinnedMeshRenderer.SetBlendShapeWeight(39, fValue);
    }

    public void SetLeg_M10_S(float fValue)
    {
        fLeg_M10_S = fValue;
        skinnedMeshRenderer.SetBlendShapeWeight(29, fValue);
        skinnedMeshRenderer.SetBlendShapeWeight(40, fValue);
    }

    public void SetLeg_M15_S(float fValue)
    {
        fLeg_M15_S = fValue;
        skinnedMeshRenderer.SetBlendShapeWeight(30, fValue);
        skinnedMeshRenderer.SetBlendShapeWeight(41, fValue);
    }

    public void SetLeg_M20_S(float fValue)
    {
        fLeg_M20_S = fValue;
        skinnedMeshRenderer.SetBlendShapeWeight(31, fValue);
        skinnedMeshRenderer.SetBlendShapeWeight(42, fValue);
    }

    /// <summary>
    /// The highest leg pair, 32 and 43, sits just below the trunk shapes at 44 to 46.
    /// </summary>
    public void SetLeg_M25_S(float fValue)
    {
        fLeg_M25_S = fValue;
        skinnedMeshRenderer.SetBlendShapeWeight(32, fValue);
        skinnedMeshRenderer.SetBlendShapeWeight(43, fValue);
    }

    public void SetLeg_M30_S(float fValue)
    {

    }

    /// <summary>
    /// The field keeps the raw input, but the weight is the input minus 55, so 60 gives a weight of
    /// 5 and exactly 55 gives zero.
    /// </summary>
    public void SetThorax_Diameter(float fValue)
    {
        mfThorax_S = fValue;
        skinnedMeshRenderer.SetBlendShapeWeight(44, fValue-55.0f);

    }

    /// <summary>
    /// Same scheme with an offset of 41: an input of 50 gives a weight of 9.
    /// </summary>
    public void SetStomach_Diameter(float fValue)
    {
        mfStomach_S = fValue;
        skinnedMeshRenderer.SetBlendShapeWeight(45, fValue - 41.0f);
    }

    /// <summary>
    /// The offset here is 45.4, so an input of 50 gives a weight of 4.6 and an input of 45.4 gives
    /// zero.
    /// </summary>
    public void SetWaist_Diameter(float fValue)
    {
        mfWaist_S = fValue;
        skinnedMeshRenderer.SetBlendShapeWeight(46, fValue - 45.4f);
    }
}
