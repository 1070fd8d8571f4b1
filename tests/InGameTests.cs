/*
 * Runs in-game objects end to end: damage texts, a screen-space follower, police and peaceful
 * citizens, a money coin and the traps (explosion switch, time bomb, force field, laser tower and
 * slow field). The helpers build a scene the way the game would, with the player vehicle chosen
 * through GameManager, pooled objects spawned under ParentEffects and bare bodies on named layers.
 * They then drive it by raising the events the game code listens for, either on EventManager or on
 * one object's own EventController. Each test attaches its listeners before acting, advances
 * frames or seconds through the SceneTest base, and then checks active pooled objects, recorded
 * events and requested sounds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using DarkTonic.MasterAudio;
using TMPro;
using UnityEngine;
using Xunit;

/// <summary>In-game: citizens, police, traps, bombs, damage texts and coins.</summary>
public class InGameTests : SceneTest
{
	#region Helpers

	/// <summary>
	/// Selects the Golem as the player vehicle and moves GameManager's player vehicle object to the
	/// given point.
	/// </summary>
	private static GameObject Vehicle(Vector3 position)
	{
		GameManager.Instance.SelectPlayerVehicle("vhc_Golem_01");
		GameObject vehicle = GameManager.Instance.PlayerVehicle;
		vehicle.transform.position = position;
		return vehicle;
	}

	/// <summary>
	/// Spawns a pooled entry under ParentEffects; the position is set in the setup action handed to
	/// Spawn.
	/// </summary>
	private static T Place<T>(string name, Vector3 position) where T : ObjectPoolEntry
	{
		return Spawn<T>(name, e => e.transform.position = position, GameManager.Instance.ParentEffects);
	}

	/// <summary>
	/// A bare GameObject with Rigidbody, BoxCollider and EventController on the named layer, used
	/// as an obstacle or as a vehicle that is not the player's.
	/// </summary>
	private static GameObject Body(string layer, Vector3 position)
	{
		GameObject body = new GameObject(layer + " Body", typeof(Rigidbody), typeof(BoxCollider), typeof(EventController));
		body.layer = LayerMask.NameToLayer(layer);
		body.transform.position = position;
		return body;
	}

	/// <summary>
	/// Calls the trap's OnTriggerEnter directly through SendMessage with the body's collider, so
	/// the trap reacts without any physics step.
	/// </summary>
	private static void Enter(ObjectPoolEntry trap, GameObject body)
	{
		trap.gameObject.SendMessage("OnTriggerEnter", body.GetComponent<Collider>());
	}

	/// <summary>The health the citizen announces on its own EventController from now on.</summary>
	private static List<int> Health(Component citizen)
	{
		List<int> health = new List<int>();
		// Listens on the citizen's own EventController rather than EventManager, so only that
		// citizen's health updates are recorded.
		citizen.GetComponent<EventController>().AddListener<EvntInternalUpdateHealth>(e => health.Add(e.Health));
		return health;
	}

	/// <summary>
	/// Only direct children that are active themselves and carry a T are counted, so objects
	/// switched off, as a returned pooled object is in FoundationTests, drop out.
	/// </summary>
	private static List<T> Active<T>(Transform parent) where T : Component
	{
		List<T> found = new List<T>();
		foreach (Transform child in parent)
		{
			T c = child.GetComponent<T>();
			if (c != null && child.gameObject.activeSelf)
			{
				found.Add(c);
			}
		}
		return found;
	}

	/// <summary>The texts of the damage texts that the action brings up.</summary>
	private static List<string> TextsShownBy(Action action)
	{
		// The snapshot before the action is compared with the set after it, so damage texts still
		// alive from earlier steps are not counted again.
		List<DamageText> before = Active<DamageText>(GameManager.Instance.ParentEffects);
		action();
		return Active<DamageText>(GameManager.Instance.ParentEffects).Where(t => !before.Contains(t))
			.Select(t => t.GetComponentInChildren<TextMeshPro>().text).ToList();
	}

	/// <summary>
	/// Raises EvntVehicleCrash on the citizen's own EventController, with the instance taken from
	/// that controller's GetEvent, not broadcast through EventManager.
	/// </summary>
	private static void Crash(Component citizen, GameObject vehicle, GameObject target, float speed, Vector3 relative)
	{
		EventController ec = citizen.GetComponent<EventController>();
		EvntVehicleCrash e = ec.GetEvent<EvntVehicleCrash>();
		e.Vehicle = vehicle;
		e.Target = target;
		e.Speed = speed;
		e.RelativeVelocity = relative;
		ec.Raise(e);
	}

	/// <summary>
	/// Sends a flame EvntPlayerAttack through EventManager's TriggerEvent, so it is handled at
	/// once; Target decides who reacts, which the police test shows by aiming at another body.
	/// </summary>
	private static void Attack(GameObject target, int damage, string hitEffect = "")
	{
		EvntPlayerAttack e = EventManager.Instance.GetEvent<EvntPlayerAttack>();
		e.Target = target;
		e.Damage = damage;
		e.DamageType = HealthType.Damage_Flame;
		e.BasePosition = GameManager.Instance.GetVehiclePosition();
		e.AttackDirection = Vector3.forward;
		e.HitEffectName = hitEffect;
		EventManager.Instance.TriggerEvent(e);
	}

	/// <summary>
	/// Revival phases are queued, so one frame is advanced here to deliver the phase before the
	/// caller asserts.
	/// </summary>
	private static void Revival(EvntGameRevivalProcess.PhaseType phase)
	{
		EvntGameRevivalProcess e = EventManager.Instance.GetEvent<EvntGameRevivalProcess>();
		e.Phase = phase;
		EventManager.Instance.QueueEvent(e);
		Frames(1);
	}

	private static RectTransform HealthBar(Component owner)
	{
		// Single throws unless exactly one active bar on the 3D canvas belongs to the owner; its
		// "Bar" child is the fill whose width is read.
		FloatingHealthBar bar = Active<FloatingHealthBar>(UIManager.Instance.RttrCanvas3D).Single(b => b.Owner == owner.gameObject);
		return (RectTransform)bar.transform.Find("Bar");
	}

	#endregion

	[Fact]
	public void DamageTextsShowTheirTypeInColourAndSizeRiseAndGoBackBelowGround()
	{
		// The expected colour and font size for each damage type; only the explosion text is
		// larger, 18 against 12.
		var cases = new (HealthType Type, Color Colour, float Size)[]
		{
			(HealthType.Damage_Crash, Color.white, 12.0f),
			(HealthType.Damage_Explosion, new Color32(255, 197, 71, 255), 18.0f),
			(HealthType.Damage_Flame, new Color32(251, 41, 41, 255), 12.0f),
			(HealthType.Damage_Poison, new Color32(179, 71, 236, 255), 12.0f),
		};
		List<DamageText> texts = new List<DamageText>();
		foreach (var c in cases)
		{
			DamageText text = Spawn<DamageText>("Damage_Text_01", d =>
			{
				d.DamageType = c.Type;
				// The damage is given as negative and shown as it is, "-12".
				d.Damage = -12;
				d.Direction = Vector3.right;
				d.HorizontalSpeed = 3.0f;
				d.VerticalSpeed = 10.0f;
				d.transform.position = new Vector3(0.0f, 3.0f, 0.0f);
			}, GameManager.Instance.ParentEffects);
			TextMeshPro tmp = text.GetComponentInChildren<TextMeshPro>();
			Assert.Equal("-12", tmp.text);
			Assert.Equal(c.Colour, tmp.color);
			Assert.Equal(c.Size, tmp.fontSize);
			texts.Add(text);
		}

		// Half a second in, the first text, which started at height 3 with vertical speed 10 and
		// direction +x, is above 5, has moved right and faces the game camera.
		Seconds(0.5f);
		Transform first = texts[0].transform;
		Assert.True(first.position.y > 5.0f && first.position.x > 0.0f);
		Assert.True(first.rotation == CoreManager.Instance.GameCameraObject.transform.rotation);
		// All texts are still shown 1.1 s in and all are gone by 1.4 s, so their lifetime lies
		// between those two times.
		Seconds(0.6f);
		Assert.True(texts.All(t => t.gameObject.activeSelf));
		Seconds(0.3f);
		Assert.True(texts.All(t => !t.gameObject.activeSelf));
	}

	[Fact]
	public void AFollowerStaysOverThePlayerOrOverItsTarget()
	{
		Vehicle(Vector3.zero);
		GameObject target = new GameObject("Target");
		target.transform.position = new Vector3(5.0f, 0.0f, 0.0f);
		FloatingObjectFollower follower = BootScene.UI("Follower", UIManager.Instance.RttrCanvas3D, typeof(FloatingObjectFollower))
			.GetComponent<FloatingObjectFollower>();
		follower.Offset = new Vector2(0.0f, 50.0f);

		follower.FollowPlayer = true;
		follower.Target = target;
		Frames(1);
		// With FollowPlayer on, the Target is ignored; with the vehicle at the origin the follower
		// sits at the offset alone, (0, 50).
		AssertNear(new Vector3(0.0f, 50.0f, 0.0f), follower.transform.localPosition);

		follower.FollowPlayer = false;
		Frames(1);
		Vector3 screen = Camera.main.WorldToScreenPoint(target.transform.position);
		// Following the target, the expected local position is the target's screen point minus
		// (640, 360), plus the offset's 50 in y.
		AssertNear(new Vector3(screen.x - 640.0f, screen.y - 360.0f + 50.0f, 0.0f), follower.transform.localPosition);

		// With neither, it stays where it was.
		Vector3 before = follower.transform.localPosition;
		follower.Target = null;
		// Moving the player shows the follower no longer tracks it once FollowPlayer is off.
		GameManager.Instance.PlayerVehicle.transform.position = new Vector3(-5.0f, 0.0f, 0.0f);
		Frames(1);
		AssertNear(before, follower.transform.localPosition);
	}

	[Fact]
	public void PoliceTakesCrashesOnceAVehicleASecondAndAttacksAimedAtItWithBarAndTexts()
	{
		GameObject player = Vehicle(new Vector3(0.0f, 0.0f, -5.0f));
		HostileCitizen police = Place<HostileCitizen>("Police_Patrol_Car_01", new Vector3(0.0f, 0.0f, 5.0f));
		List<int> health = Health(police);
		// The block stands 3 units beyond the police and the other vehicle body 3 units to its
		// side, giving a non-player obstacle and a non-player vehicle.
		GameObject block = Body("Block", new Vector3(0.0f, 0.0f, 8.0f));
		GameObject other = Body("Vehicle", new Vector3(3.0f, 0.0f, 5.0f));
		Vector3 fast = new Vector3(0.0f, 0.0f, 30.0f);

		// Both damages are half the speed: the police's own crash into the block at speed 40 costs
		// 20, and the player hitting it with a relative velocity of 30 (Speed 0) costs 15.
		Assert.Equal(new[] { "-20" }, TextsShownBy(() => Crash(police, police.gameObject, block, 40.0f, Vector3.zero)));
		Assert.Equal(new[] { "-15" }, TextsShownBy(() => Crash(police, police.gameObject, player, 0.0f, fast)));
		// A second hit from the same vehicle straight away shows nothing, because a vehicle hurts
		// the police at most once a second.
		Assert.Empty(TextsShownBy(() => Crash(police, police.gameObject, player, 0.0f, fast)));
		// After 1.1 s the player can hurt it again, and this 15 becomes the third health value,
		// 50.
		Seconds(1.1f);
		Crash(police, police.gameObject, player, 0.0f, fast);
		// Under 10 damage is dropped.
		Assert.Empty(TextsShownBy(() => Crash(police, police.gameObject, other, 0.0f, new Vector3(0.0f, 0.0f, 10.0f))));
		// Health goes 100 to 80, 65 and 50, with one update for each hit that was accepted.
		Assert.Equal(new[] { 80, 65, 50 }, health);

		// An attack aimed at another object shows no text and leaves the police alone.
		Assert.Empty(TextsShownBy(() => Attack(other, 30)));
		Assert.Equal(new[] { "-30" }, TextsShownBy(() => Attack(police.gameObject, 30)));
		// Trap damage of zero does nothing.
		police.GetComponent<EventController>().Raise(new EvntGameTrapDamage());
		// 50 minus the attack's 30 gives 20; the zero-damage trap event adds no entry.
		Assert.Equal(new[] { 80, 65, 50, 20 }, health);
		// To three decimal places, the bar fill is 16 wide at 20 health.
		Assert.Equal(16.0f, HealthBar(police).sizeDelta.x, 3);
	}

	[Fact]
	public void RevivalClearsThePoliceWhoseWreckStaysUntilItIsFarOffScreen()
	{
		Vehicle(Vector3.zero);
		HostileCitizen police = Place<HostileCitizen>("Police_Patrol_Car_01", new Vector3(0.0f, 0.0f, 5.0f));
		List<int> health = Health(police);
		List<ECitizenType> dead = new List<ECitizenType>();
		EventManager.Instance.AddListener<EvntCitizenDead>(e => dead.Add(e.Type));
		List<EvntHostileCitizenDisappear> gone = Heard<EvntHostileCitizenDisappear>();

		// The Start phase alone does nothing to the police.
		Revival(EvntGameRevivalProcess.PhaseType.Start);
		Assert.Empty(health);
		// On Check_Success the police is killed: an extra frame later it reports health 0, and
		// EvntCitizenDead of type Police is broadcast.
		Revival(EvntGameRevivalProcess.PhaseType.Check_Success);
		Frames(1);
		Assert.Equal(new[] { 0 }, health);
		Assert.Equal(new[] { ECitizenType.Police }, dead);
		// A dead police takes no further attack damage and shows no text.
		Assert.Empty(TextsShownBy(() => Attack(police.gameObject, 30)));

		// 2.1 s later the wreck is still active while it is near the player, and no disappearance
		// has been announced.
		Seconds(2.1f);
		Assert.True(police.gameObject.activeSelf);
		Assert.Empty(gone);

		// Once it is 300 units off, within two frames EvntHostileCitizenDisappear is heard once
		// and the wreck switches off.
		police.transform.position = new Vector3(300.0f, 0.0f, 5.0f);
		Frames(2);
		Assert.Single(gone);
		Assert.False(police.gameObject.activeSelf);
	}

	[Fact]
	public void APeacefulCitizenIdlesThenWandersAroundItsSpawnPoint()
	{
		// Seeds UnityEngine.Random so the idle time and walk target come out the same on every
		// run.
		UnityEngine.Random.InitState(3);
		Vector3 spawn = new Vector3(5.0f, 0.0f, 5.0f);
		PeacefulCitizen citizen = Place<PeacefulCitizen>("PC_BadDude_01", spawn);
		Animator animator = citizen.GetComponentInChildren<Animator>();

		// 2.9 s after spawning it has not moved.
		Seconds(2.9f);
		AssertNear(spawn, citizen.transform.position);
		// Waits up to 400 frames for the Walk flag, stopping as soon as it is set; the assertion
		// after the loop fails if it never was.
		for (int i = 0; i < 400 && !animator.GetBool("Walk"); ++i)
		{
			Frames(1);
		}
		Assert.True(animator.GetBool("Walk"));
		float farthest = 0.0f;
		// Follows the walk until the flag drops, keeping the farthest distance from spawn and
		// checking that the citizen stays at height 0.
		for (int i = 0; i < 400 && animator.GetBool("Walk"); ++i)
		{
			Frames(1);
			farthest = Mathf.Max(farthest, (citizen.transform.position - spawn).magnitude);
			Assert.Equal(0.0f, citizen.transform.position.y);
		}
		Assert.False(animator.GetBool("Walk"));
		// It must have moved more than 0.01 but never farther than its WalkRadius.
		Assert.InRange(farthest, 0.01f, citizen.WalkRadius);
	}

	[Fact]
	public void APeacefulCitizenDiesByCrashExplosionAttackAndDeathAttack()
	{
		GameObject player = Vehicle(Vector3.zero);
		GameObject bomb = new GameObject("Bomb");
		GameObject reaper = new GameObject("Reaper");
		// Sounds requested before this point are left out of the final count.
		int sounds = MasterAudio.RequestedSounds.Count;
		List<(ECitizenType Type, GameObject Killer, int Reward)> dead = new List<(ECitizenType, GameObject, int)>();
		EventManager.Instance.AddListener<EvntCitizenDead>(e => dead.Add((e.Type, e.Killer, e.Reward)));
		// For each case: the Animator trigger the kill should set (null for the death attack,
		// which is not checked), the object expected as Killer, and the action that kills; speed
		// 40 is expected to knock back and 100 to fling away.
		var cases = new (string Trigger, GameObject Killer, Action<PeacefulCitizen> Kill)[]
		{
			("Knockback Die", player, c => Crash(c, player, c.gameObject, 40.0f, Vector3.zero)),
			("Fly Away Die", player, c => Crash(c, player, c.gameObject, 100.0f, Vector3.zero)),
			("Fly Away Die", bomb, c =>
			{
				// The blast centre is 1 unit from the citizen with radius 3, so it reaches it, and
				// the bomb is the owner expected as killer.
				EvntGameExplosion e = EventManager.Instance.GetEvent<EvntGameExplosion>();
				e.Owner = bomb;
				e.Position = c.transform.position + Vector3.right;
				e.Radius = 3.0f;
				EventManager.Instance.TriggerEvent(e);
			}),
			("Knockback Die", player, c => Attack(c.gameObject, 10, "Hit_Closed_01")),
			(null, reaper, c =>
			{
				EvntGameDeathAttack e = new EvntGameDeathAttack { Owner = reaper, DeathEffectName = "DeathAttack_Hit_01" };
				c.GetComponent<EventController>().Raise(e);
			}),
		};

		foreach (var c in cases)
		{
			dead.Clear();
			// A fresh citizen from the pool for each case, always at z 5.
			PeacefulCitizen citizen = Place<PeacefulCitizen>("PC_BadDude_01", new Vector3(0.0f, 0.0f, 5.0f));
			c.Kill(citizen);
			if (c.Trigger != null)
			{
				Assert.True(citizen.GetComponentInChildren<Animator>().GetBool(c.Trigger));
			}
			// Gives the dying citizen up to 100 frames to switch off; EvntCitizenDead must not be
			// heard while it is still dying.
			for (int i = 0; i < 100 && citizen.gameObject.activeSelf; ++i)
			{
				Frames(1);
				Assert.Empty(dead);
			}
			Assert.False(citizen.gameObject.activeSelf);
			if (c.Trigger != null)
			{
				// For the animated deaths, the body has been moved more than a unit from where it
				// stood.
				Assert.True((citizen.transform.position - new Vector3(0.0f, 0.0f, 5.0f)).magnitude > 1.0f);
			}
			// One frame after it switches off, exactly one EvntCitizenDead arrives with type
			// Peaceful, the case's killer and reward 10.
			Frames(1);
			Assert.Equal(new[] { (ECitizenType.Peaceful, c.Killer, 10) }, dead);
			// Exactly one Citizen_Destroy_01 effect is active, and 1.1 s later no particle effect
			// is left.
			Assert.Single(Active<ParticleController>(GameManager.Instance.ParentEffects), p => p.name == "Citizen_Destroy_01");
			Seconds(1.1f);
			Assert.Empty(Active<ParticleController>(GameManager.Instance.ParentEffects));
		}
		// Five cases give five destroy sounds.
		Assert.Equal(5, MasterAudio.RequestedSounds.Skip(sounds).Count(s => s == "SFX_Citizen_Destroy"));
	}

	[Fact]
	public void ACoinSplattersThenFliesToTheVehicleAndPays()
	{
		Vehicle(new Vector3(0.0f, 0.0f, 20.0f));
		List<(MoneyType Type, int Amount)> paid = new List<(MoneyType, int)>();
		EventManager.Instance.AddListener<EvntGameObtainMoneyParticle>(e => paid.Add((e.Type, e.Amount)));
		RewardSplatter coin = Spawn<RewardSplatter>("Money_Particle_01", r =>
		{
			r.Type = MoneyType.Like;
			r.Reward = 7;
		}, GameManager.Instance.ParentEffects);
		// The coin's starting distance to the vehicle, used as a bound at the end.
		float start = (coin.transform.position - GameManager.Instance.GetVehiclePosition()).magnitude;

		// Splatter phase: 0.4 s in, the coin is above height 1 and has paid nothing yet.
		Seconds(0.4f);
		Assert.True(coin.transform.position.y > 1.0f);
		Assert.Empty(paid);

		// Then up to 300 frames for it to reach the vehicle and switch off.
		for (int i = 0; i < 300 && coin.gameObject.activeSelf; ++i)
		{
			Frames(1);
		}
		Assert.False(coin.gameObject.activeSelf);
		// It switched off near the vehicle: under 4 units and closer than where it began.
		Assert.True((coin.transform.position - GameManager.Instance.GetVehiclePosition()).magnitude < Mathf.Min(4.0f, start));
		// Payment arrives one frame later, once, with the type and reward set at spawn.
		Frames(1);
		Assert.Equal(new[] { (MoneyType.Like, 7) }, paid);
	}

	[Fact]
	public void TheExplosionSwitchDropsSpacedBombsAfterItsDelayForThePlayerOnly()
	{
		// A fixed seed keeps the bomb count and positions the same from run to run.
		UnityEngine.Random.InitState(7);
		GameObject player = Vehicle(Vector3.zero);
		SFExplosionSwitch trap = Place<SFExplosionSwitch>("SF_ExplosionSwitch_01", new Vector3(0.0f, 0.0f, 5.0f));
		GameObject effect = trap.transform.Find("Active Effect").gameObject;
		List<Vector3> explosions = new List<Vector3>();
		EventManager.Instance.AddListener<EvntGameExplosion>(e => explosions.Add(e.Position));

		// A body on the vehicle layer that is not the player sets off nothing within 2 s.
		Enter(trap, Body("Vehicle", new Vector3(0.0f, 0.0f, 5.0f)));
		Seconds(2.0f);
		Assert.False(effect.activeSelf);
		Assert.Empty(Active<SFTimeBomb>(GameManager.Instance.ParentEffects));

		// The player sets it off at once: the effect turns on and the switch sound is requested.
		Enter(trap, player);
		Assert.True(effect.activeSelf);
		Assert.Equal("SFX_SF_ExplosionSwitch", MasterAudio.RequestedSounds.Last());
		// The first bomb appears between 0.9 and 1.1 s after the trigger.
		Seconds(0.9f);
		Assert.Empty(Active<SFTimeBomb>(GameManager.Instance.ParentEffects));
		Seconds(0.2f);
		Assert.Single(Active<SFTimeBomb>(GameManager.Instance.ParentEffects));

		// By 7.1 s after the trigger it has finished: the effect is off, the Reload flag is set on
		// its mesh animator, and 2 to 4 explosions were heard.
		Seconds(6.0f);
		Assert.False(effect.activeSelf);
		Assert.True(trap.transform.Find("Mesh").GetComponent<Animator>().GetBool("Reload"));
		Assert.InRange(explosions.Count, 2, 4);
		// Every pair of blast points is at least 10 units apart, a squared distance of 100.
		for (int i = 0; i < explosions.Count; ++i)
		{
			for (int j = i + 1; j < explosions.Count; ++j)
			{
				Assert.True((explosions[i] - explosions[j]).sqrMagnitude >= 100.0f);
			}
		}
	}

	[Fact]
	public void ATimeBombExplodesAfterItsDelayHurtingOnlyTheCitizensInItsRadius()
	{
		Vehicle(new Vector3(0.0f, 0.0f, -20.0f));
		// The bomb sits at (0, 0, 5) with radius 8: this police is 3 units away and the next one
		// 12, one inside and one outside.
		HostileCitizen inside = Place<HostileCitizen>("Police_Patrol_Car_01", new Vector3(3.0f, 0.0f, 5.0f));
		HostileCitizen outside = Place<HostileCitizen>("Police_Patrol_Car_01", new Vector3(12.0f, 0.0f, 5.0f));
		List<int> insideHealth = Health(inside);
		List<int> outsideHealth = Health(outside);
		List<float> stunned = new List<float>();
		// The police inside also hears the explosion on its own controller, radius included.
		inside.GetComponent<EventController>().AddListener<EvntGameExplosion>(e => stunned.Add(e.Radius));
		List<(GameObject Owner, int Damage, float Radius)> heard = new List<(GameObject, int, float)>();
		EventManager.Instance.AddListener<EvntGameExplosion>(e => heard.Add((e.Owner, e.Damage, e.Radius)));
		SFTimeBomb bomb = Place<SFTimeBomb>("SF_TimeBomb_01", new Vector3(0.0f, 0.0f, 5.0f));

		// Still silent and active at 1.9 s; by 2.1 s there is exactly one explosion, with the bomb
		// as owner, damage 40 and radius 8, and the bomb has switched off.
		Seconds(1.9f);
		Assert.Empty(heard);
		Assert.True(bomb.gameObject.activeSelf);
		Seconds(0.2f);
		Assert.Equal(new[] { (bomb.gameObject, 40, 8.0f) }, heard);
		Assert.False(bomb.gameObject.activeSelf);
		// 100 minus 40 gives 60.
		Assert.Equal(new[] { 60 }, insideHealth);
		Assert.Equal(new[] { 8.0f }, stunned);
		// The police 12 units away, beyond radius 8, gets no health update.
		Assert.Empty(outsideHealth);
	}

	[Fact]
	public void TheForceFieldShovesAndHurtsThePlayerAndAVehicleOncePerVictimASecond()
	{
		GameObject player = Vehicle(Vector3.zero);
		SFForceField trap = Place<SFForceField>("SF_ForceField_01", new Vector3(0.0f, 0.0f, 2.0f));
		GameObject effect = trap.transform.Find("Active Effect").gameObject;
		List<(HealthType Type, int Damage)> playerHurt = new List<(HealthType, int)>();
		EventManager.Instance.AddListener<EvntGameTrapDamage>(e => playerHurt.Add((e.DamageType, e.Damage)));
		HostileCitizen police = Place<HostileCitizen>("Police_Patrol_Car_01", new Vector3(3.0f, 0.0f, 2.0f));
		List<int> policeHealth = Health(police);

		// Two entries in a row give one shove and one damage event: a second entry within the
		// second is ignored.
		Enter(trap, player);
		Enter(trap, player);
		Frames(1);
		// The shove leaves the vehicle moving at 8 to 12 a frame later.
		Assert.InRange(player.GetComponent<Rigidbody>().velocity.magnitude, 8.0f, 12.0f);
		Assert.True(effect.activeSelf);
		Assert.Equal("SFX_SF_ForceField", MasterAudio.RequestedSounds.Last());
		Assert.Single(playerHurt);
		Assert.Equal(HealthType.Damage_Electric, playerHurt[0].Type);
		// The player's damage is electric and varies between 10 and 20.
		Assert.InRange(playerHurt[0].Damage, 10, 20);

		// Texts are captured for the police's first entry only; the second entry straight away
		// adds no health update.
		List<string> texts = TextsShownBy(() => Enter(trap, police.gameObject));
		Enter(trap, police.gameObject);
		Assert.Single(policeHealth);
		Assert.InRange(policeHealth[0], 80, 90);
		// The text shows the health lost, so health 85 gives "-15".
		Assert.Equal(new[] { (policeHealth[0] - 100).ToString() }, texts);

		// After 1.1 s the effect is off and each victim can be hurt once more.
		Seconds(1.1f);
		Assert.False(effect.activeSelf);
		Enter(trap, player);
		Enter(trap, police.gameObject);
		Frames(1);
		Assert.Equal(2, playerHurt.Count);
		Assert.Equal(2, policeHealth.Count);
	}

	[Fact]
	public void TheLaserTowerFiresFromEachHoleInTheAreaAndPausesItsTurnAfterAShot()
	{
		Vehicle(Vector3.zero);
		// The second tower, 200 units away, never fires.
		SFLaserTower tower = Place<SFLaserTower>("SF_LaserTower_01", new Vector3(10.0f, 0.0f, 0.0f));
		SFLaserTower far = Place<SFLaserTower>("SF_LaserTower_01", new Vector3(200.0f, 0.0f, 0.0f));
		Transform bullets = GameManager.Instance.ParentProjectiles;

		// The first shot comes between 0.9 and 1.1 s: two bullets, both owned by the near tower.
		Seconds(0.9f);
		Assert.Empty(Active<ProjectileController>(bullets));
		Seconds(0.2f);
		List<ProjectileController> shot = Active<ProjectileController>(bullets);
		Assert.Equal(2, shot.Count);
		Assert.All(shot, b => Assert.Same(tower.gameObject, b.Owner));
		// One bullet along each hole's facing.
		Vector3 backward = tower.transform.Find("Fire Hole/1").forward * 40.0f;
		// Each bullet's velocity is its hole's forward times 40; exactly one matches hole 0 and
		// exactly one matches hole 1.
		Assert.Single(shot, b => (b.Velocity - tower.transform.Find("Fire Hole/0").forward * 40.0f).magnitude < 0.01f);
		ProjectileController back = Assert.Single(shot, b => (b.Velocity - backward).magnitude < 0.01f);

		// For 0.4 s after the shot the tower's rotation stays fixed while the bullet moves
		// straight at its velocity; by 0.6 s the tower is turning again.
		Quaternion turned = tower.transform.rotation;
		Vector3 from = back.transform.position;
		Seconds(0.4f);
		Assert.True(tower.transform.rotation == turned);
		AssertNear(from + back.Velocity * 0.4f, back.transform.position);
		Seconds(0.2f);
		Assert.False(tower.transform.rotation == turned);

		// About 2.1 s after firing, the bullet has switched off.
		Seconds(1.5f);
		Assert.False(back.gameObject.activeSelf);
		Assert.DoesNotContain(Active<ProjectileController>(bullets), b => b.Owner == far.gameObject);
	}

	[Fact]
	public void TheSlowFieldSlowsEachVictimOnceForThreeSeconds()
	{
		GameObject player = Vehicle(Vector3.zero);
		SFSlowField trap = Place<SFSlowField>("SF_SlowField_01", new Vector3(0.0f, 0.0f, 2.0f));
		GameObject effect = trap.transform.Find("Activation Effect").gameObject;
		List<VehicleModInfo> slowed = new List<VehicleModInfo>();
		// Listens on the player's own controller, where the speed change is raised.
		player.GetComponent<EventController>().AddListener<EvntInternalModifyVehicleSpeed>(e => slowed.Add(e.Info));

		// One entry gives one modification: speed ratio 0.5 for 3 seconds, removed by time, plus
		// the activation effect and the field's sound.
		Enter(trap, player);
		VehicleModInfo info = Assert.Single(slowed);
		Assert.Equal(VehicleModInfo.ModificationType.Ratio, info.SpeedType);
		Assert.Equal(VehicleModInfo.EDisappearType.Time, info.DisappearType);
		Assert.Equal(3.0f, info.Duration);
		Assert.Equal(0.5f, info.SpeedValue);
		Assert.True(effect.activeSelf);
		Assert.Equal("SFX_SF_SlowField", MasterAudio.RequestedSounds.Last());

		// Within the 3 s, entering again adds nothing, and the activation effect is already off.
		Seconds(2.9f);
		Enter(trap, player);
		Assert.Single(slowed);
		Assert.False(effect.activeSelf);
		// At 3.1 s the same player can be slowed again.
		Seconds(0.2f);
		Enter(trap, player);
		Assert.Equal(2, slowed.Count);
	}
}
