// The first scene of the host: a main camera and the object that carries the game's start.
using System;
using UnityEngine;

public static class Scene
{
    public static void Start()
    {
        GameObject camera = new GameObject("MainCamera", typeof(Camera));
        camera.tag = "MainCamera";
        Type start = Type.GetType("GameManager, Client");
        if (start != null) new GameObject("GameManager", start);
    }
}
