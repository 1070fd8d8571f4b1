/*
 * Builds a whole scene in code, in the order a scene file would load it. Build resets the Engine,
 * places the camera and makes an inactive Prefabs root. It then adds each manager through Add<T>,
 * which sets the manager's fields while its object is still inactive. The canvases and the modal
 * dialogue are made before UIManager, and the vehicles before GameManager, so each setup can hand
 * them over. ObjectPoolManager comes last and receives every prefab, each built under the Prefabs
 * root. Prefabs is null until Build sets it, so the prefab builders only work inside or after
 * Build.
 */
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds, in code, the boot scene that the editor would load: the camera, the managers with what
/// their inspector fields hold, the canvases and the prefabs handed to the object pool. Art is blank.
/// </summary>
public static class BootScene
{
	/// <summary>
	/// Root that every pooled prefab is parented to; it is set by Build and stays inactive.
	/// </summary>
	public static Transform Prefabs { get; private set; }

	/// <summary>
	/// Objects come up in the order listed. A Unity component wakes when its object first becomes
	/// active, so each manager wakes during its own Add call, after all the managers above it.
	/// </summary>
	public static void Build()
	{
		Engine.Reset();

		GameObject camera = new GameObject("Main Camera", typeof(Camera));
		// The MainCamera tag is what Camera.main looks up.
		camera.tag = "MainCamera";
		// From (0, 10, -10), LookAt the origin gives a view 10 up and 10 back, so the camera
		// pitches 45 degrees downward.
		camera.transform.position = new Vector3(0.0f, 10.0f, -10.0f);
		camera.transform.LookAt(Vector3.zero);

		// Prefabs sit under an inactive root, so none of them wakes up before it is copied.
		GameObject prefabs = new GameObject("Prefabs");
		// This is set before any child is added, so no prefab is ever active in the hierarchy
		// while it is built.
		prefabs.SetActive(false);
		Prefabs = prefabs.transform;

		// The null setup is skipped in Add, and the object is only switched on.
		Add<EventManager>("EventManager", null);
		Add<ResourceManager>("ResourceManager", rm =>
		{
			// Three icons; Program prints this count back.
			rm.ViewerIcons = new Sprite[] { BlankSprite("viewer_0"), BlankSprite("viewer_1"), BlankSprite("viewer_2") };
			rm.BGMOnSprite = BlankSprite("bgm_on");
			rm.BGMOffSprite = BlankSprite("bgm_off");
			rm.SFXOnSprite = BlankSprite("sfx_on");
			rm.SFXOffSprite = BlankSprite("sfx_off");
			// The material is made in code with only a name set, because the art is blank.
			rm.StudioEquippedMaterial = new Material(Shader.Find("Unlit/Color")) { name = "Studio Equipped" };
		});

		// An overlay canvas: its centre is the centre of the screen.
		GameObject canvas3D = UI("Canvas 3D", null, typeof(Canvas));
		// For a 1920x1080 screen this is (960, 540), and the size is 1920x1080.
		canvas3D.transform.position = new Vector3(Screen.width * 0.5f, Screen.height * 0.5f, 0.0f);
		((RectTransform)canvas3D.transform).sizeDelta = new Vector2(Screen.width, Screen.height);
		// Holds the modal dialogue, the HUD and the lobby option. Its size is left at its default.
		GameObject canvasUI = UI("Canvas UI", null, typeof(Canvas));
		// Built before UIManager so that its setup can take the component.
		GUIModalDialogue modal = BuildModalDialogue(canvasUI.transform);

		Add<UIManager>("UIManager", ui =>
		{
			ui.RttrCanvas3D = (RectTransform)canvas3D.transform;
			ui.ModalDialogue = modal;
			// The frequency rises with rarity, from 1.0 for Common to 3.0 for Myth in steps of
			// 0.5, with one entry for each rarity used.
			ui.FlashingInfos.Add(Flashing(Common.Rarity.Common, Color.white, Color.gray, 1.0f));
			ui.FlashingInfos.Add(Flashing(Common.Rarity.Rare, new Color(0.0f, 1.0f, 1.0f, 1.0f), Color.blue, 1.5f));
			ui.FlashingInfos.Add(Flashing(Common.Rarity.Epic, new Color(1.0f, 0.0f, 1.0f, 1.0f), new Color(0.5f, 0.0f, 0.5f, 1.0f), 2.0f));
			ui.FlashingInfos.Add(Flashing(Common.Rarity.Legendary, Color.yellow, new Color(1.0f, 0.5f, 0.0f, 1.0f), 2.5f));
			ui.FlashingInfos.Add(Flashing(Common.Rarity.Myth, Color.red, new Color(0.5f, 0.0f, 0.0f, 1.0f), 3.0f));
			ui.StudioPickingColor = Color.green;
		});

		List<string> vehicleKeys;
		// The keys are read before GameManager is added, so its setup makes one vehicle per key,
		// in the order returned.
		GameDataEditor.GDEDataManager.GetAllDataKeysBySchema("Vehicle", out vehicleKeys);
		Add<GameManager>("GameManager", gm =>
		{
			foreach (string vehicleKey in vehicleKeys)
			{
				// Each vehicle is a root object that is still inactive.
				gm.Vehicles.Add(BuildPlayerVehicle(vehicleKey));
			}
			// A null parent makes both of these root objects in the scene.
			gm.ParentEffects = Object("Effects", null).transform;
			gm.ParentProjectiles = Object("Projectiles", null).transform;
		});
		Add<CoreManager>("CoreManager", cm =>
		{
			cm.GameCamera = camera.GetComponent<Camera>();
			cm.GameCameraObject = camera;
		});
		// The HUD is built after GameManager and CoreManager are up. Its components are added to
		// active objects, so they wake when they are added.
		BuildPlayerHUD(canvasUI.transform);
		BuildLobbyOption(canvasUI.transform);
		Add<IAPManager>("IAPManager", null);

		// The pool gets 24 prefabs, the count Program prints. A prefab's root name is what callers
		// ask the pool for: Citizen asks for "Damage_Text_01", the name BuildDamageText gives.
		// Renaming a prefab here breaks such lookups.
		Add<ObjectPoolManager>("ObjectPoolManager", pool =>
		{
			pool.Prefabs.Add(BuildHealthBar());
			pool.Prefabs.Add(BuildFloatingLabel("Floating_Health_01"));
			pool.Prefabs.Add(BuildEffect("Hit_Closed_01"));
			pool.Prefabs.Add(BuildGachaBox("Gacha_Box_Common"));
			pool.Prefabs.Add(BuildDonationEntry());
			pool.Prefabs.Add(BuildRegion("Region_Desert_01", "plf_desert_local_tv", "plf_oasis_live", "plf_zoofreeca_tv"));
			pool.Prefabs.Add(BuildRegion("Region_SF_01", "plf_tatooine_tv", "plf_trooper_live", "plf_vader_stream"));
			pool.Prefabs.Add(BuildRegion("Region_Arcade_01", "plf_8bit_live", "plf_16bitube", "plf_atarrii_tv"));
			pool.Prefabs.Add(BuildInfoBuilding());
			pool.Prefabs.Add(BuildActionFeedback());
			pool.Prefabs.Add(BuildDamageText());
			pool.Prefabs.Add(BuildRewardSplatter("Money_Particle_01"));
			pool.Prefabs.Add(BuildPeacefulCitizen("PC_BadDude_01"));
			pool.Prefabs.Add(BuildPoliceCitizen("Police_Patrol_Car_01"));
			pool.Prefabs.Add(BuildEffect("Citizen_Destroy_01"));
			pool.Prefabs.Add(BuildEffect("DeathAttack_Hit_01"));
			pool.Prefabs.Add(BuildExplosionSwitch());
			pool.Prefabs.Add(BuildForceField());
			pool.Prefabs.Add(BuildSlowField());
			pool.Prefabs.Add(BuildLaserTower());
			pool.Prefabs.Add(BuildTimeBomb());
			pool.Prefabs.Add(BuildProjectile("SF_Laser_Bullet_01"));
			pool.Prefabs.Add(BuildStudioEquipment("Desk_ClassicB_01"));
			pool.Prefabs.Add(BuildStudioEquipment("Chair_ClassicB_01"));
		});
	}

