using UnityEngine;

/// <summary>
/// The part of CoreManager that CoreManager.cs, its event part, leans on.
/// </summary>
public partial class CoreManager : MonoBehaviour
{
	private static CoreManager _instance = null;

	public static CoreManager Instance
	{
		get { return _instance; }
	}

	private void Awake()
	{
		_instance = this;
	}

	#region Game Camera

	// The in-game camera, set on the scene.
	public Camera GameCamera;
	public GameObject GameCameraObject;

	#endregion
}
