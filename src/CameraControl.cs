/*
 * Empty MonoBehaviour component that adds no fields or behaviour.
 */
using UnityEngine;

public class CameraControl : MonoBehaviour
{
}
