// Does the engine's part: builds the scene, calls Start and Update and prints what the scripts did.
using UnityEngine;

// Arguments are the slider value in args[0], an optional "minus" in args[1], then click points
// written as "x,y"; for "0.5 minus 0,0" this is true and one point is read.
bool minus = args.Length > 1 && args[1] == "minus";
var handle = new GameObject { tag = "DRAG_ABLE" };
handle.AddComponent<Collider>();
var child = new GameObject();
handle.AddComponent<MyChild>().Child = child;
// This untagged collider spans 1.5 to 2.5 in x, so "2,0" hits something that is not DRAG_ABLE,
// while "3,3" misses both boxes.
new GameObject { transform = { position = new Vector3(2, 0, 0) } }.AddComponent<Collider>();
var melt = new GameObject();
var fx = melt.AddComponent<PatricleFXDragHandler>();
var scaler = melt.AddComponent<ScaleMeltHandler>();
scaler.Handlers = new[] { handle };
scaler.scalefactor = 0.2f;
scaler.ScaleMinus = minus;
Camera.main = new Camera();

melt.SendMessage("Start");
scaler.EnableHandlers();
PrintStates();
// The skip drops the slider value and, when present, the "minus" flag.
foreach (string point in args.Skip(minus ? 2 : 1))
{
    float[] xy = point.Split(',').Select(float.Parse).ToArray();
    Input.mousePosition = new Vector3(xy[0], xy[1], 0);
    // Each point gives one frame with the button pressed, then one with it released; the flags are
    // static, so the release is cleared before the next point.
    Input.leftButtonDown = true;
    melt.SendMessage("Update");
    (Input.leftButtonDown, Input.leftButtonUp) = (false, true);
    melt.SendMessage("Update");
    Input.leftButtonUp = false;
    Console.WriteLine($"child scale: {child.transform.localScale}");
}
scaler.DisableHandlers();
PrintStates();

var face = new GameObject();
Material faceMaterial = face.AddComponent<Renderer>().material;
var edit = face.AddComponent<TextureEdit>();
edit.FacePlane = face;
UISlider[] sliders = Enumerable.Range(0, 5).Select(_ => face.AddComponent<UISlider>()).ToArray();
(edit.XScaleSlider, edit.YScaleSlider, edit.XMoveSlider, edit.YMoveSlider, edit.RotateSlider) = (sliders[0], sliders[1], sliders[2], sliders[3], sliders[4]);
var skin = new GameObject();
Material skinMaterial = skin.AddComponent<SkinnedMeshRenderer>().material;
var rotate = skin.AddComponent<TextureRotate>();
rotate.RotationSlider = skin.AddComponent<UISlider>();

face.SendMessage("Start");
skin.SendMessage("Start");
foreach (UISlider slider in sliders.Append(rotate.RotationSlider))
    slider.sliderValue = float.Parse(args[0]);
face.SendMessage("Update");
skin.SendMessage("Update");
// Indexing these dictionaries throws if the scripts never set that property on the material.
Console.WriteLine($"tiling: {faceMaterial.scales["_MainTex"]}, offset: {faceMaterial.offsets["_MainTex"]}");
Console.WriteLine($"_Rotation: {Turn(faceMaterial.matrices["_Rotation"])}, _Matrix0: {Turn(skinMaterial.matrices["_Matrix0"])}");

void PrintStates() => Console.WriteLine($"handle active: {handle.activeSelf}, FX handler enabled: {fx.enabled}");
string Turn(Matrix4x4 m) => $"({m[0, 0]:0.####}, {m[0, 1]:0.####}; {m[1, 0]:0.####}, {m[1, 1]:0.####})";
