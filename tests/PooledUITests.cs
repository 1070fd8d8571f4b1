/*
 * Tests for pooled scene pieces, spawned through the shared Spawn helper with a setup callback.
 * Each test then advances frames or seconds to check placement and when the piece deactivates,
 * which is how a return to the pool shows. Gacha boxes and health bars are driven by raising
 * events on an EventController, as their animations or owners would. The ranking row is assembled
 * by hand from BootScene UI parts before its OnUsed runs. The health bar tests use UIManager's
 * create and remove calls, which match bars to owners by instance id.
 */
using System.Text;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The pooled pieces: effects, floating labels, gacha boxes, list entries and health bars.</summary>
public class PooledUITests : SceneTest
{
	[Fact]
	public void ParticleEffectReturnsAfterItsPlayTimeOrAFixedDuration()
	{
		// The null setup leaves the default destroy type, and that effect is still active after
		// 4.06 s.
		ParticleController played = Spawn<ParticleController>("Hit_Closed_01", pc => pc.DestroyType = ParticleController.EDestroyType.OnEndPlay);
		ParticleController fixedTime = Spawn<ParticleController>("Hit_Closed_01", pc =>
		{
			pc.DestroyType = ParticleController.EDestroyType.FixedDuration;
			pc.Duration = 0.5f;
		});
		ParticleController manual = Spawn<ParticleController>("Hit_Closed_01", null);

		// The fixed 0.5 s effect is gone by 0.56 s. The OnEndPlay effect outlives it but is gone
		// by 1.06 s.
		Seconds(0.56f);
		Assert.False(fixedTime.gameObject.activeSelf);
		Assert.True(played.gameObject.activeSelf);
		Seconds(0.5f);
		Assert.False(played.gameObject.activeSelf);
		Seconds(3.0f);
		Assert.True(manual.gameObject.activeSelf);
	}

	[Fact]
	public void FloatingLabelSitsOverItsWorldPointAndReturnsAfterItsLifetime()
	{
		// The camera looks at the origin, which is the centre of the overlay canvas.
		GUIFloating label = Spawn<GUIFloating>("Floating_Health_01", f =>
		{
			f.Position = Vector3.zero;
			f.Offset = new Vector2(0.0f, 20.0f);
			f.LifeTime = 1.0f;
		}, UIManager.Instance.RttrCanvas3D);
		// World point zero lands at the canvas centre, so the position is just the Offset.
		AssertNear(new Vector3(0.0f, 20.0f, 0.0f), label.transform.localPosition);

		// Position is read again on later frames, so raising the world point one unit moves the
		// label up on the next frame while x stays at 0.
		label.Position = new Vector3(0.0f, 1.0f, 0.0f);
		Frames(1);
		Assert.True(label.transform.localPosition.y > 20.0f);
		Assert.Equal(0.0f, label.transform.localPosition.x, 3);

		// LifeTime 1.0 deactivates the label after one second.
		Seconds(1.0f);
		Assert.False(label.gameObject.activeSelf);
	}

	/// <summary>
	/// Stands in for the animation clip's event by raising the named EvntInternalAnimationEvent on
	/// the box's EventController.
	/// </summary>
	private static void Animate(GachaBox box, string eventName)
	{
		EvntInternalAnimationEvent e = new EvntInternalAnimationEvent();
		e.EventName = eventName;
		box.GetComponent<EventController>().Raise(e);
	}

	[Fact]
	public void GachaBoxOpensWhenPickedAndGoesBackWhenFailed()
	{
		var opened = Heard<EvntLobbyVehicleShopBoxOpen>();
		// Picked is copied into the animator's "Picked" bool when the box is spawned.
		GachaBox picked = Spawn<GachaBox>("Gacha_Box_Common", b => b.Picked = true);
		Animator animator = picked.transform.Find("Mesh").GetComponent<Animator>();
		Assert.True(animator.GetBool("Picked"));

		// End_Picked sets the "Open" trigger. The "Open" event raises the shop box open event,
		// heard one frame later. End_Open returns the box.
		Animate(picked, "End_Picked");
		Assert.True(animator.GetBool("Open"));
		Animate(picked, "Open");
		Frames(1);
		Assert.Single(opened);
		Animate(picked, "End_Open");
		Assert.False(picked.gameObject.activeSelf);

		GachaBox failed = Spawn<GachaBox>("Gacha_Box_Common", b =>
		{
			b.Picked = false;
			b.FailIndex = 2;
		});
		Animator failedAnimator = failed.transform.Find("Mesh").GetComponent<Animator>();
		// An unpicked box passes FailIndex to the animator's "Result" integer. End_Fail returns it
		// without any open event.
		Assert.Equal(2, failedAnimator.GetInteger("Result"));
		Animate(failed, "End_Fail");
		Assert.False(failed.gameObject.activeSelf);
		Assert.Single(opened);
	}

	[Fact]
	public void DonationEntryShowsItsCountAndViewerIcon()
	{
		// Count 3 shows "+3", and IconIndex selects ResourceManager.ViewerIcons[1].
		InGameDonationEntry entry = Spawn<InGameDonationEntry>("Donation_Entry", d =>
		{
			d.Count = 3;
			d.IconIndex = 1;
		});

		Assert.Equal("+3", entry.transform.Find("Count/Count").GetComponent<TextMeshProUGUI>().text);
		Assert.Same(ResourceManager.Instance.ViewerIcons[1], entry.transform.Find("Icon/Icon").GetComponent<Image>().sprite);
	}

