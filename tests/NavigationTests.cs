/*
 * Builds small scenes of agents, trigger zones and waypoints, fires trigger callbacks by name and
 * steps simulated time. It checks where each navigation script sends its agent, which clips and
 * sounds it switches, and which colliders it turns off and on again. The theories run one scenario
 * over several script types by setting fields through their names. The Pause and Tour helpers
 * reset the host first because one fact calls each of them once per type. A frame usually runs
 * after a trigger before the agent's destination is read.
 */
using System;
using UnityEngine;
using Xunit;

public class NavigationTests : SceneTest
{
	readonly AudioClip clip = new AudioClip();

	/// <summary>
	/// Each row gives the type, its agent field, its point fields, the zone names in order and, for
	/// each zone, the enabled state of the first three points' colliders. For CangLong, "001" after
	/// C2 means that only point 2's collider is on.
	/// </summary>
	[Theory]
	[InlineData(typeof(BPL), "BPL_1", "B_1 B_2 B_3 B_4 B_5", "B1 B2 B3 B4", "011 011 011 111")]
	[InlineData(typeof(CangLong), "m_Cl", "C_1 C_2 C_3 C_4 C_5", "C1 C2 C3 C4", "011 001 000 111")]
	[InlineData(typeof(ShaYu), "ShaYu_1", "W_1 W_2 W_3 W_4 W_5", "W1 W2 W3 W4", "011 001 000 111")]
	[InlineData(typeof(ShaYuZY), "M_1", "m_S1 m_S2 m_S3 m_S4", "S1 S2 S3", "011 011 111")]
	[InlineData(typeof(YuLong), "m_YL", "Y_1 Y_2 Y_3 Y_4 Y_5", "Y_1 Y_2 Y_3 Y_4", "011 001 000 111")]
	[InlineData(typeof(YLF), "YL_1", "m_trager m_trager_1 m_trager_2 m_trager_3 m_trager_4", "2_1 2_2 2_3 2_4", "111 111 111 111")]
	public void CreatureLapsFollowTheLiveTargetFromZoneToZone(Type type, string agentField, string points, string zones, string colliders)
	{
		NavMeshAgent agent = Add<NavMeshAgent>("agent");
		Component creature = Add(new GameObject("creature"), type);
		Set(creature, agentField, agent);
		string[] names = points.Split(' ');
		Transform[] targets = new Transform[names.Length];
		for (int i = 0; i < names.Length; i++)
		{
			// Point i sits at (10 * i, 0, i), so entering zone k must send the agent to point k +
			// 1. Zone 0, for example, sends it to (10, 0, 1).
			targets[i] = Point(names[i], 10 * i, 0, i);
			targets[i].gameObject.AddComponent<BoxCollider>();
			Set(creature, names[i], targets[i]);
		}

		string[] zone = zones.Split(' '), enabled = colliders.Split(' ');
		for (int k = 0; k < zone.Length; k++)
		{
			Enter(creature, zone[k]);
			Host.Frame(0.1f);
			Near(new Vector3(10 * (k + 1), 0, k + 1), agent.destination);
			for (int i = 0; i < 3; i++)
				Assert.Equal(enabled[k][i] == '1', targets[i].GetComponent<BoxCollider>().enabled);
		}
	}

	[Theory]
	[InlineData(typeof(PatrolNavigator), "agent")]
	[InlineData(typeof(WaypointNavigator), "Agent")]
	[InlineData(typeof(navxunluTY), "klm")]
	public void FollowersSendTheirAgentToTheTargetEveryFrame(Type type, string agentField)
	{
		NavMeshAgent agent = Add<NavMeshAgent>("agent");
		Component follower = Add(agent.gameObject, type);
		Set(follower, agentField, agent);
		Transform target = Point("target", 1, 2, 3);
		Set(follower, "target", target);
		// Moving the target between frames checks that the destination is refreshed on each update
		// and not taken only once.
		Host.Frame(0.1f);
		Near(new Vector3(1, 2, 3), agent.destination);
		target.position = new Vector3(4, 5, 6);
		Host.Frame(0.1f);
		Near(new Vector3(4, 5, 6), agent.destination);
	}

