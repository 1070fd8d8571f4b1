using System.Collections;
using UnityEngine;

/// <summary>
/// Base of every pooled object. ObjectPoolManager hands the object out inactive; the caller sets it
/// up, then OnUsed parents and activates it.
/// </summary>
public class ObjectPoolEntry : MonoBehaviour
{
	protected Transform _transform;
	protected EventController _ec;

	protected virtual void Awake()
	{
		_transform = transform;
		_ec = GetComponent<EventController>();
	}

	public virtual void OnUsed(Transform parent)
	{
		_transform.SetParent(parent);
		gameObject.SetActive(true);
	}

	public virtual void OnReturnToObjectPool()
	{
	}

	/// <summary>
	/// Returns the object to the pool after lifespan seconds; going back earlier cancels it.
	/// </summary>
	protected void AssignLifespan(float lifespan)
	{
		StartCoroutine(LifespanProcess(lifespan));
	}

	private IEnumerator LifespanProcess(float lifespan)
	{
		yield return new WaitForSeconds(lifespan);

		ObjectPoolManager.Instance.ReturnGameObject(gameObject);
	}
}