	[Fact]
	public void RankingRowShowsThePlayerAndOtherUsersApart()
	{
		// The row is built from a bare Image plus two text children, the parts OnUsed writes to.
		GameObject go = BootScene.UI("Ranking Entry", BootScene.Prefabs, typeof(Image));
		BootScene.UI("Ranking", go.transform, typeof(TextMeshProUGUI));
		BootScene.UI("Viewer Count", go.transform, typeof(TextMeshProUGUI));
		PlatformRankingEntry entry = go.AddComponent<PlatformRankingEntry>();
		entry.MySprite = BootScene.BlankSprite("mine");
		entry.OthersSprite = BootScene.BlankSprite("others");
		// Detached from the prefab root before use.
		go.transform.SetParent(null);
		TextMeshProUGUI ranking = go.transform.Find("Ranking").GetComponent<TextMeshProUGUI>();
		TextMeshProUGUI viewers = go.transform.Find("Viewer Count").GetComponent<TextMeshProUGUI>();

		entry.Mine = true;
		entry.UserID = "me";
		// Ranking is zero-based: 0 shows "#1" and 4 shows "#5".
		entry.Ranking = 0;
		entry.Score = 1234;
		entry.OnUsed(null);
		Assert.Equal("#1 <size=-2><color=#000000>me</color></size>", ranking.text);
		Assert.Equal(string.Format("<sprite=12>{0:N0}", 1234), viewers.text);
		Assert.Equal(Color.black, viewers.color);
		Assert.Same(entry.MySprite, go.GetComponent<Image>().sprite);

		// The player's row uses a black name, black viewer count and MySprite. Any other user gets
		// white and OthersSprite.
		entry.Mine = false;
		entry.UserID = "rival";
		entry.Ranking = 4;
		entry.OnUsed(null);
		Assert.Equal("#5 <size=-2><color=#ffffff>rival</color></size>", ranking.text);
		Assert.Equal(Color.white, viewers.color);
		Assert.Same(entry.OthersSprite, go.GetComponent<Image>().sprite);
	}

	[Fact]
	public void HealthBarFollowsItsOwnerResizesHidesAndReturnsAfterDeath()
	{
		GameObject owner = new GameObject("Citizen", typeof(EventController));
		EventController ec = owner.GetComponent<EventController>();
		// The bar sits at the owner's screen point plus the (0, 50) offset, with the gauge hidden
		// until a health update arrives.
		UIManager.Instance.CreateHealthBar(owner, new Vector2(0.0f, 50.0f));
		FloatingHealthBar bar = UIManager.Instance.RttrCanvas3D.GetComponentInChildren<FloatingHealthBar>();
		RectTransform gauge = (RectTransform)bar.transform.Find("Bar");
		Image gaugeImage = gauge.GetComponent<Image>();

		Frames(1);
		AssertNear(new Vector3(0.0f, 50.0f, 0.0f), bar.transform.localPosition);
		Assert.False(gaugeImage.enabled);

		owner.transform.position = new Vector3(0.0f, 1.0f, 0.0f);
		EvntInternalUpdateHealth hurt = new EvntInternalUpdateHealth();
		hurt.Health = 50;
		hurt.MaxHealth = 100;
		ec.Raise(hurt);
		Frames(1);
		Assert.True(bar.transform.localPosition.y > 50.0f);
		// 50 of 100 health gives 0.5 × the full width of 80 = 40.
		Assert.Equal(40.0f, gauge.sizeDelta.x);
		Assert.True(gaugeImage.enabled);

		// About two seconds after the update, the gauge hides while the bar stays active.
		Seconds(2.1f);
		Assert.False(gaugeImage.enabled);
		Assert.True(bar.gameObject.activeSelf);

		// Death sets the width to 0 and shows the gauge at once. About two seconds later the bar
		// goes back to the pool.
		ec.Raise(new EvntInternalDead());
		Assert.Equal(0.0f, gauge.sizeDelta.x);
		Assert.True(gaugeImage.enabled);
		Seconds(2.1f);
		Assert.False(bar.gameObject.activeSelf);
		// Back in the pool, it is whole again and deaf to its old owner.
		Assert.Equal(80.0f, gauge.sizeDelta.x);
		ec.Raise(new EvntInternalDead());
		Assert.Equal(80.0f, gauge.sizeDelta.x);
	}

	[Fact]
	public void RemovingAHealthBarGivesItBackUnlessItServesAnotherOwnerNow()
	{
		GameObject first = new GameObject("First", typeof(EventController));
		UIManager.Instance.CreateHealthBar(first, Vector2.zero);
		FloatingHealthBar bar = UIManager.Instance.RttrCanvas3D.GetComponentInChildren<FloatingHealthBar>();
		// RemoveHealthBar finds the bar by the owner's instance id and returns it.
		UIManager.Instance.RemoveHealthBar(first.GetInstanceID());
		Assert.False(bar.gameObject.activeSelf);

		UIManager.Instance.CreateHealthBar(first, Vector2.zero);
		first.GetComponent<EventController>().Raise(new EvntInternalDead());
		Seconds(2.1f);
		GameObject second = new GameObject("Second", typeof(EventController));
		// The bar that went back after the first owner died is handed to the second owner.
		UIManager.Instance.CreateHealthBar(second, Vector2.zero);
		Assert.Same(second, bar.Owner);

		// Removing by the old owner's id does nothing while the bar serves another owner.
		UIManager.Instance.RemoveHealthBar(first.GetInstanceID());
		Assert.True(bar.gameObject.activeSelf);

		// An owner whose bar went back by itself asks again and shows one.
		second.GetComponent<EventController>().Raise(new EvntInternalDead());
		Seconds(2.1f);
		// The same pooled bar comes back to the second owner once it asks again.
		UIManager.Instance.CreateHealthBar(second, Vector2.zero);
		Assert.True(bar.gameObject.activeSelf);
		Assert.Same(second, bar.Owner);
	}
}
