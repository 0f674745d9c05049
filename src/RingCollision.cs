using UnityEngine;

public class RingCollision : MonoBehaviour
{
	public GameObject ring;

	private GameObject gameControl;

	private GameUI gameLogic;

	private void Start()
	{
		gameControl = GameObject.Find("GameUIManager");
		gameLogic = ((Component)gameControl.transform).GetComponent<GameUI>();
	}

	private void OnTriggerEnter(Collider other)
	{
		// Only the object tagged "Player" counts; a ring is scored only while it is the active,
		// signing ring.
		if (((Component)other).gameObject.tag != "Player")
		{
			return;
		}
		RingData ringData = ((Component)ring.transform).GetComponent<RingData>();
		RingSign ringSign = ((Component)ring.transform).GetComponent<RingSign>();
		if (ringSign.signing)
		{
			ringSign.signing = false;
			ringSign.ringState = 2;
			base.gameObject.SetActive(false);
			// Passes the active state to the next ring in the chain; the last ring has no next
			// ring.
			if (ringData.nextRing != null)
			{
				RingSign ringSign2 = ((Component)ringData.nextRing.transform).GetComponent<RingSign>();
				ringSign2.ringState = 1;
				ringSign2.signing = true;
			}
			GlobalScripts.LevelTargetCount--;
			// The end ring lowers the target count but plays no pass sound and does not lower
			// ringsRemaining.
			if (!ringData.end)
			{
				gameLogic.RingPassed();
			}
		}
	}
}
