/*
 * Plays a pooled reward box's animation and reacts to its animation events. When taken from the
 * pool it fires the pick trigger or sets a fail result, then chains the open animation, queues a
 * box-open event and returns itself to the pool. OnUsed reads Picked and FailIndex, so both must
 * be set before it runs.
 */
using UnityEngine;

public class GachaBox : ObjectPoolEntry 
{
    [HideInInspector]
    public bool Picked = false;

    [HideInInspector]
    public int FailIndex = 0;

    private Animator _animator = null;

    #region MonoBehaviour

    protected override void Awake()
    {
        base.Awake();

        if (_ec != null)
        {
            _ec.AddListener<EvntInternalAnimationEvent>(OnEvent);
        }

        // The animator sits on a child named Mesh; if that child or its Animator is missing, the
        // animator calls below are skipped.
        Transform trMesh = transform.Find("Mesh");
        if (trMesh != null)
        {
            _animator = trMesh.GetComponent<Animator>();
        }
    }
 
    #endregion

    #region Object Pool

    public override void OnUsed(Transform parent)
    {
        base.OnUsed(parent);

        if (_animator != null)
        {
            if (Picked)
            {
                _animator.SetTrigger("Picked");
            }
            else
            {
                _animator.SetInteger("Result", FailIndex);
            }
        }        
    }

    #endregion

    #region Process Item

    private void SendOpenEvent()
    {
        EvntLobbyVehicleShopBoxOpen e = EventManager.Instance.GetEvent<EvntLobbyVehicleShopBoxOpen>();
        // If no event instance is available, nothing is queued and the box still plays on.
        if (e == null)
        {
            return;
        }

        EventManager.Instance.QueueEvent(e);
    }

    #endregion

    #region Event

    private void OnEvent(EvntInternalAnimationEvent e)
    {
        // On the picked path, End_Picked leads to the Open trigger, and its Open event queues the
        // box-open event. End_Open or End_Fail closes either path by handing the box back to the
        // pool.
        if (e.EventName.Equals("End_Picked"))
        {
            if (_animator != null)
            {
                _animator.SetTrigger("Open");
            }            
        }
        else if (e.EventName.Equals("Open"))
        {
            SendOpenEvent();
        }
        else if (e.EventName.Equals("End_Open"))
        {            
            ObjectPoolManager.Instance.ReturnGameObject(gameObject);
        }
        else if (e.EventName.Equals("End_Fail"))
        {            
            ObjectPoolManager.Instance.ReturnGameObject(gameObject);
        }
    }

    #endregion
}
