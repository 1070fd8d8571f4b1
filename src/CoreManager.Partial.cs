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

	#region Action Feedback

	/// <summary>
	/// The ActionFeedback record of that type ("af_" and the type's name in lower case); null when
	/// the data has none.
	/// </summary>
	public GameDataEditor.GDEActionFeedbackData GetActionFeedbackData(Common.ActionFeedbackType type)
	{
		string key = "af_" + type.ToString().ToLowerInvariant();
		if (!GameDataEditor.GDEDataManager.DataDictionary.ContainsKey(key))
		{
			return null;
		}
		return new GameDataEditor.GDEActionFeedbackData(key);
	}

	#endregion

	#region Game Camera

	// The in-game camera, set on the scene.
	public Camera GameCamera;
	public GameObject GameCameraObject;

	#endregion
}