	#region Helpers

	/// <summary>
	/// A scene object whose fields are set before it wakes up, as a scene file would give them.
	/// </summary>
	public static T Add<T>(string name, Action<T> setup) where T : Component
	{
		// The object starts inactive, so the component added next does not wake until setup has
		// filled its fields, as a scene file would.
		GameObject go = new GameObject(name);
		go.SetActive(false);
		T component = go.AddComponent<T>();
		if (setup != null)
		{
			setup(component);
		}
		// Activation wakes the component, with its fields already set.
		go.SetActive(true);
		return component;
	}

	/// <summary>
	/// Passing false to SetParent keeps local values as given. A null parent leaves the object at
	/// the scene root.
	/// </summary>
	public static GameObject Object(string name, Transform parent, params Type[] components)
	{
		GameObject go = new GameObject(name, components);
		go.transform.SetParent(parent, false);
		return go;
	}

	/// <summary>
	/// RectTransform goes in with the GameObject, replacing its Transform before any other
	/// component is added. The casts to RectTransform elsewhere rely on this.
	/// </summary>
	public static GameObject UI(string name, Transform parent, params Type[] components)
	{
		GameObject go = Object(name, parent, typeof(RectTransform));
		foreach (Type type in components)
		{
			go.AddComponent(type);
		}
		return go;
	}

