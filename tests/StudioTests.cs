/*
 * Checks StudioEquipment pieces spawned from the pool, watching their Highlighter flags, Animator,
 * renderer materials and transforms. Piece sets DataKey before OnUsed, so each piece takes its
 * record's scale and facing on use. Flashing colours follow UIManager.FlashingInfos by rarity.
 * Timed effects are advanced with Seconds and checked just before and just after their end.
 */
using HighlightingSystem;
using UnityEngine;
using Xunit;

/// <summary>Studio pieces: flashing while previewed, a pulse when picked, the equipped look, sinking and scale.</summary>
public class StudioTests : SceneTest
{
	private static StudioEquipment Piece(string poolName, string dataKey)
	{
		// DataKey must be set before OnUsed, which applies the record's scale and turn.
		return Spawn<StudioEquipment>(poolName, s => s.DataKey = dataKey);
	}

	private static StudioEquipment Desk()
	{
		return Piece("Desk_ClassicB_01", "seq_desk_classic_b_01");
	}

	private static StudioEquipment Chair()
	{
		return Piece("Chair_ClassicB_01", "seq_chair_classic_b_01");
	}

	private static Vector3 Facing(Transform t)
	{
		// The piece's local forward direction, used to compare turns.
		return t.localRotation * Vector3.forward;
	}

	[Fact]
	public void APreviewedPieceFlashesInItsRarityColoursAndADeskIsNeverSeenThrough()
	{
		StudioEquipment desk = Desk();
		StudioEquipment chair = Chair();
		Highlighter deskLight = desk.GetComponent<Highlighter>();
		Highlighter chairLight = chair.GetComponent<Highlighter>();

		// In use, each piece stands at its record's scale and turn, unlit.
		AssertNear(Vector3.one, desk.transform.localScale);
		AssertNear(new Vector3(0.8f, 0.8f, 0.8f), chair.transform.localScale);
		AssertNear(Vector3.right, Facing(desk.transform));
		AssertNear(Vector3.back, Facing(chair.transform));
		Assert.False(deskLight.flashing);
		// A desk at rest occludes and is not seen through; a chair is seen through.
		Assert.True(deskLight.occluder);
		Assert.False(deskLight.seeThrough);
		Assert.True(chairLight.seeThrough);

		desk.OnStudioPreview();
		chair.OnStudioPreview();
		// Previewing sets the Mesh child's Animator "Enter" bool.
		Assert.True(desk.transform.Find("Mesh").GetComponent<Animator>().GetBool("Enter"));
		Assert.True(deskLight.flashing);
		Assert.Equal(new Color(0.0f, 1.0f, 1.0f, 1.0f), deskLight.flashingColor1);
		Assert.Equal(Color.blue, deskLight.flashingColor2);
		Assert.Equal(1.5f, deskLight.flashingFrequency);
		// While flashing, the desk stops occluding; the chair keeps its see-through.
		Assert.False(deskLight.occluder);
		Assert.False(deskLight.seeThrough);
		Assert.Equal(new Color(1.0f, 0.0f, 1.0f, 1.0f), chairLight.flashingColor1);
		Assert.Equal(2.0f, chairLight.flashingFrequency);
		Assert.True(chairLight.seeThrough);

		desk.StopHighlight();
		Assert.False(deskLight.flashing);
		Assert.True(deskLight.occluder);
		Assert.False(deskLight.seeThrough);
	}

	[Fact]
	public void HighlightIsIgnoredUntilStoppedEvenWhenItsRarityHasNoFlashing()
	{
		StudioEquipment chair = Chair();
		Highlighter light = chair.GetComponent<Highlighter>();
		// Once highlighted, the piece ignores picks until StopHighlight.
		chair.Highlight();

		// A pick while flashing is ignored.
		chair.OnPicked();
		Assert.False(light.constantly);

		UIManager.Instance.FlashingInfos.Clear();
		chair.Highlight();
		// With FlashingInfos cleared, the second Highlight is ignored, so the earlier flashing
		// stays on.
		Assert.True(light.flashing);

		chair.StopHighlight();
		chair.Highlight();
		// With no rarity entry the piece does not flash, yet it still counts as highlighted.
		Assert.False(light.flashing);

		// Blocked although flashing is back, until StopHighlight.
		UIManager.Instance.FlashingInfos.Add(new Common.FlashingInfo { Rarity = Common.Rarity.Epic, FlashingColor1 = Color.red, FlashingColor2 = Color.black, FlashingFrequency = 4.0f });
		chair.Highlight();
		Assert.False(light.flashing);
		chair.StopHighlight();
		chair.Highlight();
		// After StopHighlight the added entry's red and black flashing applies.
		Assert.True(light.flashing);
		Assert.Equal(Color.red, light.flashingColor1);
	}

