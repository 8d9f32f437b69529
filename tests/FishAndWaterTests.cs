/*
 * Builds two scene components, steps simulated frames and checks the results: which clip the fish
 * plays while Fire1 is held and which blend weights the Switch messages set, then the water
 * material's scrolling offset, colour and tiling.
 */
using UnityEngine;
using Xunit;

public class FishAndWaterTests : SceneTest
{
	[Fact]
	public void FishSwimEatWhileFireIsHeldAndBlendBySwitches()
	{
		Animation fish = Add<Animation>("fish");
		AnimationBlending blending = fish.gameObject.AddComponent<AnimationBlending>();
		blending.Anims = new AnimationClip[4];
		for (int i = 0; i < 4; i++)
			blending.Anims[i] = new AnimationClip { name = "motion" + i };
		blending.fadeTime = 0.5f;

		// Swim is checked after one idle frame, and eat after two frames with Fire1 held.
		Host.Frame(0.1f);
		Assert.True(fish.IsPlaying("swim"));
		Host.Press("Fire1");
		Host.Frame(0.1f);
		Host.Frame(0.1f);
		Assert.True(fish.IsPlaying("eat"));
		Host.Release("Fire1");
		Host.Frame(0.1f);
		Assert.True(fish.IsPlaying("swim"));

		foreach (int i in new[] { 1, 2, 3 })
		{
			fish.SendMessage("Switch" + i + "toPlay");
			Assert.Equal(1, fish["motion" + i].weight);
			fish.SendMessage("Switch" + i + "toStop");
			Assert.Equal(0, fish["motion" + i].weight);
		}
		// Only the switched clip ends at weight 1, and motions 0, 1 and 3 stay at 0.
		fish.SendMessage("Switch2toPlay");
		Assert.Equal(new float[] { 0, 0, 1, 0 }, new[] { fish["motion0"].weight, fish["motion1"].weight, fish["motion2"].weight, fish["motion3"].weight });
	}

	[Fact]
	public void WaterOffsetPingPongsWithHalfAlphaAndScaleThree()
	{
		Renderer water = Add<Renderer>("water");
		water.gameObject.AddComponent<WaterMovement>();

		Host.Run(10);
		Material material = water.material;
		// The offset grows by 0.7 * 0.15 per second, so 10 s gives 1.05, compared to three
		// decimals.
		Assert.Equal(10 * 0.7f * 0.15f, material.mainTextureOffset.x, 3);
		Assert.Equal(material.mainTextureOffset.x, material.mainTextureOffset.y);
		Assert.Equal(0.5f, material.color.a);
		Assert.Equal(1, material.color.r);
		Assert.Equal(new Vector2(3, 3), material.mainTextureScale);
	}
}
