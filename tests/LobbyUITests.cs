/*
 * Builds small lobby widgets on bare GameObjects and drives them with simulated time, frames and
 * direct pointer or click calls. Each widget's component is added only after its children exist,
 * so its start-up code finds them. The modal dialogue fact is the exception and uses the scene's
 * UIManager dialogue. Time steps are picked to land just before or just after each widget's
 * delays.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The lobby's own widgets: blink, shop button, model effect, camera, dialogue, intro.</summary>
public class LobbyUITests : SceneTest
{
	/// <summary>A scene object built with its children before its script wakes up.</summary>
	private static T Build<T>(GameObject go) where T : Component
	{
		// On an active GameObject, AddComponent runs the component's Awake and OnEnable at once,
		// so the children have to be in place before this call.
		return go.AddComponent<T>();
	}

	[Fact]
	public void BlinkEffectTogglesItsImageAndDisablesItsObjectWhenReserved()
	{
		GameObject go = BootScene.UI("Blink", null, typeof(Image));
		Image image = go.GetComponent<Image>();
		GUIBlinkEffect blink = Build<GUIBlinkEffect>(go);

		// At 1.04 s the image is off, and 0.24 s later, at 1.28 s, it is back on.
		Seconds(1.04f);
		Assert.False(image.enabled);
		Seconds(0.24f);
		Assert.True(image.enabled);

		// After a reservation, the blink switches the whole object off instead of toggling the
		// image.
		blink.ReserveDisable();
		Seconds(1.04f);
		Assert.False(go.activeSelf);

		// Enabling again clears the reservation.
		go.SetActive(true);
		Assert.True(image.enabled);
		Seconds(1.04f);
		Assert.True(go.activeSelf);
	}

	[Fact]
	public void ShopButtonTellsAShortPressFromALongPressAndAnExit()
	{
		GameObject go = BootScene.UI("Shop Button", null, typeof(Image));
		Image image = go.GetComponent<Image>();
		PlatformShopButton button = Build<PlatformShopButton>(go);
		List<string> presses = new List<string>();
		button.OnShortClick = () => presses.Add("short");
		button.OnLongPress = () => presses.Add("long");

		button.OnPointerDown(null);
		// The pressed tint is (200, 200, 200) out of 255, and releasing restores white.
		Assert.Equal((Color)new Color32(200, 200, 200, 255), image.color);
		// A release after 0.5 s counts as a short click.
		Seconds(0.5f);
		button.OnPointerUp(null);
		Assert.Equal(Color.white, image.color);

		button.OnPointerDown(null);
		// After 1.1 s held, the long press has fired and the tint is already white before release.
		Seconds(1.1f);
		Assert.Equal(Color.white, image.color);
		button.OnPointerUp(null);

		button.OnPointerDown(null);
		// Leaving the button restores white and cancels the press: neither callback fires, even
		// after release and 1.1 s more.
		button.OnPointerExit(null);
		Assert.Equal(Color.white, image.color);
		button.OnPointerUp(null);
		Seconds(1.1f);

		Assert.Equal(new[] { "short", "long" }, presses);
	}

	[Fact]
	public void ModelEffectPlaysAfterItsDelayAndStops()
	{
		GameObject go = new GameObject("Model Effect", typeof(ParticleSystem));
		ParticleSystem ps = go.GetComponent<ParticleSystem>();
		LobbyModelEffect effect = Build<LobbyModelEffect>(go);
		effect.DelayTime = 0.5f;

		// Without StartCalculation the delay never runs, so the effect stays off even well past
		// 0.5 s.
		Seconds(1.0f);
		Assert.False(ps.isPlaying);

		effect.StartCalculation();
		// With a 0.5 s delay the effect is off at 0.4 s and on at 0.6 s.
		Seconds(0.4f);
		Assert.False(effect.Activated);
		Seconds(0.2f);
		Assert.True(effect.Activated);
		Assert.True(ps.isPlaying);

		// Stopping takes effect at once, with no frame needed.
		effect.StopCalculation();
		Assert.False(effect.Activated);
		Assert.False(ps.isPlaying);
	}

	[Fact]
	public void LobbyCameraSnapsToEachNodeAndToTheTuningShopAndBack()
	{
		GameObject rig = new GameObject("Lobby Camera");
		string[] nodes = { "Garage", "Studio", "Moving Mart", "Vehicle Shop", "Tuning Shop" };
		for (int i = 0; i < nodes.Length; ++i)
		{
			GameObject node = BootScene.Object(nodes[i], rig.transform);
			// Node i sits at x = i + 1 and is turned 10 * i degrees, so each target pose can be
			// predicted.
			node.transform.position = new Vector3(i + 1, 2.0f, -5.0f);
			node.transform.rotation = Quaternion.AngleAxis(10.0f * i, Vector3.up);
		}
		LobbyCameraController camera = Build<LobbyCameraController>(rig);
		Frames(1);

		// Delivery maps to the "Moving Mart" node, the third child, at x = 3.
		LobbyCameraController.NodeType[] types = { LobbyCameraController.NodeType.Garage, LobbyCameraController.NodeType.Studio,
			LobbyCameraController.NodeType.Delivery, LobbyCameraController.NodeType.VehicleShop };
		for (int i = 0; i < types.Length; ++i)
		{
			camera.MoveToNodeImmediately(types[i]);
			Assert.Equal(new Vector3(i + 1, 2.0f, -5.0f), rig.transform.position);
			Assert.Equal(Quaternion.AngleAxis(10.0f * i, Vector3.up), rig.transform.rotation);
		}

		EventManager.Instance.QueueEvent(new EvntLobbyTuningShopEnter());
		Frames(1);
		// Entering the tuning shop moves the rig to the fifth node, at x = 5.
		Assert.Equal(new Vector3(5.0f, 2.0f, -5.0f), rig.transform.position);

		EventManager.Instance.QueueEvent(new EvntLobbyTuningShopExit());
		Frames(1);
		// Leaving goes to the Garage node at x = 1, not to the Vehicle Shop node at x = 4 that was
		// used last.
		Assert.Equal(new Vector3(1.0f, 2.0f, -5.0f), rig.transform.position);
	}

	[Fact]
	public void ModalDialogueShowsOkAndYesNoQueuesASecondAndClosesOnEscape()
	{
		GUIModalDialogue modal = UIManager.Instance.ModalDialogue;
		Transform root = modal.transform;
		List<string> actions = new List<string>();

		UIManager.Instance.ShowModalPanel("Saved", () => actions.Add("ok"));
		Assert.True(modal.IsOpenedDialogue());
		Assert.True(root.Find("Background").gameObject.activeSelf);
		// The background shows at full alpha while a dialogue is open.
		Assert.Equal(1.0f, root.Find("Background").GetComponent<Image>().canvasRenderer.GetAlpha());
		Assert.True(root.Find("Dialogue/OK Panel").gameObject.activeSelf);
		Assert.False(root.Find("Dialogue/YesNo Panel").gameObject.activeSelf);
		Assert.Equal("Saved", root.Find("Dialogue/Question").GetComponent<TextMeshProUGUI>().text);

		// A question asked while the first is open waits for it.
		modal.ShowDialogue("Quit?", () => actions.Add("yes"), () => actions.Add("no"));
		// The OK notice "Done" has no action, so it adds nothing to the recorded actions.
		UIManager.Instance.ShowModalPanel("Done", null);
		Assert.Equal("Saved", root.Find("Dialogue/Question").GetComponent<TextMeshProUGUI>().text);

		// OK closes "Saved" and brings up the queued yes/no question.
		root.Find("Dialogue/OK Panel/OK").GetComponent<Button>().onClick.Invoke();
		Assert.True(modal.IsOpenedDialogue());
		Assert.True(root.Find("Dialogue/YesNo Panel").gameObject.activeSelf);
		Assert.Equal("Quit?", root.Find("Dialogue/Question").GetComponent<TextMeshProUGUI>().text);

		root.Find("Dialogue/YesNo Panel/YES").GetComponent<Button>().onClick.Invoke();
		// A queued OK dialogue with no action comes back as an OK dialogue.
		Assert.True(root.Find("Dialogue/OK Panel").gameObject.activeSelf);
		Assert.False(root.Find("Dialogue/YesNo Panel").gameObject.activeSelf);
		// Closing the last queued dialogue hides the background as well.
		root.Find("Dialogue/OK Panel/OK").GetComponent<Button>().onClick.Invoke();
		Assert.False(modal.IsOpenedDialogue());
		Assert.False(root.Find("Background").gameObject.activeSelf);

		modal.ShowDialogue("Again?", () => actions.Add("yes"), () => actions.Add("no"));
		// Escape on a yes/no dialogue runs its no action, and on an OK dialogue runs the OK
		// action, giving the final "no" and "ok".
		modal.CloseDialogueForEscape();
		UIManager.Instance.ShowModalPanel("Notice", () => actions.Add("ok"));
		modal.CloseDialogueForEscape();

		Assert.False(modal.IsOpenedDialogue());
		Assert.Equal(new[] { "ok", "yes", "no", "ok" }, actions);
	}

	[Fact]
	public void IntroAdvancesAPageOnlyOnNext()
	{
		GameObject go = new GameObject("Intro");
		GameObject next = BootScene.UI("Button", go.transform);
		next.SetActive(false);
		GameObject scenes = BootScene.Object("Scenes", go.transform);
		GameObject[] pages = new GameObject[3];
		for (int i = 0; i < pages.Length; ++i)
		{
			pages[i] = BootScene.Object((i + 1).ToString(), scenes.transform);
			pages[i].SetActive(false);
		}
		GUIIntro intro = Build<GUIIntro>(go);

		// StartCoroutine runs the coroutine up to its first yield at once, so page 1 shows before
		// any time passes.
		intro.StartCoroutine(intro.IntroProcess());
		Assert.True(pages[0].activeSelf);
		// The next button stays hidden at 0.5 s and shows by 3.5 s, while page 1 stays up until it
		// is clicked.
		Seconds(0.5f);
		Assert.False(next.activeSelf);
		Seconds(3.0f);
		Assert.True(next.activeSelf);
		Assert.True(pages[0].activeSelf);

		// The click hides the button at once, and the page change shows two frames later.
		intro.OnClickNext();
		Assert.False(next.activeSelf);
		Frames(2);
		Assert.False(pages[0].activeSelf);
		Assert.True(pages[1].activeSelf);

		// 1.1 s passes before each further click.
		Seconds(1.1f);
		intro.OnClickNext();
		Frames(2);
		Assert.True(pages[2].activeSelf);
		Seconds(1.1f);
		intro.OnClickNext();
		// The last page stays; the intro is over and asks for no more.
		Seconds(2.0f);
		Assert.True(pages[2].activeSelf);
		Assert.False(next.activeSelf);
	}
}
