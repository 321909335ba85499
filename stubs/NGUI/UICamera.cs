// Stand-in for NGUI's UICamera: marks the camera that draws the UI; mainCamera is the latest enabled
// one (or the scene's main camera when there is none).
using System.Collections.Generic;
using UnityEngine;

public class UICamera : MonoBehaviour
{
    static readonly List<UICamera> cameras = new List<UICamera>();

    public static Camera mainCamera
    {
        get
        {
            for (int i = cameras.Count - 1; i >= 0; i--)
            {
                Camera camera = cameras[i].GetComponent<Camera>();
                if (camera != null) return camera;
            }
            return Camera.main;
        }
    }

    void OnEnable() { cameras.Add(this); }

    void OnDisable() { cameras.Remove(this); }
}