	[Theory]
	[InlineData("YL_ALL@FlyingBB0", "TMB")]
	[InlineData("YL_ALL@FlyingBB1", "TMBB")]
	[InlineData("YL_ALL@FlyingBB2", "TMBV")]
	[InlineData("YL_ALL@FlyingBB3", "TMBF")]
	public void FlyersLoopTheirOwnSixWaypoints(string flyer, string family)
	{
		WaypointNavigator navigator = Add<WaypointNavigator>(flyer);
		moveAI ai = navigator.gameObject.AddComponent<moveAI>();
		for (int i = 1; i <= 6; i++)
			Point(family + i, i);
		// Entering waypoint i retargets the flyer to waypoint i % 6 + 1, so waypoint 6 wraps back
		// to waypoint 1.
		for (int i = 1; i <= 6; i++)
		{
			Enter(ai, family + i);
			Assert.Equal(family + (i % 6 + 1), navigator.target.name);
		}

		// Another family's waypoint, or another flyer, changes nothing.
		Enter(ai, (family == "TMB" ? "TMBB" : "TMB") + "1");
		Assert.Equal(family + "1", navigator.target.name);
		navigator.gameObject.name = "YL_ALL@FlyingBB4";
		Enter(ai, family + "2");
		Assert.Equal(family + "1", navigator.target.name);
	}

	[Fact]
	public void FeiSteersTheDragonAndSwitchesItsSounds()
	{
		AudioSource flying = Add<AudioSource>("YL_Flying"), roar = Add<AudioSource>("BWL_NH");
		flying.enabled = roar.enabled = false;
		Fei fei = Add<Fei>("dragon");
		fei.Long = fei.gameObject.AddComponent<NavMeshAgent>();
		fei.BWL_ = fei.gameObject.AddComponent<Animator>();
		fei.tager = Point("tager", 0);
		fei.tager_1 = Point("tager_1", 1);
		fei.tager_2 = Point("tager_2", 2);
		fei.tager_3 = Point("tager_3", 3);

		// Each MiBiao zone sets the dragon's destination to a numbered point by the next frame,
		// and MiBiao1 also fires the Animator's Jiao trigger.
		Enter(fei, "MiBiao1");
		Host.Frame(0.1f);
		Assert.Equal(new[] { "Jiao" }, fei.BWL_.triggers);
		Near(fei.tager_2.position, fei.Long.destination);
		Enter(fei, "BWLJiao");
		Assert.True(roar.enabled);
		// MuDi swaps the sounds: the roar stops and the flying sound starts. Leaving MuDi or
		// YLJiao turns the flying sound off again.
		Enter(fei, "MuDi");
		Host.Frame(0.1f);
		Near(fei.tager_1.position, fei.Long.destination);
		Assert.False(roar.enabled);
		Assert.True(flying.enabled);
		Enter(fei, "MuDi", "OnTriggerExit");
		Assert.False(flying.enabled);
		Enter(fei, "YLJiao");
		Assert.True(flying.enabled);
		Enter(fei, "YLJiao", "OnTriggerExit");
		Assert.False(flying.enabled);
		Enter(fei, "MiBiao3");
		Host.Frame(0.1f);
		Near(fei.tager_3.position, fei.Long.destination);
	}

	/// <summary>
	/// Builds a creature with an Animation and an agent, plus five zone points at x 0 to 4, each
	/// with a box collider, then runs one frame. tager_ is the point the tests watch move from zone
	/// to zone.
	/// </summary>
	JLzhuangTai Creature()
	{
		JLzhuangTai creature = Add<JLzhuangTai>("creature");
		creature.Long = creature.gameObject.AddComponent<Animation>();
		creature.JL = creature.gameObject.AddComponent<NavMeshAgent>();
		creature.tager_ = Point("tager_", 0);
		creature.tager_1 = Point("tager_1", 1);
		creature.tager_2 = Point("tager_2", 2);
		creature.trger_3 = Point("trger_3", 3);
		creature.tager_4 = Point("tager_4", 4);
		foreach (Transform zone in new[] { creature.tager_, creature.tager_1, creature.tager_2, creature.trger_3, creature.tager_4 })
			zone.gameObject.AddComponent<BoxCollider>();
		Host.Frame(0.1f);
		return creature;
	}

