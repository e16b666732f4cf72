// Stand-in for the 2D Toolkit (tk2d) plug-in, which cannot be had here: only the members that the game's
// scripts and the example call. Sprites, text and animations are kept as values; nothing is drawn.
using UnityEngine;

public class tk2dUIItem : MonoBehaviour {
	public event System.Action OnClick;
	void OnMouseDown () {
		if (OnClick != null)
			OnClick();
	}
}

public class tk2dSlicedSprite : MonoBehaviour {
	public int spriteId;
	public void SetSprite (int newSpriteId) => spriteId = newSpriteId;
}

public class tk2dSprite : MonoBehaviour {
	public Vector3 scale = Vector3.one;
}

public class tk2dClippedSprite : MonoBehaviour {
	public Rect ClipRect;
}

public class tk2dTextMesh : MonoBehaviour {
	public string text = "";
}

public class tk2dSpriteAnimator : MonoBehaviour {
	public bool Playing;
	public void Play () => Playing = true;
}
