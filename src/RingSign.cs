/*
 * Blinks the indicator of the active ring and asks GameUI to show the ring direction while the
 * ring is off screen. When signing is cleared, it hides the indicator and destroys this object.
 */
using UnityEngine;

public class RingSign : MonoBehaviour
{
	public GameObject indicator;

	public GameObject ring;

	public bool signing;

	[HideInInspector]
	public int ringState;

	public float colorDumping = 2f;

	private bool signEnabled;

	private GameUI gameLogic;

	private void Start()
	{
		if (indicator != null)
		{
			Color color = indicator.renderer.material.color;
			color.a = 0f;
			indicator.renderer.material.color = color;
		}
		gameLogic = GameObject.Find("GameUIManager").GetComponent<GameUI>();
	}

	private void Update()
	{
		// signEnabled lags signing by one frame, so blinking starts on the frame after signing is
		// set.
		if (signEnabled)
		{
			if (indicator != null)
			{
				Color color = indicator.renderer.material.color;
				// PingPong sweeps alpha from 0 to 1 and back; with colorDumping 2, one full cycle
				// takes 1 second.
				color.a = Mathf.PingPong(Time.time * colorDumping, 1f);
				indicator.renderer.material.color = color;
			}
			if (ring != null)
			{
				gameLogic.ShowRingDir(base.transform, !ring.renderer.isVisible);
			}
		}
		if (signing != signEnabled)
		{
			signEnabled = signing;
			if (!signEnabled)
			{
				if (indicator != null)
				{
					Color color = indicator.renderer.material.color;
					color.a = 0f;
					indicator.renderer.material.color = color;
				}
				UnityEngine.Object.Destroy(base.gameObject);
			}
		}
	}
}
