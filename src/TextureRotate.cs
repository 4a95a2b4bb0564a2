/*
 * Each frame, turns a slider into a z-axis rotation and writes it as a matrix to _Matrix0 on this
 * object's skinned mesh material.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextureRotate : MonoBehaviour
{
    public float rotationValue;
    public Material Material2SetMatrix;
    public UISlider RotationSlider;


    void Start()
    {
        RotationSlider.sliderValue = 0.5f;
    }
    void Update()
    {
        // Slider 0.5 gives 0 degrees; the range 0 to 1 spans -180 to 180.
        rotationValue = (RotationSlider.sliderValue - 0.5f) * 360f;
        Material2SetMatrix = GetComponent<SkinnedMeshRenderer>().material;
        // x-axis, y-axis, z-axis rotation    
        Matrix4x4 matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.Euler(0, 0, rotationValue), Vector3.one);


        Material2SetMatrix.SetMatrix("_Matrix0", matrix);
    }
}
