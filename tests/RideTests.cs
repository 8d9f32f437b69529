/*
 * Steps scene time to check the riding and tutorial scripts: the pointer that walks fuji, the
 * gaze-started dragon ride from take-off to landing, its commentary clips, the autopilot flyers,
 * and the tutorial's timed hints and zones. Helpers build each rig, and those that one fact runs
 * for several types reset the host first. Static fields such as runfly_wx.flyif_wx,
 * M_jiance.beishu and jiaoxueliucheng.wanbi are read directly.
 */
using UnityEngine;
using Xunit;

public class RideTests : SceneTest
{
	readonly AudioClip clip = new AudioClip();

	/// <summary>
	/// The pointer over fuji, which stands at (5, 0, 5), and the rig turned to 90 degrees.
	/// </summary>
	void Walk<T>(string rigField, float speed) where T : MonoBehaviour
	{
		Host.Reset();
		Renderer pointer = Add<Renderer>("pointer");
		pointer.transform.position = new Vector3(0, 3, 0);
		T follow = pointer.gameObject.AddComponent<T>();
		CharacterController fuji = Add<CharacterController>("fuji");
		fuji.transform.position = new Vector3(5, 0, 5);
		fuji.isGrounded = true;
		Transform rig = Point("rig", 0);
		rig.eulerAngles = new Vector3(0, 90, 0);
		// Texture 1 shows while fuji stands, and texture 0 shows while it walks.
		Texture2D[] textures = { new Texture2D(), new Texture2D() };
		Set(follow, "fuji", fuji.gameObject);
		Set(follow, rigField, rig);
		Set(follow, "moveplane", textures);

		Host.Frame(0.1f);
		// One frame puts the pointer over fuji at the pointer's own height of 3, moves the rig
		// onto fuji and gives fuji the rig's 90 degree yaw.
		Near(new Vector3(5, 3, 5), pointer.transform.position);
		Near(new Vector3(5, 0, 5), rig.position);
		Assert.Equal(90, fuji.transform.eulerAngles.y, 2);
		Assert.Same(textures[1], pointer.material.mainTexture);
		// Even when standing, fuji drops 2 * 0.1 * speed in one frame, which is 0.5 for speed 2.5.
		Near(new Vector3(5, -2 * 0.1f * speed, 5), fuji.transform.position);

		// OnBecameVisible toggles walking. With the rig at yaw 90, a 0.1 s frame moves fuji +x by
		// speed * 0.1 and leaves z alone.
		pointer.SendMessage("OnBecameVisible");
		Vector3 start = fuji.transform.position;
		Host.Frame(0.1f);
		Assert.Same(textures[0], pointer.material.mainTexture);
		Assert.Equal(start.x + speed * 0.1f, fuji.transform.position.x, 3);
		Assert.Equal(start.z, fuji.transform.position.z, 3);

		// Airborne: the last direction is kept and the fall grows each frame.
		fuji.isGrounded = false;
		float y0 = fuji.transform.position.y;
		Host.Frame(0.1f);
		float y1 = fuji.transform.position.y;
		Host.Frame(0.1f);
		// The second airborne frame drops 1.5 times as far as the first. Meanwhile x keeps gaining
		// speed * 0.1 per frame, three frames in all since start.
		Assert.Equal(1.5f * (y0 - y1), y1 - fuji.transform.position.y, 3);
		Assert.Equal(start.x + 3 * speed * 0.1f, fuji.transform.position.x, 3);

		pointer.SendMessage("OnBecameVisible");
		start = fuji.transform.position;
		Host.Frame(0.1f);
		Assert.Same(textures[1], pointer.material.mainTexture);
		Assert.Equal(start.x, fuji.transform.position.x, 3);
	}

	[Fact]
	public void WalkingPointerFollowsFujiAndTogglesWalkingWhenSeen()
	{
		Walk<followmove>("rigTransform", 2.5f);
		Walk<followmove1>("mcm", 5);
	}

	runfly_wx Ride()
	{
		CharacterController body = Add<CharacterController>("rig");
		body.gameObject.AddComponent<AudioSource>();
		runfly_wx ride = body.gameObject.AddComponent<runfly_wx>();
		ride.dragon = Add<Animation>("dragon").gameObject;
		ride.myslider_wx = Add<UISlider>("slider");
		ride.uislider_wx = ride.myslider_wx.gameObject;
		ride.M_wxcame0 = Add<GyroController>("camera").gameObject;
		ride.M_wxcame1 = new GameObject("home");
		ride.aircraft = Add<GyroController>("aircraft").transform;
		// The aircraft's gyro starts off, and the ride test expects it on 4.6 s into the flight.
		ride.aircraft.GetComponent<GyroController>().enabled = false;
		ride.skyBox_wx = new GameObject("sky");
		ride.triggerFlags = new bool[4];
		ride.otherClip = new[] { new AudioClip(), new AudioClip(), new AudioClip(), new AudioClip() };
		ride.enter = clip;
		BoxCollider sky = Add<BoxCollider>("tian");
		sky.transform.position = new Vector3(0, 0, 50);
		sky.transform.localScale = new Vector3(10, 10, 1);
		return ride;
	}

