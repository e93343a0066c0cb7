// Stand-in for 2D Toolkit (tk2d): sprites that keep the name of the sprite they show, their colour and clip rect.
using UnityEngine;

public class tk2dBaseSprite : MonoBehaviour
{
    /// <summary>The name given to the last SetSprite, for the host to read.</summary>
    public string spriteName;
    public Color color = Color.white;

    void Awake()
    {
        // A sprite is drawn by the renderer on its object.
        if (renderer == null) gameObject.AddComponent<Renderer>();
    }

    public void SetSprite(string name) { spriteName = name; }
}

public class tk2dSprite : tk2dBaseSprite { }

public class tk2dClippedSprite : tk2dBaseSprite
{
    public Rect ClipRect = new Rect(0, 0, 1, 1);
}

public class tk2dSpriteCollectionData : MonoBehaviour { }

namespace tk2dRuntime.TileMap { class TileMapNamespace { } }
namespace tk2dUI { class UINamespace { } }
