/*
 * Each frame, maps four UI sliders onto the tiling and offset of FacePlane's main texture, and a
 * fifth onto a z rotation matrix sent to the shader's _Rotation property. Start centres four
 * sliders at 0.5, giving tiling 1 and offset 0.
 */
using UnityEngine;

public class TextureEdit : MonoBehaviour
{
    public GameObject FacePlane;
    public UISlider XScaleSlider, YScaleSlider, XMoveSlider, YMoveSlider, RotateSlider;
    public QualatraFaceMelt CameraHandler;
    public float scrollSpeed = 1f;
    float rotateSpeed = 30f;
    void Start()
    {
        XScaleSlider.sliderValue = 0.5f;
        YScaleSlider.sliderValue = 0.5f;
        XMoveSlider.sliderValue = 0.5f;
        YMoveSlider.sliderValue = 0.5f;
    }
    Texture texture;
    private Material m;
    void Update()
    {

        // Slider range 0 to 1 maps to tiling 0 to 2; 0.25 gives 0.5.
        float xScale = XScaleSlider.sliderValue * 2;
        float yScale = YScaleSlider.sliderValue * 2;

        FacePlane.GetComponent<Renderer>().material.SetTextureScale("_MainTex", new Vector2(xScale, yScale));

        // these sliders are used to move the texture in x and y
        float xMove = 0 + (XMoveSlider.sliderValue - 0.5f);
        // Y is negated, so 0.75 gives an x offset of 0.25 but a y offset of -0.25.
        float yMove = 0 - (YMoveSlider.sliderValue - 0.5f);
        FacePlane.GetComponent<Renderer>().material.SetTextureOffset("_MainTex", new Vector2(xMove, yMove));
        // this slider controls rotation
        float rotation = 0 - (RotateSlider.sliderValue - 0.5f) * rotateSpeed;

        // With rotateSpeed 30 the angle stays between 15 and -15 degrees; slider 0 gives 15.
        Quaternion rotationQuat = Quaternion.Euler(0, 0, rotation);

        Matrix4x4 matrix = Matrix4x4.TRS(Vector3.zero, rotationQuat, Vector3.one);

        FacePlane.GetComponent<Renderer>().material.SetMatrix("_Rotation", matrix);

    }

}
