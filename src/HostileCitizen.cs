/*
 * Runs a pooled hostile citizen that takes damage from player attacks, explosions in range,
 * vehicle crashes, traps and successful revivals, and removes itself once it is far off screen.
 * Awake creates the victim controller and subscribes to local events. OnUsed adds a health bar and
 * the global explosion and revival listeners, and OnReturnToObjectPool undoes all of these and
 * clears the victims. Update runs the off-screen check and then ticks the victim controller each
 * frame.
 */
using UnityEngine;

public class HostileCitizen : Citizen
{
    // 테이블 정보.
    [HideInInspector]
    public GameDataEditor.GDEHostileCitizenData HCData = null;

    // 현재 레벨.
    [HideInInspector]
    public int Level = 0;

    // 공격자 컨트롤러.
    private VictimController _victims = null;

    protected override void Awake()
    {
        base.Awake();

        _victims = new VictimController();

        // 공격당했을때의 처리 유지 시간.
        _victims.MaintenanceDuration = 1.0f;

        if (_ec != null)
        {
            _ec.AddListener<EvntInternalReqDisappear>(OnEvent);
            _ec.AddListener<EvntGameTrapDamage>(OnEvent);
        }
    }

    protected override void Update()
    {
        base.Update();

        ProcessDisappear();

        if (_victims != null)
        {
            _victims.UpdateVictims();
        }
    }

    #region Object Pool

    public override void OnUsed(Transform parent)
    {
        base.OnUsed(parent);

        // 체력바 생성.
        UIManager.Instance.CreateHealthBar(gameObject, new Vector2(0.0f, 50.0f));

        // These global listeners are added on every use and removed on return, so a citizen held in
        // the pool never takes explosion or revival damage.
        EventManager.Instance.AddListener<EvntGameExplosion>(OnEvent);
        EventManager.Instance.AddListener<EvntGameRevivalProcess>(OnEvent);
    }

    public override void OnReturnToObjectPool()
    {
        base.OnReturnToObjectPool();

        if (_victims != null)
        {
            // Clearing here stops a reused citizen from starting with crash targets recorded in an
            // earlier use, which would make it ignore their first crash.
            _victims.Clear();
        }

        // 체력바 삭제.
        UIManager.Instance.RemoveHealthBar(gameObject.GetInstanceID());

        EventManager.Instance.RemoveListener<EvntGameExplosion>(OnEvent);
        EventManager.Instance.RemoveListener<EvntGameRevivalProcess>(OnEvent);
    }

    #endregion

    #region Citizen

    public override Common.ECitizenType GetCitizenType()
    {
        // The type is always Police, whatever HCData or Level hold.
        return Common.ECitizenType.Police;
    }
    #endregion

    #region Process

    private void ProcessDisappear()
    {
        if (_transform == null)
        {
            return;
        }

        Camera camera = CoreManager.Instance.GameCamera;
        if (camera == null)
        {
            return;
        }

        float amend = 0.8f; // 보정값. 화면밖이지만 가끔 보이는 시점에 알릴 것을 막는다.
        Vector3 viewportPosition = camera.WorldToViewportPoint(_transform.position);
        // With amend 0.8 the accepted viewport range is -0.8 to 1.8 on both axes. For example, x =
        // 1.5 keeps the citizen, while x = 1.9 makes it disappear.
        if (viewportPosition.x < (0.0f - amend) || viewportPosition.x > (1.0f + amend) ||
            viewportPosition.y < (0.0f - amend) || viewportPosition.y > (1.0f + amend))
        {
            // The notice is queued before the object goes back to the pool, so the Identifier it
            // carries still belongs to this citizen.
            SendDisappearEvent();
            ObjectPoolManager.Instance.ReturnGameObject(gameObject);
        }
    }

    private void SendDisappearEvent()
    {
        // 사라짐 알림.
        EvntHostileCitizenDisappear e = EventManager.Instance.GetEvent<EvntHostileCitizenDisappear>();
        if (e != null)
        {
            e.Identifier = Identifier;
            EventManager.Instance.QueueEvent(e);
        }
    }
    #endregion

    #region Event
    /// <summary>
    /// Only attacks aimed at this exact object while it is alive get through; base handling applies
    /// them, then the text shows the damage negated.
    /// </summary>
    protected override void OnEvent(EvntPlayerAttack e)
    {
        if (e.Target == null)
        {
            return;
        }

        if (!(e.Target).Equals(gameObject))
        {
            return;
        }

        // 죽음.
        if (!_alive)
        {
            return;
        }

        base.OnEvent(e);

        // 데미지 텍스트 생성.
        CreateDamageText(e.DamageType, -e.Damage);
    }

