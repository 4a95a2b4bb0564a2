/*
 * Declares a component that has no members beyond what MonoBehaviour gives it.
 */
using UnityEngine;

public class PatricleFXDragHandler : MonoBehaviour
{
}
