/*
 * Base for pooled traps: Awake loads the trap data record named by DataKey, which subclasses read
 * in their OnUsed overrides.
 */
using UnityEngine;
using Common;

public class TrapController : ObjectPoolEntry
{
	public string DataKey;
	protected GameDataEditor.GDETrapData _trapData;

	//--------------------------------------------
	// Unity event methods
	//--------------------------------------------
	protected override void Awake()
	{
		base.Awake();
		_trapData = new GameDataEditor.GDETrapData(DataKey);
	}
}