    // 폭발.
    protected override void OnEvent(EvntGameExplosion e)
    {
        // 죽음.
        if (_alive == false)
        {
            return;
        }

        // 범위 밖.
        if (!MathUtility.IsInsideCircle(_transform.position, e.Position, e.Radius))
        {
            return;
        }

        // 데미지 텍스트 생성
        CreateDamageText(Common.HealthType.Damage_Explosion, -e.Damage);
        // 체력 처리.
        ProcessHealth(-e.Damage, e.Owner);

        // 스턴되는 이벤트 보낸다.
        SendExplosionEvent(e);
    }

    // 부딪침.
    protected override void OnEvent(EvntVehicleCrash e)
    {
        if (e.Vehicle == null)
        {
            return;
        }

        if (e.Target == null)
        {
            return;
        }

        int layerFromName = e.Target.gameObject.layer;
        int blockLayerNumber = LayerMask.NameToLayer("Block");
        int vehicleLayerNumber = LayerMask.NameToLayer("Vehicle");
        int playerLayerNumber = LayerMask.NameToLayer("Player");

        // Damage stays 0 for any layer other than Block, Vehicle or Player, so such crashes do
        // nothing.
        int damage = 0;

        // 블록일 때.
        if (layerFromName == blockLayerNumber)
        {
            // 속도 한정.
            damage = GameLogicUtility.CalculateBlockCrashDamage(e.Speed);
        }
        // 타이탄/플레이어일 때.
        else if (layerFromName == vehicleLayerNumber || layerFromName == playerLayerNumber)
        {
            // 상대 속도를 한정하지 않는다.

            Rigidbody vehicleBody = e.Vehicle.GetComponent<Rigidbody>();
            Rigidbody targetBody = e.Target.GetComponent<Rigidbody>();
            // If either body is missing, the crash is dropped before the target is recorded as a
            // victim.
            if (vehicleBody == null || targetBody == null)
            {
                return;
            }

            // 검사 + 출력 처리.
            if (_victims != null)
            {
                // 한번만 입력되도록 체크.
                if (!_victims.IsExistVictim(e.Target))
                {
                    // A target already recorded returns early with no damage, so one vehicle or
                    // player can't hit repeatedly while it stays listed. Block crashes skip this
                    // check, so each block crash counts.
                    _victims.AddVictim(e.Target);
                }
                else
                {
                    return;
                }
            }

            Vector3 relativeVel = e.RelativeVelocity; // 수직/평행으로 성분 나누지 않음.

            damage = GameLogicUtility.CalculateVehicleCrashDamage(vehicleBody.mass, targetBody.mass, relativeVel);
            // Results below 10 are dropped: a computed 9 deals nothing, while 10 deals 10.
            damage = (damage >= 10) ? damage : 0;
        }

        if (damage > 0)
        {
            // 데미지 텍스트 생성
            CreateDamageText(Common.HealthType.Damage_Crash, -damage);
            // The crashing vehicle is passed as the source of the damage, unlike traps and
            // revivals, which pass null.
            ProcessHealth(-damage, e.Vehicle);
        }
    }

    // 무적 도우미 알림.
    private void OnEvent(EvntGameRevivalProcess e)
    {
        // 무적 도우미를 사용한 경우라면.
        if (e.Phase == EvntGameRevivalProcess.PhaseType.Check_Success)
        {
            // 약간 추가시킨다 (계산 상으로는 맞지만, 너무 빨리 공격당하는듯한 쇼킹을 줄 수 있다)
            int damage = MaxHealth + 10;
            // With MaxHealth 100 this deals 110, more than full health.
            ProcessHealth(-damage, null);
        }
    }

    /// <summary>
    /// Takes the same notify-then-return path as the off-screen check.
    /// </summary>
    private void OnEvent(EvntInternalReqDisappear e)
    {
        // 사라짐 알림.
        SendDisappearEvent();

        ObjectPoolManager.Instance.ReturnGameObject(gameObject);
    }

    private void OnEvent(EvntGameTrapDamage e)
    {
        // Zero or negative trap damage is ignored, so no text appears and health is unchanged.
        if (e.Damage > 0)
        {
            CreateDamageText(e.DamageType, -e.Damage);
            ProcessHealth(-e.Damage, null);
        }
    }
    #endregion
}
