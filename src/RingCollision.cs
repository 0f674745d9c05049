/*
 * Trigger on a ring: when the Player passes the ring that is currently signing, it ends that ring,
 * arms nextRing and reports progress.
 */
using UnityEngine;

public class RingCollision : MonoBehaviour
{
	public GameObject ring;

	private GameObject gameControl;

	private GameUI gameLogic;

	private void Start()
	{
		gameControl = GameObject.Find("GameUIManager");
		gameLogic = gameControl.GetComponent<GameUI>();
	}

	private void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag != "Player")
		{
			return;
		}
		RingData ringData = ring.GetComponent<RingData>();
		RingSign ringSign = ring.GetComponent<RingSign>();
		if (ringSign.signing)
		{
			ringSign.signing = false;
			ringSign.ringState = 2;
			base.gameObject.SetActive(false);
			if (ringData.nextRing != null)
			{
				RingSign nextRingSign = ringData.nextRing.GetComponent<RingSign>();
				nextRingSign.ringState = 1;
				nextRingSign.signing = true;
			}
			// Every ring lowers LevelTargetCount, the end ring included; only rings that are not
			// the end ring call RingPassed.
			GlobalScripts.LevelTargetCount--;
			if (!ringData.end)
			{
				gameLogic.RingPassed();
			}
		}
	}
}
