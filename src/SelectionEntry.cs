/// <summary>
/// A pooled entry of a selection list; the list that holds it tells it when it is selected.
/// </summary>
public class SelectionEntry : ObjectPoolEntry
{
	public virtual void OnSelected()
	{
	}

	public virtual void OnDeselected()
	{
	}
}
