/*
 * Camera image effect that feeds a ramp texture and offset into the base class's shader material,
 * then draws the camera image through it.
 */
using UnityEngine;

[ExecuteInEditMode]
[AddComponentMenu("Image Effects/Grayscale")]
public class GrayscaleEffect : ImageEffectBase
{
    public Texture textureRamp;
    public float rampOffset;

    // Called by camera to apply image effect
    void OnRenderImage(RenderTexture source, RenderTexture destination)
    {
        material.SetTexture("_RampTex", textureRamp);
        material.SetFloat("_RampOffset", rampOffset);
        // Blit runs the material's shader over source and writes the result into destination.
        Graphics.Blit(source, destination, material);
    }
}
