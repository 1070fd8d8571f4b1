using System.Text;
using UnityEngine;

/// <summary>
/// The shared sprites and materials that the scene gives it, and one shared StringBuilder that every
/// caller clears before use.
/// </summary>
public class ResourceManager : MonoBehaviour
{
	private static ResourceManager _instance = null;

	public static ResourceManager Instance
	{
		get { return _instance; }
	}

	public Sprite[] ViewerIcons = new Sprite[0];

	public Sprite BGMOnSprite;
	public Sprite BGMOffSprite;
	public Sprite SFXOnSprite;
	public Sprite SFXOffSprite;

	public Material StudioEquippedMaterial;

	private readonly StringBuilder _stringBuilder = new StringBuilder();

	public StringBuilder StringBuilder
	{
		get { return _stringBuilder; }
	}

	private void Awake()
	{
		_instance = this;
	}

	/// <summary>
	/// Null for an index outside ViewerIcons.
	/// </summary>
	public Sprite GetViewerIcon(int index)
	{
		if (index < 0 || index >= ViewerIcons.Length)
		{
			return null;
		}
		return ViewerIcons[index];
	}
}
