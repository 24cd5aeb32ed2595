// One test a job, each driving the game through the example host.
using UnityEngine;
using Xunit;

/// <summary>
/// The tests share Host's static state, and xUnit runs the tests of one class one after another.
/// Each test starts with Host.Load, which resets objects and coroutines but not Time.timeScale.
/// </summary>
public class GameTests
{
	static Vector3 Position (string name) => Host.Find (name).transform.position;

	static T Script<T> (string name) where T : Component => (T) Host.Find (name).GetComponent (typeof (T));

	[Fact]
	public void TitleStartLoadsFirstLevel ()
	{
		Host.Load (0);
		Host.Step ("click Start");
		Assert.Equal (1, Application.loadedLevel);
		Assert.NotNull (Host.Find ("Player"));
	}

	[Fact]
	public void PlayerMovesFacesAndJumpsOnlyAfterContact ()
	{
		Host.Load (1);
		Host.Step ("up");
		Assert.Equal (new Vector3 (0, 0.5f, 0.1f), Position ("Player"));
		Assert.Equal (new Vector3 (0, 180, 0), Host.Find ("Player").transform.eulerAngles);
		Host.Step ("right");
		Assert.Equal (new Vector3 (0.1f, 0.5f, 0.1f), Position ("Player"));
		Assert.Equal (new Vector3 (0, -90, 0), Host.Find ("Player").transform.eulerAngles);
		Host.Step ("jump");
		var body = Script<Rigidbody> ("Player");
		Assert.Equal (new Vector3 (0, 5, 0), body.velocity);
		// Zeroing the velocity lets the next assertion show that a second jump, with no contact
		// since the first, adds nothing.
		body.velocity = default;
		Host.Step ("jump up");
		Assert.Equal (default, body.velocity);
		Assert.Equal (0.15f, Position ("Player").z);
		// The collision with Menu is the contact after which the test expects jumping to work
		// again.
		Host.Step ("hit Menu");
		Host.Step ("jump");
		Assert.Equal (new Vector3 (0, 5, 0), body.velocity);
	}

	[Fact]
	public void BumperSetsVelocityStraightUp ()
	{
		Host.Load (1);
		Script<Rigidbody> ("Player").velocity = new Vector3 (3, -2, 1);
		Host.Step ("hit Bumper");
		Assert.Equal (new Vector3 (0, 10, 0), Script<Rigidbody> ("Player").velocity);
	}

	[Fact]
	public void FallingCubeWaitsFallsAndIsRemoved ()
	{
		Host.Load (1);
		Host.Step ("hit FallingCube");
		// Each wait runs its seconds times 60 frames, so 0.9 s leaves the cube unmoved, and 2 s in
		// all has dropped it by about 1.
		Host.Step ("wait 0.9");
		Assert.Equal (0, Position ("FallingCube").y);
		Host.Step ("wait 1.1");
		Assert.InRange (Position ("FallingCube").y, -1.05f, -0.95f);
		Host.Step ("wait 9.1");
		Assert.Null (Host.Find ("FallingCube"));
	}

	[Fact]
	public void DeadzoneSitsLowAndPutsPlayerBack ()
	{
		Host.Load (1);
		// Load placed the Deadzone at the origin, so the -30 comes from its Start.
		Assert.Equal (-30, Position ("Deadzone").y);
		Host.Step ("at 4 -20 4");
		Host.Step ("hit Deadzone");
		Assert.Equal (new Vector3 (0, 0.5f, 0), Position ("Player"));
	}

	[Fact]
	public void CameraFollowsUntilPlayerFallsBelowTwo ()
	{
		Host.Load (1);
		Host.Step ("at 1 2 3");
		// The camera sits at the player plus its distance: (1, 2, 3) + (0, 3, -6) = (1, 5, -3).
		Assert.Equal (new Vector3 (1, 5, -3), Position ("Camera"));
		Host.Step ("at 0 -5 0");
		Assert.Equal (new Vector3 (1, 5, -3), Position ("Camera"));
	}

	[Fact]
	public void GoalStopsTimeAndPlayerThenNextLevelRunsTime ()
	{
		Host.Load (1);
		Host.Step ("hit Goal");
		Assert.Equal (0, Time.timeScale);
		Host.Step ("up");
		// With timeScale 0 the host's deltaTime is 0, so pressing up moves nothing.
		Assert.Equal (0, Position ("Player").z);
		Host.Step ("click Next Level");
		Assert.Equal (2, Application.loadedLevel);
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void MenuRestartsLevelOrGoesToTitle ()
	{
		Host.Load (2);
		Host.Step ("up");
		Host.Step ("click Restart Level");
		Assert.Equal (2, Application.loadedLevel);
		Assert.Equal (0, Position ("Player").z);
		Host.Step ("click Title Screen");
		Assert.Equal (0, Application.loadedLevel);
	}
}
