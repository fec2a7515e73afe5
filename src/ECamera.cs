/*
 * Pairs a Unity camera with a flag marking whether it serves the GUI.
 */
using System;

using UnityEngine;

[System.Serializable]
public class ECamera
{
    public UnityEngine.Camera camera;
    public bool guiCamera;
    public ECamera(Camera cam, bool gui)
    {
        camera = cam;
        guiCamera = gui;
    }
}