	[Fact]
	public void JLzhuangTaiIdlesInEachZoneThenWalksOnAndRunsFromTheLast()
	{
		JLzhuangTai creature = Creature();
		// These are the seconds of Idle for each zone before tager_ moves on, and each is checked
		// 0.1 s to either side.
		float[] idle = { 8, 8, 5 };
		Transform[] next = { creature.tager_1, creature.tager_2, creature.trger_3 };
		for (int zone = 0; zone < 3; zone++)
		{
			Enter(creature, "" + (zone + 1));
			Assert.False(creature.tager_2.GetComponent<BoxCollider>().enabled && zone == 2);
			Host.Frame(0.1f);
			Assert.True(creature.Long.IsPlaying("Idle"));
			// One frame plus idle - 0.2 leaves the clock 0.1 s short of the move. In zone 0 that
			// is 7.9 s, with tager_ still at the origin, and 0.2 s later, at 8.1 s, it sits on
			// tager_1.
			Host.Run(idle[zone] - 0.2f);
			Near(zone == 0 ? Vector3.zero : next[zone - 1].position, creature.tager_.position);
			Host.Run(0.2f);
			Near(next[zone].position, creature.tager_.position);
			Assert.True(creature.Long.IsPlaying("Walk"));
			Assert.Equal(5, creature.JL.speed);
		}
		Assert.False(creature.tager_.GetComponent<BoxCollider>().enabled);

		// The fourth zone has no idle. One frame later Run plays at speed 20, tager_ sits on
		// tager_4, and every earlier zone's collider is on again.
		Enter(creature, "4");
		Host.Frame(0.1f);
		Assert.True(creature.Long.IsPlaying("Run"));
		Assert.Equal(20, creature.JL.speed);
		Near(creature.tager_4.position, creature.tager_.position);
		foreach (Transform zone in new[] { creature.tager_, creature.tager_1, creature.tager_2, creature.trger_3 })
			Assert.True(zone.GetComponent<BoxCollider>().enabled);
	}

	[Fact]
	public void JLzhuangTaiANewZoneStopsTheRoutineOfTheLast()
	{
		JLzhuangTai creature = Creature();
		// Zone 2 is entered 4 s into zone 1's 8 s idle. At 8.5 s after zone 1's entry tager_ still
		// has not moved, so zone 1's routine was stopped. 8.5 s after zone 2's entry, tager_ sits
		// on zone 2's next point.
		Enter(creature, "1");
		Host.Run(4);
		Enter(creature, "2");
		Host.Run(4.5f);
		Near(Vector3.zero, creature.tager_.position);
		Host.Run(4);
		Near(creature.tager_2.position, creature.tager_.position);
	}

	/// <summary>
	/// A creature named Rex with an agent, its steering script and a model child; a stop zone P1
	/// and a pass zone P2, each holding the waypoint script.
	/// </summary>
	void Pause<TWaypoint, TSteering>(float pause, string stopClip, string goClip, float goSpeed, float reopen, string lastClip, float lastSpeed)
		where TWaypoint : MonoBehaviour where TSteering : MonoBehaviour
	{
		Host.Reset();
		NavMeshAgent agent = Add<NavMeshAgent>("Rex");
		BoxCollider rex = agent.gameObject.AddComponent<BoxCollider>();
		TSteering steering = agent.gameObject.AddComponent<TSteering>();
		Set(steering, "klm", agent);
		Set(steering, "agent", agent);
		Set(steering, "target", Point("start", 0));
		Animation model = Add<Animation>("model");
		model.transform.parent = agent.transform;
		TWaypoint[] zones = new TWaypoint[2];
		for (int i = 0; i < 2; i++)
		{
			zones[i] = Add<TWaypoint>("P" + (i + 1));
			zones[i].gameObject.AddComponent<BoxCollider>();
			zones[i].gameObject.AddComponent<AudioSource>();
			Set(zones[i], "changeTG", Point("next" + i, 10 + i));
			Set(zones[i], "othername", "Rex");
			Set(zones[i], "onepoint", "P1");
			Set(zones[i], "kladio", clip);
			Set(zones[i], "aniname", new[] { "a0", "a1", "a2", "a3" });
			Set(zones[i], "anibianhao", new[] { 0, 1, 2, 3 });
		}
		Host.Frame(0.1f);

		// P2 is not the onepoint zone, so it only swaps the steering target to its changeTG point.
		zones[1].SendMessage("OnTriggerEnter", rex);
		Assert.Equal("next1", ((Transform)Get(steering, "target")).name);
		// P1 matches onepoint. It closes its collider, stops both the steering and the agent,
		// plays the stop clip on the model child and plays its own clip.
		zones[0].SendMessage("OnTriggerEnter", rex);
		Assert.False(zones[0].GetComponent<BoxCollider>().enabled);
		Assert.False(steering.enabled || agent.enabled);
		Assert.True(model.IsPlaying(stopClip));
		Assert.Same(clip, zones[0].audio.clip);
		Assert.True(zones[0].audio.isPlaying);
		// The pause ends within its last 0.1 s: the creature is still stopped at pause - 0.1 and
		// is heading for next0 after the next frame.
		Host.Run(pause - 0.1f);
		Assert.False(agent.enabled);
		Host.Frame(0.1f);
		Assert.True(steering.enabled && agent.enabled);
		Assert.Equal("next0", ((Transform)Get(steering, "target")).name);
		Assert.True(model.IsPlaying(goClip));
		Assert.Equal(goSpeed, agent.speed);
		Host.Run(reopen);
		Assert.True(zones[0].GetComponent<BoxCollider>().enabled);
		Assert.True(model.IsPlaying(lastClip));
		Assert.Equal(lastSpeed, agent.speed);
	}

