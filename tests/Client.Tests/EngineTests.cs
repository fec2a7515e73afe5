/*
 * Checks GrayscaleEffect on a bare camera. After one frame the effect has turned itself off. Its
 * non-public OnRenderImage is then called through reflection and must blit source to destination
 * with a material carrying the shader, the ramp texture and the ramp offset, which
 * Graphics.lastSource, lastDestination and lastMaterial record.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

public class EngineTests
{
    [Fact]
    public void GrayscaleEffectTurnsOffWithoutImageEffectsAndBlitsThroughItsRamp()
    {
        Player.Reset();
        GameObject camera = new GameObject("Camera", typeof(Camera));
        GrayscaleEffect effect = camera.AddComponent<GrayscaleEffect>();
        effect.shader = Shader.Find("Hidden/Grayscale Effect");
        effect.textureRamp = new Texture2D(256, 1);
        effect.rampOffset = 0.25f;
        Player.RunFrame(1f / 30f);
        Assert.False(effect.enabled);

        var source = new RenderTexture(64, 64, 0);
        var destination = new RenderTexture(64, 64, 0);
        // Reflection is the only way to reach the non-public OnRenderImage. Calling it directly
        // still blits, even though the component is disabled.
        typeof(GrayscaleEffect).GetMethod("OnRenderImage", BindingFlags.Instance | BindingFlags.NonPublic)
            .Invoke(effect, new object[] { source, destination });
        Assert.Same(source, Graphics.lastSource);
        Assert.Same(destination, Graphics.lastDestination);
        Assert.Same(effect.textureRamp, Graphics.lastMaterial.GetTexture("_RampTex"));
        Assert.Equal(0.25f, Graphics.lastMaterial.GetFloat("_RampOffset"));
        Assert.Same(effect.shader, Graphics.lastMaterial.shader);
    }
}
