// Stand-in for the NGUI widgets: only the members that the game and the example call. Each change
// that a player would see prints one line.
using System;
using AnimationOrTween;
using UnityEngine;

public class UIRect : MonoBehaviour
{
	public UIRect parent;
	float rectAlpha = 1f;

	public float alpha
	{
		get { return rectAlpha; }
		set
		{
			rectAlpha = value;
			Console.WriteLine(gameObject.name + " alpha " + value);
		}
	}
}

public class UIWidget : UIRect
{
	public Color color = new Color(1f, 1f, 1f, 1f);
}

public class UILabel : UIWidget
{
	string labelText = string.Empty;

	public string text
	{
		get { return labelText; }
		set
		{
			labelText = value;
			Console.WriteLine(gameObject.name + ": " + value);
		}
	}
}

public class UISprite : UIWidget {}
public class UIPanel : UIRect {}

public class UIButton : MonoBehaviour
{
	string buttonSprite;

	public string normalSprite
	{
		get { return buttonSprite; }
		set
		{
			buttonSprite = value;
			Console.WriteLine(gameObject.name + " sprite " + value);
		}
	}
}

public class UIToggle : MonoBehaviour
{
	public bool value;
}

/// <summary>
/// A text box whose typed text goes to its label.
/// </summary>
public class UIInput : MonoBehaviour
{
	public UILabel label;

	public string value
	{
		get { return label.text; }
		set { label.text = value; }
	}
}

public class TweenScale : MonoBehaviour
{
	public Vector3 from;
	public Vector3 to;

	public void PlayForward()
	{
		Play(Direction.Forward);
	}

	public void PlayReverse()
	{
		Play(Direction.Reverse);
	}

	void Play(Direction direction)
	{
		transform.localScale = direction == Direction.Forward ? to : from;
		Console.WriteLine(gameObject.name + " scale " + transform.localScale.x);
	}
}