	public static Sprite BlankSprite(string name)
	{
		// A 32x32 texture with its pivot at the centre.
		Sprite sprite = Sprite.Create(new Texture2D(32, 32), new Rect(0.0f, 0.0f, 32.0f, 32.0f), new Vector2(0.5f, 0.5f));
		sprite.name = name;
		return sprite;
	}

	#endregion

	#region Scene Objects

	/// <summary>
	/// The Background and Dialogue start hidden. GUIModalDialogue is added last, after every child
	/// exists, because on an active object it wakes as soon as it is added.
	/// </summary>
	private static GUIModalDialogue BuildModalDialogue(Transform canvas)
	{
		GameObject root = UI("Modal Dialogue", canvas);
		UI("Background", root.transform, typeof(Image)).SetActive(false);
		GameObject dialogue = UI("Dialogue", root.transform);
		dialogue.SetActive(false);
		GameObject yesNo = UI("YesNo Panel", dialogue.transform);
		UI("YES", yesNo.transform, typeof(Image), typeof(Button));
		UI("NO", yesNo.transform, typeof(Image), typeof(Button));
		GameObject ok = UI("OK Panel", dialogue.transform);
		UI("OK", ok.transform, typeof(Image), typeof(Button));
		UI("Question", dialogue.transform, typeof(TextMeshProUGUI));
		return root.AddComponent<GUIModalDialogue>();
	}

	/// <summary>
	/// A player's vehicle, kept out of the game until GameManager puts it in.
	/// </summary>
	private static PlayerVehicleController BuildPlayerVehicle(string vehicleKey)
	{
		// Wheel positions sit ±0.8 sideways and ±1.3 fore and aft, giving a 1.6 track and a 2.6
		// wheelbase.
		GameObject vehicle = new GameObject("Vehicle " + vehicleKey, typeof(Rigidbody), typeof(BoxCollider), typeof(EventController));
		vehicle.layer = LayerMask.NameToLayer("Player");
		// The object is made inactive before the controller is added, so DataKey and both axles
		// are set before the controller wakes.
		vehicle.SetActive(false);
		PlayerVehicleController controller = vehicle.AddComponent<PlayerVehicleController>();
		controller.DataKey = vehicleKey;
		controller.FrontWheel = new AxleInfo
		{
			ColliderLeft = Wheel("Wheel FL", vehicle.transform, new Vector3(-0.8f, 0.0f, 1.3f)),
			ColliderRight = Wheel("Wheel FR", vehicle.transform, new Vector3(0.8f, 0.0f, 1.3f)),
		};
		controller.RearWheel = new AxleInfo
		{
			ColliderLeft = Wheel("Wheel RL", vehicle.transform, new Vector3(-0.8f, 0.0f, -1.3f)),
			ColliderRight = Wheel("Wheel RR", vehicle.transform, new Vector3(0.8f, 0.0f, -1.3f)),
		};
		return controller;
	}

