/*
 * Tests repeatTrack and TrackScript by doing the host's part: each test places the bike, runs
 * engine frames and checks positions, PlayerPrefs keys and clones. The constructor empties the
 * shared scene and makes a new bike. Level builds the manager with every field set, then rides one
 * frame at the start z, so Start has run before a test reads anything. Ride moves the bike before
 * its 0.02-second frame, so Update sees the new position.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// One class, so the tests run one at a time: the stand-in's scene and repeatTrack.intD are static.
public class LevelTests
{
	/// <summary>
	/// The entry for vehicle n is at index n - 1. For example, "vic10(Clone)" has length 12,
	/// Substring(3, 2) gives "10", and Lane returns lanes[9], -22.1.
	/// </summary>
	static readonly float[] lanes = { -21.54f, -25.4467f, -28.08f, -28.08f, -34.2f, -34.6f, -28.08f, -28.08f, -25.4467f, -22.1f, -30.70282f, -25.4467f };

	readonly GameObject bike;

	public LevelTests()
	{
		// Destroy with no delay removes each one from the scene at once, so no object from an
		// earlier test is left.
		foreach (var gameObject in Object.FindObjectsOfType<GameObject>()) Object.Destroy(gameObject);
		bike = new GameObject("Bike");
	}

	// Lays out the level as a scene would: the bike at z, and repeatTrack with its fields set.
	repeatTrack Level(float z)
	{
		var run = new GameObject("Manager").AddComponent<repeatTrack>();
		run.Bike = bike;
		run.Track = new GameObject("Track");
		run.cube = new GameObject("cube");
		run.camBike = new GameObject("camBike");
		run.child = new GameObject("child");
		for (int i = 1; i <= 12; i++) typeof(repeatTrack).GetField("vic" + i).SetValue(run, new GameObject("vic" + i));
		Ride(0, 0, z);
		return run;
	}

	void Ride(float x, float y, float z, params KeyCode[] keysDown)
	{
		bike.transform.position = new Vector3(x, y, z);
		Engine.Frame(0.02f, keysDown);
	}

	static GameObject[] Clones() => Object.FindObjectsOfType<GameObject>().Where(g => g.name.EndsWith("(Clone)")).ToArray();

	// The lane of the vehicle that a clone such as "vic10(Clone)" was made from.
	static float Lane(GameObject clone) => lanes[int.Parse(clone.name.Substring(3, clone.name.Length - 10)) - 1];

	[Fact]
	public void TrackPieceJumpsAheadOnceTheBikeIsPastIt()
	{
		// The piece starts at z 0, so a jump of one full loop puts it at 2552.5.
		var piece = new GameObject("Track").AddComponent<TrackScript>();
		piece.bike = bike.transform;
		Ride(0, 0, 176.7549f);
		Assert.Equal(0, piece.transform.position.z);
		Ride(0, 0, 177);
		Assert.Equal(2552.5f, piece.transform.position.z);
	}

	[Fact]
	public void StartClearsThePreviousRun()
	{
		// These keys are set before Level runs, so each assert below can pass only if Start resets
		// it.
		PlayerPrefs.SetString("GameOver", "true");
		PlayerPrefs.SetString("Pause", "true");
		PlayerPrefs.SetInt("Score", 7);
		PlayerPrefs.SetInt("Banner", 1);
		var run = Level(100);
		Assert.Equal("false", PlayerPrefs.GetString("GameOver", null));
		Assert.Equal("false", PlayerPrefs.GetString("Pause", null));
		Assert.Equal(0, PlayerPrefs.GetInt("Score"));
		Assert.Equal(0, PlayerPrefs.GetInt("Banner"));
		Assert.Equal((150, 100, 100, 1470), (run.carDistance, run.z, run.zAxies, run.trackFar));
	}

	[Fact]
	public void EscapePausesOnlyWhileTheRunIsLive()
	{
		Level(0);
		Ride(0, 0, 1);
		Assert.Equal("false", PlayerPrefs.GetString("Pause", null));
		Ride(0, 0, 2, KeyCode.Escape);
		Assert.Equal("true", PlayerPrefs.GetString("Pause", null));
		// Pause is put back to false by hand, so the last assert fails if Escape still pauses
		// after game over.
		PlayerPrefs.SetString("Pause", "false");
		PlayerPrefs.SetString("GameOver", "true");
		Ride(0, 0, 3, KeyCode.Escape);
		Assert.Equal("false", PlayerPrefs.GetString("Pause", null));
	}

	[Fact]
	public void GameOverCameraFollowsTheBike()
	{
		var run = Level(0);
		Assert.False(run.camBike.activeSelf);
		PlayerPrefs.SetString("GameOver", "true");
		Ride(3, 2, 40);
		Assert.False(run.child.activeSelf);
		Assert.True(run.camBike.activeSelf);
		// The camera is expected 5 above the bike and 10 behind it: a bike at (3, 2, 40) gives (3,
		// 7, 30).
		Assert.Equal(new Vector3(3, 7, 30), run.camBike.transform.position);
		Ride(4, 1, 45);
		Assert.Equal(new Vector3(4, 6, 35), run.camBike.transform.position);
		PlayerPrefs.SetString("GameOver", "false");
		Ride(4, 1, 46);
		Assert.False(run.camBike.activeSelf);
	}

	[Theory]
	[InlineData(0, 1470, 2740)]
	[InlineData(-20, 1490, 2760)]
	public void DistanceMarksCountAndMoveTheTrackAxis(int start, int firstAxis, int secondAxis)
	{
		// intD is static, so it is zeroed here; otherwise a count left by another test would carry
		// over.
		repeatTrack.intD = 0;
		var run = Level(start);
		Ride(0, 0, start + 761);
		Assert.Equal(0, repeatTrack.intD);
		Ride(0, 0, start + 762);
		// The marks are expected every 762 of travel. From start 0 the axis goes to 1470 and then
		// 2740; from start -20 it goes to 1490 and then 2760.
		Assert.Equal((1, start + 762, firstAxis), (repeatTrack.intD, run.z, run.zAxies));
		Ride(0, 0, start + 1524);
		Assert.Equal((2, start + 1524, secondAxis), (repeatTrack.intD, run.z, run.zAxies));
	}

	[Fact]
	public void TrafficSpawnsAheadInItsLaneAndLeavesAfter25Seconds()
	{
		var run = Level(0);
		Ride(0, 0, 49);
		Assert.Empty(Clones());
		Ride(0, 0, 50);
		var clone = Assert.Single(Clones());
		// The vehicle is expected 300 ahead of the bike, at height 100, and in its own lane.
		Assert.Equal(new Vector3(Lane(clone), 100, 300), clone.transform.position);
		Assert.Equal(100, run.carDistance);
		// The spawn frame was the last to advance time, so after this the clone has lived 24.9
		// seconds and must still be there; 0.2 seconds later it must be gone.
		Engine.Frame(24.9f);
		Assert.Single(Clones());
		Engine.Frame(0.2f);
		Assert.Empty(Clones());

		// Each spawn clones exactly one of the twelve vehicles, each in its own lane.
		for (int z = 100; z <= 15000; z += 50) Ride(0, 0, z);
		Assert.Equal(299, Clones().Length);
		Assert.All(Clones(), c => Assert.Equal(Lane(c), c.transform.position.x));
		// Twelve distinct names means that each of the twelve vehicles was spawned at least once.
		Assert.Equal(12, Clones().Select(c => c.name).Distinct().Count());
	}

	[Fact]
	public void CollisionRemovesCubesAndDeathFishOnly()
	{
		var run = Level(0);
		foreach (var tag in new[] { "cube", "deathFish", "wall" })
			run.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = new GameObject(tag) { tag = tag } });
		// The objects made by Level have no tag, so only the three objects tagged here are
		// counted, and of those only the wall should stay.
		Assert.Equal(new[] { "wall" }, Object.FindObjectsOfType<GameObject>().Select(g => g.tag).Where(t => t != null));
	}
}
