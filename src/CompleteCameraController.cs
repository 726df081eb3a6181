using UnityEngine;

/// <summary>
/// The race's follow camera, which the finish line switches off.
/// </summary>
public class CompleteCameraController : MonoBehaviour
{
}
