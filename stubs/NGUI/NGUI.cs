// Replacement for the NGUI widgets the game's scripts use: labels and sprites keep their text and sprite
// names (a widget is shown while it is enabled), fonts measure text, and buttons and popups pass on events.
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
}

public class UISprite : MonoBehaviour
{
	public string spriteName = "";
}

public class UIFont : MonoBehaviour
{
	public enum SymbolStyle { None, Uncolored, Colored }

	public int size = 20;

	// Each visible character is size wide; with encoding on, [RRGGBB] colour codes are not printed.
	public Vector2 CalculatePrintedSize (string text, bool encoding, SymbolStyle symbolStyle)
	{
		if (encoding)
			text = Regex.Replace (text, @"\[[0-9A-Fa-f]{6}\]", "");
		return new Vector2 (text.Length * size, size);
	}
}

public class UIImageButton : MonoBehaviour
{
	public UISprite target;
	public string normalSprite, hoverSprite, pressedSprite;

	public void OnHover (bool isOver) => target.spriteName = isOver ? hoverSprite : normalSprite;
}

public class UIPopupList : MonoBehaviour
{
	public List<string> items = new List<string> ();
	public GameObject eventReceiver;
	public string functionName;
	string current;

	// Choosing a new item sends functionName, with the item, to eventReceiver.
	public string selection {
		get => current;
		set {
			if (current == value)
				return;
			current = value;
			if (eventReceiver != null && !string.IsNullOrEmpty (functionName))
				eventReceiver.SendMessage (functionName, current);
		}
	}
}

public static class NGUITools
{
	public static void SetActive (GameObject go, bool state) => go.SetActive (state);
}

public class Localization : MonoBehaviour
{
	public static Localization instance;
	public TextAsset[] languages;
	public TextAsset language;

	void Awake ()
	{
		instance = this;
		currentLanguage = PlayerPrefs.GetString ("Language", languages [0].name);
	}

	// Picks the language asset of that name and keeps the choice.
	public string currentLanguage {
		get => language?.name;
		set {
			TextAsset asset = System.Array.Find (languages, a => a != null && a.name == value);
			if (asset != null) {
				language = asset;
				PlayerPrefs.SetString ("Language", value);
			}
		}
	}
}
