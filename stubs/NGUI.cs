// Stand-in for the NGUI user-interface plug-in: its widgets only hold what the game sets on them.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text;

	public Color color = Color.white;
}

public class UISprite : MonoBehaviour
{
	public float fillAmount = 1f;
}

public class UIButton : MonoBehaviour
{
	public string normalSprite;
}

public class TypewriterEffect : MonoBehaviour
{
}
