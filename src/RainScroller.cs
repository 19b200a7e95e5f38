/*
 * Each frame sets the same vertical offset, elapsed time times scrollSpeed, on both the main and
 * bump textures, so they scroll in step.
 */
using System;

[Serializable]
public class RainScroller : UnityEngine.MonoBehaviour
{
    public float scrollSpeed = 0.1f;
    
    public void Update()
    {
        float offset = UnityEngine.Time.time * scrollSpeed;
        renderer.material.SetTextureOffset("_BumpMap", new UnityEngine.Vector2(0f, offset));
        renderer.material.SetTextureOffset("_MainTex", new UnityEngine.Vector2(0f, offset));
    }
}