	private static WheelCollider Wheel(string name, Transform vehicle, Vector3 position)
	{
		// The wheel is a child of the vehicle, so the position given is local to the vehicle.
		GameObject wheel = Object(name, vehicle, typeof(WheelCollider));
		wheel.transform.localPosition = position;
		return wheel.GetComponent<WheelCollider>();
	}

	#endregion

	#region Player HUD

	/// <summary>
	/// The in-game HUD on the UI canvas (weapon panel, health bar, debug panel, revive panel) and
	/// the audio listener that follows the player's vehicle.
	/// </summary>
	private static void BuildPlayerHUD(Transform canvas)
	{
		GameObject weapon = UI("Basic Weapon", canvas);
		// This repeats the pattern of Add: the weapon stays inactive until its sprites are set at
		// the end of this block.
		weapon.SetActive(false);
		UI("Gauge", weapon.transform, typeof(Image));
		GameObject ammo = UI("Ammo", weapon.transform);
		// Ten ammo images, at x = 40 for the first up to 400 for the tenth.
		for (int i = 1; i <= 10; ++i)
		{
			UI(i.ToString(), ammo.transform, typeof(Image)).transform.localPosition = new Vector3(40.0f * i, 0.0f, 0.0f);
		}
		UI("Highlight", ammo.transform, typeof(Image));
		UI("Ammo Label", weapon.transform, typeof(Image));
		UI("On Label", weapon.transform, typeof(Image));
		UI("Off Label", weapon.transform, typeof(Image));
		GUIBasicWeapon basicWeapon = weapon.AddComponent<GUIBasicWeapon>();
		// Three ammo states. The labels below hold two sprites each, in the order off, on, as
		// their names give.
		basicWeapon.AmmoSprites = new Sprite[] { BlankSprite("ammo_normal"), BlankSprite("ammo_activated"), BlankSprite("ammo_used") };
		basicWeapon.AmmoLabel = new Sprite[] { BlankSprite("ammo_label_off"), BlankSprite("ammo_label_on") };
		basicWeapon.OnLabel = new Sprite[] { BlankSprite("on_label_off"), BlankSprite("on_label_on") };
		basicWeapon.OffLabel = new Sprite[] { BlankSprite("off_label_off"), BlankSprite("off_label_on") };
		weapon.SetActive(true);

		GameObject health = UI("Health Bar", canvas);
		UI("Bar", health.transform, typeof(Image));
		UI("Text", health.transform, typeof(TextMeshProUGUI));
		// The component is added after Bar and Text exist. Program reads that Text.
		health.AddComponent<HealthBarController>();

		GameObject debug = UI("Debug Vehicle Panel", canvas);
		// UIPath reuses "Normal" and "Drift" on the second pass through, so each group ends up
		// with FFS and SFS under one parent.
		foreach (string slider in new[] { "Normal/FFS", "Normal/SFS", "Drift/FFS", "Drift/SFS" })
		{
			UIPath(debug.transform, slider + "/Slider", typeof(Slider)).GetComponent<Slider>().maxValue = 5.0f;
			UIPath(debug.transform, slider + "/Value", typeof(TextMeshProUGUI));
		}
		UIPath(debug.transform, "Information/Friction/Value", typeof(TextMeshProUGUI));
		foreach (string info in new[] { "Speed", "Steer", "Torque", "Brake L", "Brake R" })
		{
			UIPath(debug.transform, "Information/" + info, typeof(TextMeshProUGUI));
		}
		// The Drift line starts hidden.
		UIPath(debug.transform, "Information/Drift", typeof(TextMeshProUGUI)).SetActive(false);
		DebugVehiclePanel panel = debug.AddComponent<DebugVehiclePanel>();
		// These Find paths resolve through the objects that UIPath made above. The listeners can
		// only be added once the panel exists.
		debug.transform.Find("Normal/FFS/Slider").GetComponent<Slider>().onValueChanged.AddListener(panel.OnChangedNormalFFS);
		debug.transform.Find("Normal/SFS/Slider").GetComponent<Slider>().onValueChanged.AddListener(panel.OnChangedNormalSFS);
		debug.transform.Find("Drift/FFS/Slider").GetComponent<Slider>().onValueChanged.AddListener(panel.OnChangedDriftFFS);
		debug.transform.Find("Drift/SFS/Slider").GetComponent<Slider>().onValueChanged.AddListener(panel.OnChangedDriftSFS);

		// The revive panel's parts stay hidden until the first game over starts it.
		GameObject gameOver = UI("First Game Over", canvas);
		UIPath(gameOver.transform, "Selection/Time Gauge/Progress", typeof(Image));
		Button revival = UIPath(gameOver.transform, "Selection/Revival", typeof(Image), typeof(Button)).GetComponent<Button>();
		UIPath(gameOver.transform, "Restart Counter/Count", typeof(TextMeshProUGUI));
		// Both are hidden after their children are made, because UIPath creates everything active.
		gameOver.transform.Find("Selection").gameObject.SetActive(false);
		gameOver.transform.Find("Restart Counter").gameObject.SetActive(false);
		revival.onClick.AddListener(gameOver.AddComponent<InGameFirstGameOver>().OnClickRevival);

		// The listener is a root object, not a child of the canvas.
		GameObject listener = Object("Audio Listener", null, typeof(AudioListener), typeof(TransformFollower));
		listener.AddComponent<PlayerAudioListener>();
	}

