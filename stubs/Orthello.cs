// Stand-in for Orthello 2D (the sprite plug-in the game draws with): not a rebuild. A sprite is a
// plain object on a GameObject holding what the code sets and reads back; nothing is drawn. A set
// frame gets a blank placeholder size (the same for every frame).
using UnityEngine;

public enum OTObjectType { Sprite, AnimatingSprite }

public static class OT
{
	/// <summary>Creates a GameObject with a sprite of that kind and a renderer.</summary>
	public static GameObject CreateObject(OTObjectType type)
	{
		GameObject go = new GameObject(type.ToString());
		go.AddComponent<Renderer>();
		if (type == OTObjectType.AnimatingSprite) go.AddComponent<OTAnimatingSprite>();
		else go.AddComponent<OTSprite>();
		return go;
	}
}

/// <summary>A sprite sheet: only referenced, never read.</summary>
public class OTContainer : MonoBehaviour { }

public class OTSprite : MonoBehaviour
{
	/// <summary>The placeholder size of any frame, in world units.</summary>
	public static Vector2 placeholderSize = new Vector2(100f, 100f);

	public OTContainer _spriteContainer;
	public Vector2 position;
	public Vector2 size;
	public int depth;
	public float alpha = 1f;
	public Color tintColor = new Color(1f, 1f, 1f, 1f);
	public bool flipHorizontal;
	public bool transparent;
	// Fields the game keeps on its sprites (read back by its own animation code).
	public float realSizeX;
	public float realSizeY;
	public float realZ;
	public float dt;
	public float maxDt;
	public float frameRate;
	public int currentAnimation;

	string frame;
	public string frameName
	{
		get { return frame; }
		set { frame = value; if (size.x == 0f && size.y == 0f) size = placeholderSize; }
	}
}

/// <summary>An animation's frames: only referenced, never read.</summary>
public class OTAnimation : MonoBehaviour { }

public class OTAnimatingSprite : OTSprite
{
	public OTAnimation animation;
	public float speed = 1f;
	public bool startAtRandomFrame;
	public bool playOnStart;
}
