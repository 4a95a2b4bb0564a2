// Stand-in for NGUI's slider; the empty UnityEngine.UI lets the scripts' using of it resolve.
using UnityEngine;

namespace UnityEngine.UI { }

public class UISlider : MonoBehaviour
{
    public float sliderValue;
}
