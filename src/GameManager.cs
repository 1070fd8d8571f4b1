using UnityEngine;

/// <summary>
/// The in-game scene's manager: the player's vehicle and the parents of effects and projectiles.
/// </summary>
public class GameManager : MonoBehaviour
{
	private static GameManager _instance = null;

	public static GameManager Instance
	{
		get { return _instance; }
	}

	private void Awake()
	{
		_instance = this;
	}
}