	[Fact]
	public void WaypointsPauseTheCreatureAtOnepointAndRetargetItElsewhere()
	{
		// Each row passes the pause length, then the clip and agent speed expected on going and
		// after the collider reopens. The BS pair expects speed 0 both times.
		Pause<XL_TY, navxunluTY>(10.6f, "a1", "a2", 3, 3, "a3", 3);
		Pause<XUNLUPANDING1_BS, navxunluTY>(20, "Take 001", "walk1", 0, 2, "walk1", 0);
		Pause<XUNLUPANDING1_YT, PatrolNavigator>(10.6f, "Idel", "Walk", 10, 3, "Run", 15);
	}

	/// <summary>
	/// A guide on its route with the figure far away, the pointer's follower inactive (its own
	/// Update needs a whole rig), the tour's seat and the camera.
	/// </summary>
	void Tour<T>(float tour, int tourTarget, string backClip, bool backToScene, bool stopsAtNine) where T : MonoBehaviour
	{
		Host.Reset();
		NavMeshAgent guide = Add<NavMeshAgent>("guide");
		guide.gameObject.AddComponent<Animation>();
		guide.gameObject.AddComponent<BoxCollider>();
		T script = guide.gameObject.AddComponent<T>();
		Set(script, "m_Player", guide);
		Transform targer = Point("targer", 0);
		targer.gameObject.AddComponent<BoxCollider>();
		Set(script, "targer", targer);
		for (int i = 1; i <= 9; i++)
			Set(script, "targer_" + i, Point("targer_" + i, 100 * i));
		// The figure starts at z 1000, far from the guide, so the chase only begins once the test
		// moves the figure.
		GameObject figure = Point("figure", 0, 0, 1000).gameObject, scene = new GameObject("scene");
		Set(script, "m_RenWu", figure);
		followmove follow = Add<followmove>("plan");
		follow.gameObject.SetActive(false);
		Set(script, "m_Plan", follow.gameObject);
		Set(script, "m_XiangJi", Point("seat", 0, 5).gameObject);
		BoxCollider gate = Add<BoxCollider>("PengZhuangTi");
		Set(script, "m_PengZhuangTi", gate.gameObject);
		Set(script, "m_ChangjING3", scene);
		Set(script, "m_CjamgJing3", scene);
		Camera camera = Add<Camera>("camera");
		Set(script, "m_mac", camera);

		Host.Frame(0.1f);
		Enter(script, "WeiZhi_1");
		Host.Frame(0.1f);
		Near(new Vector3(100, 0, 0), guide.destination);
		// The XunLu1 types also stop at WeiZhi_9, with the agent disabled and xiuxian playing,
		// until the figure comes near.
		if (stopsAtNine)
		{
			Enter(script, "WeiZhi_9");
			Assert.False(guide.enabled);
			Assert.True(guide.animation.IsPlaying("xiuxian"));
		}
		// At z 29 the figure is close enough. Within one frame the guide is enabled again, runs
		// pao at speed 8, and targer is put on the figure.
		figure.transform.position = new Vector3(0, 0, 29);
		Host.Frame(0.1f);
		Assert.True(guide.enabled && guide.animation.IsPlaying("pao"));
		Assert.Equal(8, guide.speed);
		Near(figure.transform.position, targer.position);

		// PengZhuang starts the tour: the figure, the follower and the gate are turned off, and
		// targer jumps to x = 100 * tourTarget.
		Enter(script, "PengZhuang");
		Assert.False(figure.activeSelf || follow.enabled || gate.enabled);
		Near(new Vector3(100 * tourTarget, 0, 0), targer.position);
		// No frame runs between this move and the checks, so the camera and the figure must travel
		// with the guide itself. The camera keeps the seat's height of 5 above the guide, and the
		// figure stays 29 ahead at z 79.
		guide.transform.position = new Vector3(0, 0, 50);
		Near(new Vector3(0, 5, 50), camera.transform.position);
		Near(new Vector3(0, 0, 79), figure.transform.position);
		// The tour time is held to 0.1 s: at tour - 0.1 nothing has returned, and everything
		// returns on the next frame.
		Host.Run(tour - 0.1f);
		Assert.False(figure.activeSelf);
		Near(new Vector3(100 * tourTarget, 0, 0), targer.position);
		Host.Frame(0.1f);
		Assert.True(figure.activeSelf && follow.enabled && guide.animation.IsPlaying(backClip));
		// The _m types leave the figure and the camera without a parent; the other types put both
		// under the scene object.
		Assert.Same(backToScene ? scene.transform : null, figure.transform.parent);
		Assert.Same(backToScene ? scene.transform : null, camera.transform.parent);
		Near(figure.transform.position, camera.transform.position);
		// The gate stays off for about 60 s after the return, and two more frames bring it back
		// with the chase resumed.
		Host.Run(59.9f);
		Assert.False(gate.enabled);
		Host.Frame(0.1f);
		Host.Frame(0.1f);
		Assert.True(gate.enabled && guide.animation.IsPlaying("pao"));
		Near(figure.transform.position, targer.position);
	}

