// Stand-in for NGUI, the outside UI library: the widgets and members that src/ calls, under NGUI's
// names. Nothing is drawn; tweens and sprite animations play while they are enabled.
using UnityEngine;

public class UIWidget : MonoBehaviour {
	public float alpha = 1;

	// Nothing is drawn here, so there are no pixels to fit.
	public void MakePixelPerfect () {
	}
}

public class UISprite : UIWidget {
	public string spriteName;
	public float fillAmount = 1;
}

public class UITexture : UIWidget {
	public Texture mainTexture;
}

/// <summary>
/// A button is enabled while its collider is, so a disabled button takes no taps.
/// </summary>
public class UIButton : MonoBehaviour {
	public bool isEnabled {
		get { return GetComponent<Collider>().enabled; }
		set { GetComponent<Collider>().enabled = value; }
	}
}

public class UIImageButton : UIButton {
}

public class UISpriteAnimation : MonoBehaviour {
}

public class TweenScale : MonoBehaviour {
}

public class TweenPosition : MonoBehaviour {
}
