using UnityEngine;

public class PlayerFlighter : MonoBehaviour
{
	public GameObject ringIndicateArrow;

	private GameUI gameLogic;

	private void Start()
	{
		gameLogic = GameObject.Find("GameUIManager").GetComponent<GameUI>();
	}

	private void Update()
	{
		// Shows the direction arrow, pointed at the active ring, while GameUI asks for it.
		ringIndicateArrow.SetActive(gameLogic.showRingDirection);
		if (gameLogic.showRingDirection)
		{
			ringIndicateArrow.transform.LookAt(gameLogic.aktRingPos);
		}
	}
}