	[Fact]
	public void DragonRideTakesOffOnGazeFliesAndLandsOnTerrain()
	{
		runfly_wx ride = Ride();
		Animation dragon = ride.dragon.animation;
		Transform camera = ride.M_wxcame0.transform;
		LandingDetector landing = ride.gameObject.AddComponent<LandingDetector>();
		landing.myscript_wx = ride;
		Host.Run(1);
		// The first frame's gaze starts the fill in the next.
		Assert.Equal(0.36f, ride.myslider_wx.value, 3);
		Assert.True(ride.uislider_wx.activeSelf && camera.GetComponent<GyroController>().enabled);
		// Terrain seen before take-off does not start a landing.
		Enter(landing, "Terrain");
		Assert.False(dragon.IsPlaying("OnGroundBB"));

		// Take-off is timed from the frame in which the camera is parented to the rig, which must
		// happen within 1.6 s.
		Until(() => camera.parent == ride.transform, 1.6f);
		float start = Time.time;
		Assert.False(ride.skyBox_wx.activeSelf);
		RunTo(start + 0.5f);
		Assert.True(dragon.IsPlaying("StartFlyBB"));
		RunTo(start + 1.6f);
		Assert.Equal(100, ride.transform.position.y, 2);
		Assert.False(camera.GetComponent<GyroController>().enabled);
		Assert.True(dragon.IsPlaying("zhanchi00"));
		RunTo(start + 4.5f);
		Assert.False(ride.aircraft.GetComponent<GyroController>().enabled);
		RunTo(start + 4.6f);
		Assert.True(ride.aircraft.GetComponent<GyroController>().enabled);
		// Flight starts at 4.6 s. 40 per second for 1.3 s gives z 52, then 20 per second for 2.3 s
		// adds 46 to reach 98, and back at zhanchi00 the rig gains 4 in the next 0.1 s.
		Assert.Equal(0, ride.transform.position.z, 2);
		RunTo(start + 5.9f);
		Assert.Equal(40 * 1.3f, ride.transform.position.z, 2);
		Assert.True(dragon.IsPlaying("huaxiang00"));
		RunTo(start + 8.2f);
		Assert.Equal(40 * 1.3f + 20 * 2.3f, ride.transform.position.z, 2);
		Assert.True(dragon.IsPlaying("zhanchi00"));
		RunTo(start + 8.3f);
		Assert.Equal(40 * 1.3f + 20 * 2.3f + 4, ride.transform.position.z, 2);

		// Rock leaves the dragon flying, and only Terrain lands it.
		Enter(landing, "Rock");
		Assert.True(dragon.IsPlaying("zhanchi00"));
		Enter(landing, "Terrain");
		Assert.True(dragon.IsPlaying("OnGroundBB"));
		// The camera stays on the rig for 0.4 s of landing and is then released. The sky box and
		// the camera gyro come back, and the rig stops moving.
		Host.Run(0.4f);
		Assert.Same(ride.transform, camera.parent);
		Host.Frame(0.1f);
		Assert.True(dragon.IsPlaying("IdleBBB"));
		Assert.False(runfly_wx.flyif_wx || ride.aircraft.GetComponent<GyroController>().enabled);
		Assert.Null(camera.parent);
		Assert.True(ride.skyBox_wx.activeSelf && camera.GetComponent<GyroController>().enabled);
		float z = ride.transform.position.z;
		Host.Run(4);
		Assert.Equal(z, ride.transform.position.z);
	}

