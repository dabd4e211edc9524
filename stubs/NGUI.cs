// Replacement for the NGUI UI library: just the members this game calls.
using UnityEngine;

public class UILabel : MonoBehaviour {
	public string text = "";
}

public class UISprite : MonoBehaviour {
	public string spriteName = "";
}

public class UIButton : MonoBehaviour {
	public string normalSprite = "";
	public string hoverSprite = "";
	public string pressedSprite = "";
}

public class UITexture : MonoBehaviour {
	public int width;
	public int height;
	public Texture mainTexture;
}

public class UIToggle : MonoBehaviour {
	public bool value;
}

public class UISlider : MonoBehaviour {
	public float value;
}

public class UILocalize : MonoBehaviour {
	public string key = "";
}

/// <summary>
/// No localisation entries are loaded, so selecting a language leaves every label's text as it is.
/// </summary>
public static class Localization {
	public static string language = "English";

	public static bool LoadAndSelect (string value) {
		language = value;
		return true;
	}

	internal static void ResetStandIn () {
		language = "English";
	}
}

/// <summary>
/// The text is shown whole at once, so restarting the effect changes nothing.
/// </summary>
public class TypewriterEffect : MonoBehaviour {
	public void ResetToBeginning () {
	}
}

public class TweenRotation : MonoBehaviour {
}
