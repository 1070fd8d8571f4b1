/*
 * Stands in for Unity's side: prices go into the billing service first, then BootScene.Build makes
 * the scene and Engine.Run runs one second of frames. The managers' state is then printed.
 * CoreManager.StartGame and one more step run before the player's vehicle and the HUD's health
 * text are read. Finally the lobby option panel is opened and its state printed.
 */
using System;
using UnityEngine;

/// <summary>
/// Does Unity's part for the boot scene: loads it, runs frames, and tells what came up.
/// </summary>
public static class Program
{
	public static void Main()
	{
		// The app store's side: the packs it sells, in won.
		UnityEngine.Purchasing.BillingService.Prices["pack_star_100"] = 1200m;
		// Printed back at the end through IAPManager.GetPrice.
		UnityEngine.Purchasing.BillingService.Prices["pack_star_500"] = 5500m;

		BootScene.Build();
		// Build must come first; Time.frameCount and Time.time then show how far this run went.
		Engine.Run(1.0f);

		Console.WriteLine("Boot scene up after {0} frames ({1:0.00} s)", Time.frameCount, Time.time);
		Console.WriteLine("EventManager: {0}", EventManager.Instance != null ? "ready" : "missing");
		Console.WriteLine("UIManager: 3D canvas {0}x{1}, modal dialogue {2}", UIManager.Instance.RttrCanvas3D.rect.width,
			UIManager.Instance.RttrCanvas3D.rect.height, UIManager.Instance.ModalDialogue != null ? "ready" : "missing");
		Console.WriteLine("ObjectPoolManager: {0} prefabs", ObjectPoolManager.Instance.Prefabs.Count);
		Console.WriteLine("ResourceManager: {0} viewer icons", ResourceManager.Instance.ViewerIcons.Length);

		CoreManager core = CoreManager.Instance;
		Common.RegionInfo region;
		// The return value is not checked; only the out value is used.
		core.GetRegionInfo("rgn_desert_01", out region);
		Console.WriteLine("CoreManager: player {0}, {1} stars, {2} likes, platform {3} (desert region {4})", core.UUID, core.Star,
			core.Like, core.CurrentPlatformKey, region.Unlocked ? "unlocked" : "locked");

		// The game start puts the player's vehicle into the game; the HUD shows it.
		core.StartGame();
		// A single 0.02 s step follows StartGame before the reads below.
		Engine.Step(0.02f);
		// The HUD's Health Bar is the only object BootScene gives a HealthBarController, since the
		// pooled bar uses FloatingHealthBar.
		Transform hud = UnityEngine.Object.FindObjectOfType<HealthBarController>().transform;
		Console.WriteLine("Player vehicle: {0}, HUD health {1}", GameManager.Instance.PlayerVehicle.name,
			hud.Find("Text").GetComponent<TMPro.TextMeshProUGUI>().text);
		Console.WriteLine("CoreManager: game camera {0}", CoreManager.Instance.GameCameraObject.name);
		Console.WriteLine("GameManager: effects under {0}, projectiles under {1}", GameManager.Instance.ParentEffects.name,
			GameManager.Instance.ParentProjectiles.name);

		Console.WriteLine("IAPManager: pack_star_100 {0}, pack_star_500 {1}", IAPManager.Instance.GetPrice("pack_star_100"),
			IAPManager.Instance.GetPrice("pack_star_500"));
		// BootScene makes a single LobbyOption; ShowPanel runs on it before IsOpenPanel is read.
		LobbyOption option = UnityEngine.Object.FindObjectOfType<LobbyOption>();
		option.ShowPanel();
		Console.WriteLine("LobbyOption: open {0}, graphic {1}, social platform {2}", option.IsOpenPanel(),
			option.transform.Find("Options/Panel/Graphic/Quality/Text").GetComponent<TMPro.TextMeshProUGUI>().text, Social.Active.GetType().Name);
	}
}