	[Fact]
	public void APickedPiecePulsesBrieflyThenADeskIsHiddenAgain()
	{
		StudioEquipment desk = Desk();
		StudioEquipment chair = Chair();
		Highlighter deskLight = desk.GetComponent<Highlighter>();
		Highlighter chairLight = chair.GetComponent<Highlighter>();

		desk.OnPicked();
		chair.OnPicked();
		Assert.True(deskLight.constantly);
		Assert.Equal(Color.green, deskLight.constantColor);
		// A pick gives a green glow with a 0.15 s transition and turns on see-through.
		Assert.Equal(0.15f, deskLight.transitionTime);
		Assert.True(deskLight.occluder);
		Assert.True(deskLight.seeThrough);

		Seconds(0.28f);
		Assert.True(deskLight.constantly);
		Seconds(0.04f);
		// The glow ends between 0.28 s and 0.32 s, resetting the transition to 0.1 s and the
		// desk's see-through; the chair keeps its own.
		Assert.False(deskLight.constantly);
		Assert.Equal(0.1f, deskLight.transitionTime);
		Assert.False(deskLight.seeThrough);
		Assert.False(chairLight.constantly);
		Assert.True(chairLight.seeThrough);
	}

	[Fact]
	public void AnEquippedPieceWearsTheEquippedMaterialForAWhile()
	{
		StudioEquipment desk = Desk();
		MeshRenderer renderer = desk.transform.Find("Mesh").GetComponent<MeshRenderer>();
		// Kept to compare once the equipped material is removed.
		Material[] original = renderer.materials;

		desk.OnStudioEquipped();
		Assert.Equal(2, renderer.materials.Length);
		Assert.All(renderer.materials, m => Assert.Same(ResourceManager.Instance.StudioEquippedMaterial, m));

		Seconds(0.58f);
		Assert.Same(ResourceManager.Instance.StudioEquippedMaterial, renderer.materials[0]);
		Seconds(0.04f);
		// After about 0.6 s the renderer gets its original materials back.
		Assert.Equal(original, renderer.materials);
	}

	[Fact]
	public void ADeliveredPieceSinksToTheFloorTurningBackAndShrinksToItsScale()
	{
		StudioEquipment desk = Desk();
		desk.transform.localPosition = new Vector3(1.0f, 4.0f, 2.0f);
		desk.transform.localRotation = Quaternion.identity;

		desk.SinkToFloor();
		Frames(10);
		// After ten frames of 0.02 s the desk is between y 4 and y 0.
		Assert.InRange(desk.transform.localPosition.y, 0.1f, 3.9f);
		Seconds(0.5f);
		AssertNear(new Vector3(1.0f, 0.0f, 2.0f), desk.transform.localPosition);
		// Only y drops to 0, and the turn returns to the record's +x facing.
		AssertNear(Vector3.right, Facing(desk.transform));

		desk.transform.localScale = new Vector3(3.0f, 3.0f, 3.0f);
		desk.RecoverScale();
		Seconds(0.5f);
		// Shrinking from 3 to 1 is halfway after 0.5 s and done by 1.1 s.
		Assert.InRange(desk.transform.localScale.x, 1.5f, 2.5f);
		Seconds(0.6f);
		AssertNear(Vector3.one, desk.transform.localScale);

		// A smaller piece is set to its scale at once.
		desk.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
		desk.RecoverScale();
		Frames(1);
		// A piece smaller than its record is set to the record's scale within one frame.
		AssertNear(Vector3.one, desk.transform.localScale);
	}
}