	[Fact]
	public void RideCommentaryPlaysAfterTheChimeAndIsBlockedWhileItsFlagIsSet()
	{
		runfly_wx ride = Ride();
		AudioSource audio = ride.audio;
		for (int i = 1; i <= 4; i++)
		{
			// Each Sphere plays the shared chime first and its own commentary clip a second later.
			Enter(ride, "Sphere" + i);
			Assert.Same(clip, audio.clip);
			Host.Run(1);
			Assert.Same(ride.otherClip[i - 1], audio.clip);
		}
		audio.clip = null;
		// Sphere4 is blocked after its first entry. Re-entering it leaves the cleared clip alone
		// until a point between 13.9 s and 14 s after that first entry.
		Enter(ride, "Sphere4");
		Assert.Null(audio.clip);
		Host.Run(12.9f);
		Enter(ride, "Sphere4");
		Assert.Null(audio.clip);
		Host.Frame(0.1f);
		Enter(ride, "Sphere4");
		Assert.Same(clip, audio.clip);
	}

	void Autopilot<T>() where T : MonoBehaviour
	{
		Host.Reset();
		T flyer = Add<CharacterController>("rig").gameObject.AddComponent<T>();
		Animation dragon = Add<Animation>("dragon");
		GameObject camera = new GameObject("camera");
		Set(flyer, "YL_wx", dragon.gameObject);
		Set(flyer, "m_cam", camera);
		// After 1 s the rig has flown 400 along z with the camera parented to it. The dragon
		// glides from 1.4 s and flaps again between 3.6 s and 3.7 s.
		Host.Run(1);
		Assert.Equal(400, flyer.transform.position.z, 2);
		Assert.Same(flyer.transform, camera.transform.parent);
		Assert.True(dragon.IsPlaying("zhanchi00"));
		RunTo(1.4f);
		Assert.True(dragon.IsPlaying("huaxiang00"));
		RunTo(3.6f);
		Assert.True(dragon.IsPlaying("huaxiang00"));
		RunTo(3.7f);
		Assert.True(dragon.IsPlaying("zhanchi00"));
	}

	[Fact]
	public void AutopilotFliesForwardAtFourHundredFlappingAndGliding()
	{
		Autopilot<runfly_wx1>();
		Autopilot<runfly_wx_m>();
	}

	/// <summary>
	/// The player at the origin looking along z at four cubes, with the tutorial's hints, arrows
	/// and step panel.
	/// </summary>
	jiaoxueliucheng Tutorial()
	{
		// wanbi is static, so it is cleared here to keep an earlier finished tutorial from
		// carrying over.
		jiaoxueliucheng.wanbi = false;
		GameObject player = Add<GyroController>("player").gameObject;
		player.AddComponent<Animation>();
		M_jiance gaze = player.AddComponent<M_jiance>();
		gaze.enabled = false;
		gaze.huanzhuangUI = Add<UISprite>("ring").gameObject;
		gaze.Num_b = Add<UILabel>("count");
		gaze.Num_b.text = "0";
		for (int i = 0; i < 4; i++)
			Add<BoxCollider>("CubeWX").transform.position = new Vector3(0, 0, 10 + 2 * i);
		jiaoxueliucheng tutorial = Add<jiaoxueliucheng>("tutorial");
		tutorial.zhuti = player;
		tutorial.tishikuang = new GameObject[16];
		for (int i = 0; i < 16; i++)
		{
			tutorial.tishikuang[i] = Add<UISprite>("hint" + i).gameObject;
			tutorial.tishikuang[i].SetActive(false);
		}
		tutorial.jiantou = new GameObject[4];
		for (int i = 0; i < 4; i++)
			tutorial.jiantou[i] = Add<UISprite>("arrow" + i).gameObject;
		tutorial.UI_step = Add<Renderer>("step").gameObject;
		tutorial.trueUIstep = new GameObject("true step");
		tutorial.moveTx = new[] { new Texture2D(), new Texture2D() };
		// The teaching spot at z -30 faces yaw 180, and the return point is at z -20.
		tutorial.zhishidianweizhi = Point("spot", 0, 0, -30);
		tutorial.zhishidianweizhi.eulerAngles = new Vector3(0, 180, 0);
		tutorial.huiguiweizhi = Point("back", 0, 0, -20);
		return tutorial;
	}

	/// <summary>
	/// Exactly the listed hints must be active, so an empty list asserts that all 16 are hidden.
	/// </summary>
	static void Hints(jiaoxueliucheng tutorial, params int[] shown)
	{
		for (int i = 0; i < 16; i++)
			Assert.Equal(System.Array.IndexOf(shown, i) >= 0, tutorial.tishikuang[i].activeSelf);
	}