	/// <summary>
	/// A UI object at a path under root, with the objects on the way made as needed.
	/// </summary>
	private static GameObject UIPath(Transform root, string path, params Type[] components)
	{
		// Every segment but the last is found among the current parent's direct children, or made
		// if missing. The last is always made new, so the same path used twice gives two siblings.
		// For example, "Information/Speed" reuses the Information object that
		// "Information/Friction/Value" made.
		string[] names = path.Split('/');
		Transform parent = root;
		for (int i = 0; i < names.Length - 1; ++i)
		{
			Transform child = parent.Find(names[i]);
			parent = child != null ? child : UI(names[i], parent).transform;
		}
		return UI(names[names.Length - 1], parent, components);
	}

	#endregion

	#region Prefabs

	private static GameObject BuildHealthBar()
	{
		// Pool entries from here on are parented under the inactive root.
		GameObject bar = UI("HP_Bar_01", Prefabs);
		UI("Border", bar.transform, typeof(Image));
		// The gauge is 80 by 8.
		GameObject gauge = UI("Bar", bar.transform, typeof(Image));
		((RectTransform)gauge.transform).sizeDelta = new Vector2(80.0f, 8.0f);
		bar.AddComponent<FloatingHealthBar>();
		return bar;
	}

	private static GameObject BuildFloatingLabel(string name)
	{
		GameObject label = UI(name, Prefabs, typeof(TextMeshProUGUI));
		label.AddComponent<GUIFloating>();
		return label;
	}

	private static GameObject BuildEffect(string name)
	{
		GameObject effect = Object(name, Prefabs);
		// The particle system sits on a child, not on the root.
		Object("Particle", effect.transform, typeof(ParticleSystem));
		effect.AddComponent<ParticleController>();
		return effect;
	}

	private static GameObject BuildGachaBox(string name)
	{
		GameObject box = Object(name, Prefabs, typeof(EventController));
		Object("Mesh", box.transform, typeof(Animator));
		box.AddComponent<GachaBox>();
		return box;
	}

	/// <summary>
	/// A label over the player's vehicle, with one background per action category.
	/// </summary>
	private static GameObject BuildActionFeedback()
	{
		GameObject label = UI("Action_Feedback_01", Prefabs);
		GameObject backgrounds = UI("Backgrounds", label.transform);
		// One image per ActionCategory name, so there are five backgrounds. Adding a category adds
		// a background.
		foreach (string category in Enum.GetNames(typeof(Common.ActionCategory)))
		{
			UI(category, backgrounds.transform, typeof(Image));
		}
		UI("Text", label.transform, typeof(TextMeshProUGUI));
		// The offset is 60 up, with no horizontal offset.
		label.AddComponent<InGameFloatingActionFeedback>().StartOffset = new Vector2(0.0f, 60.0f);
		return label;
	}

