/*
 * Checks the timing of the sound scripts: each test adds an AudioSource and a script, runs 0.1 s
 * frames, and measures with Until how long it takes until a clip is assigned or a source is
 * enabled or disabled. Random intervals are checked as ranges, widened by about a frame because
 * Start runs in the first frame and Until tests only between frames. Clearing source.clip after a
 * play lets the next assignment be seen even when the same clip is set again.
 */
using UnityEngine;
using Xunit;

public class SoundTests : SceneTest
{
	/// <summary>
	/// xUnit builds a new instance for each test, so each test gets its own two clips.
	/// </summary>
	readonly AudioClip clip = new AudioClip(), other = new AudioClip();

	[Fact]
	public void AudiobofangPlaysItsClipAtStart()
	{
		AudioSource source = Add<AudioSource>("speaker");
		source.gameObject.AddComponent<Audiobofang>().otheraudio = clip;
		Host.Frame(0.1f);
		Assert.Same(clip, source.clip);
		Assert.True(source.isPlaying);
	}

	[Fact]
	public void Audiobofang1PlaysAfterRadointThenEveryFiveToFifteenAndKeepsTheScreenAwake()
	{
		AudioSource source = Add<AudioSource>("bird");
		Audiobofang1 bird = source.gameObject.AddComponent<Audiobofang1>();
		bird.otheraudio = clip;
		bird.radoint = 3;
		// Start runs at 0.1 s, so a 3 s delay lands between 3.05 and 3.15.
		Assert.InRange(Until(() => source.clip == clip, 3.1f), 3.05f, 3.15f);
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		source.clip = null;
		// Later plays come 5 to 15 s apart.
		Assert.InRange(Until(() => source.clip == clip, 15), 4.95f, 15);
	}

	[Fact]
	public void JiaoShengRoarsForFiveAfterSixToFourteenThenRestsFive()
	{
		AudioSource roar = Add<AudioSource>("roar");
		roar.enabled = false;
		Add<JiaoSheng>("dragon").m_aud = roar;
		// The first roar comes 6 to 14 s in and lasts 5 s; the next one follows 5 s of rest plus
		// another 6 to 14 s, so 11 to 19 s later.
		Assert.InRange(Until(() => roar.enabled, 14.1f), 6.05f, 14.1f);
		Assert.InRange(Until(() => !roar.enabled, 5), 4.95f, 5);
		Assert.InRange(Until(() => roar.enabled, 19), 10.95f, 19);
	}

	[Fact]
	public void JiaoShengShuiJiPlaysOneOfTwoCallsEveryThirteenToSeventeenPlusTwo()
	{
		AudioSource source = Add<AudioSource>("whale");
		JiaoShengShuiJi whale = source.gameObject.AddComponent<JiaoShengShuiJi>();
		whale.m_YinXiao = source;
		whale.m_audi = clip;
		whale.m_audi_0 = other;
		Assert.InRange(Until(() => source.clip != null, 17.1f), 13.05f, 17.1f);
		Assert.True(source.isPlaying);
		source.clip = null;
		// Later calls come 13 to 17 s apart plus 2 s, so 15 to 19 s.
		Assert.InRange(Until(() => source.clip != null, 19), 14.95f, 19);
		Assert.True(source.clip == clip || source.clip == other);
	}

	[Fact]
	public void YinXiaoKongZhiTurnsTheAmbienceOffAndOnAfterSixToFourteen()
	{
		AudioSource ambience = Add<AudioSource>("ambience");
		Add<YinXiaoKongZhi>("control").M_Source = ambience;
		// Each on or off state lasts 6 to 14 s before the ambience toggles.
		Assert.InRange(Until(() => !ambience.enabled, 14.1f), 6.05f, 14.1f);
		Assert.InRange(Until(() => ambience.enabled, 14), 5.95f, 14);
		Assert.InRange(Until(() => !ambience.enabled, 14), 5.95f, 14);
	}

	[Fact]
	public void YuYinNarratesFiveClipsOnScheduleEveryNinetySeconds()
	{
		AudioSource source = Add<AudioSource>("narrator");
		YuYin narrator = source.gameObject.AddComponent<YuYin>();
		AudioClip[] clips = { new AudioClip(), new AudioClip(), new AudioClip(), new AudioClip(), new AudioClip() };
		for (int i = 0; i < 5; i++)
			Set(narrator, "m_YuYin_" + (i + 1), clips[i]);
		// Start runs in the first frame, at 0.1.
		float[] times = { 2, 17, 30, 47, 61, 92, 107, 120, 137, 151, 182 };
		for (int i = 0; i < times.Length; i++)
		{
			RunTo(times[i]);
			Assert.NotSame(clips[i % 5], source.clip);
			RunTo(times[i] + 0.1f);
			Assert.Same(clips[i % 5], source.clip);
		}
	}

	[Fact]
	public void WindowOpenChimesThenPlaysTheSpheresCommentary()
	{
		AudioSource source = Add<AudioSource>("visitor");
		WindowOpen window = source.gameObject.AddComponent<WindowOpen>();
		window.enter = clip;
		window.otherClip = new[] { new AudioClip(), new AudioClip(), new AudioClip(), new AudioClip(), new AudioClip() };
		for (int i = 1; i <= 5; i++)
		{
			// Each SphereN trigger plays the chime at once and the Nth commentary clip 1 s later;
			// a sixth sphere has no clip, so nothing plays.
			Enter(window, "Sphere" + i);
			Assert.Same(clip, source.clip);
			Host.Run(1);
			Assert.Same(window.otherClip[i - 1], source.clip);
		}

		source.clip = null;
		Enter(window, "Sphere6");
		Host.Run(1);
		Assert.Null(source.clip);
	}

	[Fact]
	public void DragonAnimationSyncWrapsTheTakeAndRoarsInItsSecondHalf()
	{
		Animation dragon = Add<Animation>("YTL_VS_DZL");
		AudioSource roar = dragon.gameObject.AddComponent<AudioSource>();
		Add<DragonAnimationSync>("sync");
		AnimationState take = dragon["Take 001"];

		// The roar is off below half of Take 001 and on from 0.5; reaching 1 wraps the take to 0
		// and stops the roar.
		take.normalizedTime = 0.4f;
		Host.Frame(0.1f);
		Assert.False(roar.enabled);
		take.normalizedTime = 0.5f;
		Host.Frame(0.1f);
		Assert.True(roar.enabled);
		take.normalizedTime = 1;
		Host.Frame(0.1f);
		Assert.Equal(0, take.normalizedTime);
		Assert.False(roar.enabled);
	}

	[Fact]
	public void JiaobuaudioShowsTheDragonAndItsChildrenAfterOneSecond()
	{
		GameObject dragon = new GameObject("feilong"), wing = new GameObject("wing");
		wing.transform.parent = dragon.transform;
		// The dragon and its child stay hidden through the first second and are shown on the frame
		// after.
		dragon.SetActiveRecursively(false);
		Add<jiaobuaudio>("steps").feilong = dragon;
		Host.Run(1);
		Assert.False(dragon.activeSelf);
		Host.Frame(0.1f);
		Assert.True(dragon.activeSelf && wing.activeSelf);
	}
}
