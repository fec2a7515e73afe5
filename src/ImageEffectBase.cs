using UnityEngine;

/// <summary>
/// Unity only calls OnRenderImage on a camera's GameObject.
/// </summary>
[RequireComponent(typeof(Camera))]
[AddComponentMenu("")]
public class ImageEffectBase : MonoBehaviour
{
    public Shader shader;
    private Material m_Material;

    // Called when start
    protected virtual void Start()
    {
        // Disable if we don't support image effects
        if (!SystemInfo.supportsImageEffects)
        {
            enabled = false;
            return;
        }
        // Disable the image effect if the shader can't
        // run on the users graphics card
        if (!shader || !shader.isSupported)
            enabled = false;
    }

    protected Material material
    {
        get
        {
            // Created from shader on first use; HideAndDontSave keeps it out of the hierarchy and
            // scene saves, so it must be destroyed by hand.
            if (m_Material == null)
            {
                m_Material = new Material(shader);
                m_Material.hideFlags = HideFlags.HideAndDontSave;
            }
            return m_Material;
        }
    }

    protected virtual void OnDisable()
    {
        // Frees the hidden material; the next access to material creates a new one. Outside play
        // mode (ExecuteInEditMode) only DestroyImmediate frees it.
        if (m_Material)
        {
            if (Application.isPlaying)
                Destroy(m_Material);
            else
                DestroyImmediate(m_Material);
        }
    }
}