	private static GameObject BuildDonationEntry()
	{
		GameObject entry = UI("Donation_Entry", Prefabs);
		// Each wrapper is made before its child of the same name. Find("Count") then returns the
		// wrapper, the entry's only Count child at that point.
		UI("Count", entry.transform);
		UI("Count", entry.transform.Find("Count"), typeof(TextMeshProUGUI));
		UI("Icon", entry.transform);
		UI("Icon", entry.transform.Find("Icon"), typeof(Image));
		entry.AddComponent<InGameDonationEntry>();
		return entry;
	}

	/// <summary>
	/// A display-only platform building with its markers.
	/// </summary>
	private static GameObject BuildInfoBuilding()
	{
		GameObject building = Object("Platform_Info_Building_01", Prefabs);
		// Five empty marker objects.
		foreach (string part in new[] { "Selection", "Outline", "Active Sign", "Lock", "Sign" })
		{
			Object(part, building.transform);
		}
		building.AddComponent<PlatformInfoBuilding>();
		return building;
	}

	/// <summary>
	/// A region entry of the platform selection window: its buildings, and the panel with the three
	/// unlock conditions and the activation button.
	/// </summary>
	private static GameObject BuildRegion(string name, params string[] platformKeys)
	{
		GameObject region = UI(name, Prefabs, typeof(Image));
		GameObject buildings = UI("Buildings", region.transform);
		// Three keys per call from Build, so each region holds three buildings, each keyed by its
		// platform.
		foreach (string key in platformKeys)
		{
			GameObject building = UI(key, buildings.transform, typeof(Animator));
			foreach (string part in new[] { "Selection", "Outline", "Active Sign", "Lock", "Sign" })
			{
				UI(part, building.transform);
			}
			GameObject progress = UI("Progress", building.transform);
			// Six progress steps numbered 1 to 6, each with an "On" child.
			for (int i = 1; i <= 6; ++i)
			{
				UI("On", UI(i.ToString(), progress.transform).transform);
			}
			GameObject gauge = UI("Gauge", progress.transform);
			((RectTransform)UI("Current", gauge.transform, typeof(Image)).transform).sizeDelta = new Vector2(200.0f, 20.0f);
			UI("Count", gauge.transform, typeof(TextMeshProUGUI));
			building.AddComponent<PlatformBuilding>().DataKey = key;
		}
		GameObject panel = UI("Progress Panel", region.transform);
		// Three unlock conditions, each with a 100 by 10 gauge and a count.
		for (int i = 1; i <= 3; ++i)
		{
			GameObject condition = UI("Progress " + i, panel.transform);
			((RectTransform)UI("Gauge", condition.transform, typeof(Image)).transform).sizeDelta = new Vector2(100.0f, 10.0f);
			UI("Count", condition.transform, typeof(TextMeshProUGUI));
		}
		UI("Activation Button", panel.transform, typeof(Image), typeof(Button));
		region.AddComponent<PlatformRegion>();
		return region;
	}

	private static GameObject BuildDamageText()
	{
		GameObject text = Object("Damage_Text_01", Prefabs);
		// Unlike the canvas labels, this uses world-space TextMeshPro.
		Object("Text", text.transform, typeof(TextMeshPro));
		text.AddComponent<DamageText>();
		return text;
	}

	private static GameObject BuildRewardSplatter(string name)
	{
		GameObject coin = Object(name, Prefabs);
		coin.AddComponent<RewardSplatter>();
		return coin;
	}