	[Fact]
	public void GuidesChaseTheFigureAndCarryItOnATimedTour()
	{
		Tour<XunLu>(20, 4, "zou", true, false);
		Tour<XunLu_m>(20, 4, "zou", false, false);
		Tour<XunLu1>(75, 9, "xiuxian", true, true);
		Tour<XunLu1_m>(75, 9, "xiuxian", false, true);
	}

	[Fact]
	public void PathWalkerRunsItsPathFacingAlongItAndIdlesAtRunline9()
	{
		AudioSource walker = Add<AudioSource>("walker");
		Path_wx path = walker.gameObject.AddComponent<Path_wx>();
		Animation model = Add<Animation>("konglong");
		path.konglong = model.gameObject;
		// The path runs 9 along z and then 9 along x. At 4.5 per second, the walker is halfway
		// along the first leg after 1 s and halfway along the second leg 2 s later.
		path.paths = new[] { Point("p0", 0), Point("p1", 0, 0, 9), Point("p2", 9, 0, 9) };
		path.kladio = new[] { new AudioClip(), clip };
		Host.Frame(0.1f);
		Assert.True(model.IsPlaying("longrun"));
		// -1 is Unity's SleepTimeout.NeverSleep, so starting the path keeps the screen on.
		Assert.Equal(-1, Screen.sleepTimeout);
		Host.Run(1);
		Near(new Vector3(0, 0, 4.5f), walker.transform.position);
		Assert.Equal(0, walker.transform.eulerAngles.y, 2);
		Host.Run(2);
		Near(new Vector3(4.5f, 0, 9), walker.transform.position);
		// Yaw 0 faces +z along the first leg, and yaw 90 faces +x along the second.
		Assert.Equal(90, walker.transform.eulerAngles.y, 2);

		Enter(path, "runline9");
		Vector3 stop = walker.transform.position;
		Assert.True(model.IsPlaying("longidle"));
		Assert.Same(clip, walker.clip);
		Assert.True(walker.isPlaying && !walker.loop);
		// The stop lasts 6 s. The walker is still idle and in place at 5.9 s, runs again one frame
		// later, and is 4.5 further on after one more second.
		Host.Run(5.9f);
		Assert.True(model.IsPlaying("longidle"));
		Near(stop, walker.transform.position);
		Host.Frame(0.1f);
		Assert.True(model.IsPlaying("longrun"));
		Host.Run(1);
		Assert.Equal(4.5f, Vector3.Distance(stop, walker.transform.position), 1);
	}
}
