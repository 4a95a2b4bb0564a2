/*
 * Grows or shrinks the designated child of a clicked object in its local x and y by a fixed step,
 * one step per left click, and toggles a set of handler objects against a particle drag component.
 * Update raycasts from the main camera on button down, resolves the child through the hit object's
 * MyChild component, and clears the picked references on button up. EnableHandlers and
 * DisableHandlers mirror each other: one turns the handlers on and the drag component off, the
 * other the reverse.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScaleMeltHandler : MonoBehaviour
{

    private RaycastHit hit;
    public GameObject objectGo;
    public GameObject ObjectGoChild;
    private Vector3 posMouse;
    private bool onDrag;
    public bool ScaleMinus;
    public float scalefactor;
    public float localScaleX, localScaleY, localScaleZ;
    public QualatraFaceMelt CameraControl;
    public PatricleFXDragHandler FXDragHandler;
    public GameObject[] Handlers;

    void Start()
    {
        FXDragHandler = GetComponent<PatricleFXDragHandler>();
    }
    public void EnableHandlers()
    {
        // Looked up again on each call, so this does not depend on Start having run first.
        FXDragHandler = GetComponent<PatricleFXDragHandler>();
        FXDragHandler.enabled = false;
        foreach (GameObject O in Handlers)
        {
            O.SetActive(true);
        }
    }
    public void DisableHandlers()
    {
        foreach (GameObject O in Handlers)
        {
            O.SetActive(false);
        }
        FXDragHandler = GetComponent<PatricleFXDragHandler>();
        FXDragHandler.enabled = true;
    }
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out hit))
            {
                if (hit.collider.CompareTag("DRAG_ABLE"))
                {
                    objectGo = hit.collider.gameObject;
                    // The hit object must carry MyChild; the scale change lands on its Child, not
                    // on the hit object itself.
                    MyChild MC = objectGo.GetComponent<MyChild>();
                    ObjectGoChild = MC.Child;
                    Vector3 locobjectGoChild = ObjectGoChild.transform.localScale;
                    if (!ScaleMinus)
                    {

                        // Z is kept; with scalefactor 0.1 a child at (1, 1, 1) becomes (1.1, 1.1,
                        // 1) per click.
                        ObjectGoChild.transform.localScale = new Vector3(locobjectGoChild.x + scalefactor, locobjectGoChild.y + scalefactor, locobjectGoChild.z);
                    }
                    else
                    {
                        ObjectGoChild.transform.localScale = new Vector3(locobjectGoChild.x - scalefactor, locobjectGoChild.y - scalefactor, locobjectGoChild.z);

                    }
                }
            }
        }
        if (Input.GetMouseButtonUp(0))
        {
            onDrag = false;
            if (objectGo != null)
            {
                // Cleared so the next press picks its target afresh from the raycast.
                objectGo = null;
                ObjectGoChild = null;
            }
        }
    }
}