	private static GameObject BuildPeacefulCitizen(string name)
	{
		// Citizen keeps its default MaxHealth of 100. Reward and CrimeScore are what SendDeadEvent
		// reports on death.
		GameObject citizen = Object(name, Prefabs, typeof(Rigidbody), typeof(BoxCollider), typeof(EventController));
		citizen.layer = LayerMask.NameToLayer("Citizen");
		Object("Mesh", citizen.transform, typeof(Animator));
		PeacefulCitizen peaceful = citizen.AddComponent<PeacefulCitizen>();
		peaceful.CanWalk = true;
		peaceful.DestroySound = "SFX_Citizen_Destroy";
		peaceful.SubTypeID = 1;
		peaceful.Reward = 10;
		peaceful.CrimeScore = 1;
		return citizen;
	}

	private static GameObject BuildPoliceCitizen(string name)
	{
		GameObject police = Object(name, Prefabs, typeof(Rigidbody), typeof(BoxCollider), typeof(EventController));
		// Police are on the Vehicle layer, not the Citizen layer.
		police.layer = LayerMask.NameToLayer("Vehicle");
		HostileCitizen hostile = police.AddComponent<HostileCitizen>();
		hostile.MaxHealth = 100;
		hostile.Reward = 50;
		hostile.CrimeScore = 10;
		return police;
	}

	private static GameObject BuildExplosionSwitch()
	{
		GameObject trap = Object("SF_ExplosionSwitch_01", Prefabs, typeof(BoxCollider));
		Object("Mesh", trap.transform, typeof(Animator));
		SFExplosionSwitch explosionSwitch = trap.AddComponent<SFExplosionSwitch>();
		// Trap data keys are "trap_" plus the prefab name.
		explosionSwitch.DataKey = "trap_SF_ExplosionSwitch_01";
		explosionSwitch.ActiveEffect = Object("Active Effect", trap.transform);
		return trap;
	}

	private static GameObject BuildForceField()
	{
		GameObject trap = Object("SF_ForceField_01", Prefabs, typeof(BoxCollider));
		SFForceField forceField = trap.AddComponent<SFForceField>();
		forceField.DataKey = "trap_SF_ForceField_01";
		forceField.ActiveEffect = Object("Active Effect", trap.transform);
		return trap;
	}

	private static GameObject BuildSlowField()
	{
		GameObject trap = Object("SF_SlowField_01", Prefabs, typeof(BoxCollider));
		SFSlowField slowField = trap.AddComponent<SFSlowField>();
		slowField.DataKey = "trap_SF_SlowField_01";
		slowField.ActivationEffect = Object("Activation Effect", trap.transform);
		return trap;
	}

	/// <summary>
	/// A tower with two fire holes, one facing forward and one facing back.
	/// </summary>
	private static GameObject BuildLaserTower()
	{
		GameObject trap = Object("SF_LaserTower_01", Prefabs);
		GameObject fireHole = Object("Fire Hole", trap.transform);
		// Hole "0" faces forward at z +1. Hole "1", turned 180 degrees, faces back at z -1. Both
		// are 2 up.
		Object("0", fireHole.transform).transform.localPosition = new Vector3(0.0f, 2.0f, 1.0f);
		GameObject back = Object("1", fireHole.transform);
		back.transform.localPosition = new Vector3(0.0f, 2.0f, -1.0f);
		back.transform.localRotation = Quaternion.Euler(0.0f, 180.0f, 0.0f);
		SFLaserTower tower = trap.AddComponent<SFLaserTower>();
		tower.DataKey = "trap_SF_LaserTower_01";
		tower.RotationPole = Object("Pole", trap.transform);
		return trap;
	}

	private static GameObject BuildTimeBomb()
	{
		GameObject bomb = Object("SF_TimeBomb_01", Prefabs);
		// Unlike the traps, the bomb's key takes the "custom_" prefix.
		bomb.AddComponent<SFTimeBomb>().BombDataKey = "custom_SF_TimeBomb_01";
		return bomb;
	}

	private static GameObject BuildProjectile(string name)
	{
		GameObject projectile = Object(name, Prefabs);
		projectile.AddComponent<ProjectileController>();
		return projectile;
	}

	#endregion

	#region Lobby Option