	[Fact]
	public void TutorialShowsTheLookHintsThenWalksAfterFourCubes()
	{
		jiaoxueliucheng tutorial = Tutorial();
		GameObject player = tutorial.zhuti;
		Host.Frame(0.1f);
		Hints(tutorial, 0);
		// Gyro control stays off through the opening, while hints 0, 1 and 2 show at about 0 s, 4
		// s and 26 s.
		Assert.False(player.GetComponent<GyroController>().enabled);
		Assert.True(player.animation.IsPlaying("idlehuxi"));
		RunTo(4.1f);
		Hints(tutorial, 1);
		RunTo(5.6f);
		Assert.Equal(Color.green, tutorial.jiantou[0].GetComponent<UISprite>().color);
		RunTo(7.1f);
		Assert.Equal(Color.white, tutorial.jiantou[0].GetComponent<UISprite>().color);
		Assert.True(player.animation.IsPlaying("shangkan"));
		RunTo(19.1f);
		Assert.True(player.animation.IsPlaying("zuokan"));
		RunTo(26);
		Assert.False(player.GetComponent<M_jiance>().enabled);
		Hints(tutorial, 2);

		RunTo(26.1f);
		Hints(tutorial, 3);
		Assert.True(player.GetComponent<GyroController>().enabled && player.GetComponent<M_jiance>().enabled);
		// Gazing at the cubes takes the count to 100 and beishu to 6 within 0.5 s, and the gaze
		// script is off afterwards.
		Until(() => M_jiance.beishu == 6, 0.5f);
		float start = Time.time;
		Assert.Equal("100", player.GetComponent<M_jiance>().Num_b.text);
		Assert.False(player.GetComponent<M_jiance>().enabled);
		RunTo(start + 3);
		Hints(tutorial, 4);
		Assert.False(player.GetComponent<GyroController>().enabled);
		RunTo(start + 12);
		Hints(tutorial, 7);
		Assert.Same(tutorial.moveTx[1], tutorial.UI_step.renderer.material.mainTexture);
		RunTo(start + 25);
		Hints(tutorial, 9);
		// The player is walked from the origin at 25 s to z 15 by 28 s.
		Near(Vector3.zero, player.transform.position);
		RunTo(start + 28);
		Near(new Vector3(0, 0, 15), player.transform.position);
		RunTo(start + 32);
		Hints(tutorial, 10);
		// At 33 s the walking step ends: every hint is hidden, the step panel gives way to the
		// real one, and gyro control is back.
		RunTo(start + 33);
		Hints(tutorial);
		Assert.False(tutorial.UI_step.activeSelf);
		Assert.True(tutorial.trueUIstep.activeSelf && player.GetComponent<GyroController>().enabled);
		Assert.Same(tutorial.moveTx[0], tutorial.UI_step.renderer.material.mainTexture);
	}

	[Fact]
	public void TutorialZonesRunTheirStageWhenFujiEnters()
	{
		jiaoxueliucheng tutorial = Tutorial();
		GameObject player = tutorial.zhuti;
		renwujiance second = Add<renwujiance>("zone2");
		second.gameObject.AddComponent<BoxCollider>();
		second.JXP = tutorial;
		renwujiance1 third = Add<renwujiance1>("zone3");
		third.JXP = tutorial;
		// The opening ends by about 26.1 + 0.5 + 33 = 59.6 s, so at 60 s the zones act after it.
		RunTo(60);

		// An entrant named hand starts nothing, and only fuji starts the stage.
		Enter(second, "hand");
		Assert.False(tutorial.UI_step.activeSelf);
		Enter(second, "fuji");
		float start = Time.time;
		Assert.False(second.collider.enabled);
		Assert.True(tutorial.UI_step.activeSelf);
		Assert.False(player.GetComponent<GyroController>().enabled);
		RunTo(start + 4);
		Hints(tutorial, 12);
		RunTo(start + 9);
		// The player is carried to the spot by 9 s and turned to yaw 180. It is back at
		// huiguiweizhi by 24 s with control restored.
		Near(tutorial.zhishidianweizhi.position, player.transform.position);
		Assert.Equal(180, player.transform.eulerAngles.y, 1);
		RunTo(start + 24);
		Near(tutorial.huiguiweizhi.position, player.transform.position);
		Assert.True(tutorial.trueUIstep.activeSelf && player.GetComponent<GyroController>().enabled);
		Assert.False(tutorial.UI_step.activeSelf);

		Enter(third, "fuji");
		start = Time.time;
		Assert.True(tutorial.UI_step.activeSelf);
		RunTo(start + 3);
		Hints(tutorial, 14);
		RunTo(start + 9);
		Assert.True(jiaoxueliucheng.wanbi);
		Assert.False(tutorial.UI_step.activeSelf);
		// Once the tutorial is finished, entering the third zone again shows nothing.
		Enter(third, "fuji");
		Assert.False(tutorial.UI_step.activeSelf);
	}
}