	/// <summary>
	/// The lobby's options window, closed: the options panel (graphic, sound, control, the coupon
	/// button) and the language, staff and coupon panels.
	/// </summary>
	private static void BuildLobbyOption(Transform canvas)
	{
		GameObject root = UI("Lobby Option", canvas);
		// UIPath makes the Options and Coupon panels on the way.
		foreach (string option in new[] { "Graphic/Quality", "Sound/BGM", "Sound/SFX" })
		{
			UIPath(root.transform, "Options/Panel/" + option + "/Text", typeof(TextMeshProUGUI));
			UIPath(root.transform, "Options/Panel/" + option + "/Icon", typeof(Image));
		}
		UIPath(root.transform, "Options/Panel/Control/Touch", typeof(Image), typeof(Button));
		// UIPath finds the Touch object made on the line above, so Check becomes its child.
		// Joystick works the same way.
		UIPath(root.transform, "Options/Panel/Control/Touch/Check", typeof(Image));
		UIPath(root.transform, "Options/Panel/Control/Joystick", typeof(Image), typeof(Button));
		UIPath(root.transform, "Options/Panel/Control/Joystick/Check", typeof(Image));
		UIPath(root.transform, "Options/Panel/Coupon", typeof(Image), typeof(Button));
		UIPath(root.transform, "Coupon/Panel/Input", typeof(TMP_InputField));
		UIPath(root.transform, "Coupon/Waiting Cover", typeof(Image));
		UI("Language", root.transform);
		UI("Staff", root.transform);
		// Find returns null for a missing panel, so all four must be made above. They are hidden
		// only after their children exist.
		foreach (string panel in new[] { "Options", "Language", "Staff", "Coupon" })
		{
			root.transform.Find(panel).gameObject.SetActive(false);
		}

		// Added on an active object after its children, so it wakes with the whole window built.
		LobbyOption lobbyOption = root.AddComponent<LobbyOption>();
		lobbyOption.GraphicSprites = new Sprite[] { BlankSprite("graphic_low"), BlankSprite("graphic_mid"), BlankSprite("graphic_high") };
		// This follows the line above because the callbacks are LobbyOption's methods.
		Localized(root.transform.Find("Options/Panel/Graphic/Quality/Text"), "Lobby/option_graphic_low", lobbyOption.OnModifyLocalizationGraphicQuality);
		Localized(root.transform.Find("Options/Panel/Sound/BGM/Text"), "Lobby/option_sound_music", lobbyOption.OnModifyLocalizationSoundMusic);
		Localized(root.transform.Find("Options/Panel/Sound/SFX/Text"), "Lobby/option_sound_sfx", lobbyOption.OnModifyLocalizationSoundSFX);
	}

	/// <summary>An I2 Localize on a text, with its term and the callback that the inspector names.</summary>
	private static void Localized(Transform text, string term, UnityEngine.Events.UnityAction callback)
	{
		I2.Loc.Localize localize = text.gameObject.AddComponent<I2.Loc.Localize>();
		localize.Term = term;
		// Term and callback are set after the component is added to the text's object.
		localize.LocalizeCallBack.AddListener(callback);
	}

	#endregion

	#region Studio

	private static Common.FlashingInfo Flashing(Common.Rarity rarity, Color color1, Color color2, float frequency)
	{
		// The struct is filled field by field from the arguments.
		Common.FlashingInfo info = new Common.FlashingInfo();
		info.Rarity = rarity;
		info.FlashingColor1 = color1;
		info.FlashingColor2 = color2;
		info.FlashingFrequency = frequency;
		return info;
	}

	/// <summary>
	/// A studio piece: a mesh with its animator and a renderer of two materials.
	/// </summary>
	private static GameObject BuildStudioEquipment(string name)
	{
		GameObject piece = Object(name, Prefabs, typeof(EventController));
		GameObject mesh = Object("Mesh", piece.transform, typeof(Animator), typeof(MeshRenderer));
		// Two materials, named with the piece name plus " Body" and " Trim".
		mesh.GetComponent<MeshRenderer>().materials = new Material[]
		{
			new Material(Shader.Find("Standard")) { name = name + " Body" },
			new Material(Shader.Find("Standard")) { name = name + " Trim" },
		};
		piece.AddComponent<StudioEquipment>();
		return piece;
	}

	#endregion
}
