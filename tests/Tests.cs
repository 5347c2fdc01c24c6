using UnityEngine;
using Xunit;

// The stand-in's time, input and objects are static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Tests
{
	// Adds the script as the engine does, lets the inspector set its fields, and calls Start.
	static T Create<T>(Action<T> inspector = null, GameObject gameObject = null) where T : MonoBehaviour
	{
		// A given object lets a test set its position before Start runs.
		var script = (gameObject ?? new GameObject(typeof(T).Name)).AddComponent<T>();
		// Fields are set before Start, as in the engine, so Start sees them.
		inspector?.Invoke(script);
		script.gameObject.SendMessage("Start");
		return script;
	}

	static void Frames(MonoBehaviour script, int count, float deltaTime = 0.5f)
	{
		for (int i = 0; i < count; i++) {
			Time.deltaTime = deltaTime;
			script.gameObject.SendMessage("Update");
			// Input is cleared after each frame, so a key or touch counts in that frame only.
			Input.keyDown = Input.keyUp = null;
			Input.touches = new Touch[0];
		}
	}

	// Thirteen new page objects; another test's that are still shown are hidden, so Find skips them.
	static GameObject[] Pages()
	{
		return Enumerable.Range(1, 13).Select(i => {
			string name = $"c{i:00}";
			// Find returns only active objects, so this loop hides every shown page of this name
			// from earlier tests, one at a time, until none is left.
			for (GameObject old; (old = GameObject.Find(name)) != null; )
				old.SetActive(false);
			return new GameObject(name);
		}).ToArray();
	}

	/// <summary>
	/// With no page shown this is the empty string.
	/// </summary>
	static string Shown(GameObject[] pages) => string.Join(" ", pages.Where(p => p.activeSelf).Select(p => p.name));

	/// <summary>
	/// The key goes down in one frame and comes up in the next.
	/// </summary>
	static void Key(PageSwitcher switcher, KeyCode key)
	{
		Input.keyDown = key;
		Frames(switcher, 1);
		Input.keyUp = key;
		Frames(switcher, 1);
	}

	/// <summary>
	/// A single touch begins at (fromX, 0) and ends at (toX, toY) one frame later.
	/// </summary>
	static void Swipe(PageSwitcher switcher, float fromX, float toX, float toY = 0)
	{
		Input.touches = new[] { new Touch { phase = TouchPhase.Began, position = new Vector2(fromX, 0) } };
		Frames(switcher, 1);
		Input.touches = new[] { new Touch { phase = TouchPhase.Ended, position = new Vector2(toX, toY) } };
		Frames(switcher, 1);
	}

	[Fact]
	public void KeysTurnPagesAndWrapBothWays()
	{
		var pages = Pages();
		var switcher = Create<PageSwitcher>();
		// Right after Start no page is shown.
		Assert.Equal("", Shown(pages));
		for (int page = 1; page <= 10; page++) {
			Key(switcher, KeyCode.DownArrow);
			Assert.Equal($"c{page:00}", Shown(pages));
		}
		// The eleventh press shows c11, c12 and c13 together, the twelfth wraps round to none, and
		// up from none goes back to that group.
		Key(switcher, KeyCode.DownArrow);
		Assert.Equal("c11 c12 c13", Shown(pages));
		Key(switcher, KeyCode.DownArrow);
		Assert.Equal("", Shown(pages));
		Key(switcher, KeyCode.UpArrow);
		Assert.Equal("c11 c12 c13", Shown(pages));

		// Up turns back when it is released, not when it goes down.
		Input.keyDown = KeyCode.UpArrow;
		Frames(switcher, 1);
		Assert.Equal("c11 c12 c13", Shown(pages));
		Input.keyUp = KeyCode.UpArrow;
		Frames(switcher, 1);
		Assert.Equal("c10", Shown(pages));
	}

	[Fact]
	public void SwipesTurnPagesOnlyPastTheMinimumDistance()
	{
		var pages = Pages();
		var switcher = Create<PageSwitcher>(s => s.phoneFlg = true);
		// A move of 51 turns forward even with y at 300, one of 50 back does nothing, and one of
		// 51 back goes from c01 to none and then wraps round to the last group.
		Swipe(switcher, 100, 151, 300);
		Assert.Equal("c01", Shown(pages));
		Swipe(switcher, 100, 50);
		Assert.Equal("c01", Shown(pages));
		Swipe(switcher, 100, 49);
		Assert.Equal("", Shown(pages));
		Swipe(switcher, 100, 49);
		Assert.Equal("c11 c12 c13", Shown(pages));

		// The keys do nothing on a phone.
		Key(switcher, KeyCode.DownArrow);
		Assert.Equal("c11 c12 c13", Shown(pages));
	}

	[Fact]
	public void ASetMinimumSwipeDistanceIsKept()
	{
		var pages = Pages();
		var switcher = Create<PageSwitcher>(s => { s.phoneFlg = true; s.minSwipDistX = 100; });
		// With the distance set to 100, a move of 80 turns nothing and one of 101 turns to c01.
		Swipe(switcher, 0, 80);
		Assert.Equal("", Shown(pages));
		Swipe(switcher, 0, 101);
		Assert.Equal("c01", Shown(pages));
	}

	[Fact]
	public void DelayedPausePlaysAtOnceAndPausesAfterItsTime()
	{
		var clip = new AudioClip { name = "clip" };
		var player = Create<DelayedPauseAudioPlayer>(p => { p.audioClip = clip; p.time = 2; });
		var source = player.gameObject.GetComponent<AudioSource>();
		Assert.Same(clip, source.clip);
		Assert.True(source.isPlaying);
		// With time 2, three frames make 1.5 s and the source still plays; the fourth frame
		// reaches 2 s and it is paused.
		Frames(player, 3);
		Assert.True(source.isPlaying);
		Frames(player, 1);
		Assert.False(source.isPlaying);

		// Played from elsewhere, it is paused again in the next frame.
		source.Play();
		Frames(player, 1);
		Assert.False(source.isPlaying);
	}

	[Fact]
	public void LoopingPlaysEveryIntervalUntilItsDuration()
	{
		// With 0.5 s frames the first pass comes at 2 s, the next at 4 s and 6 s.
		var player = Create<LoopingAudioPlayer>(p => { p.audioClip = new AudioClip(); p.LoopInterval = 2; p.LoopDuration = 7; });
		var source = player.gameObject.GetComponent<AudioSource>();
		Frames(player, 3);
		Assert.False(source.isPlaying);
		for (int pass = 0; pass < 3; pass++) {
			Frames(player, 1);
			Assert.True(source.isPlaying);
			Assert.True(source.loop);
			source.Pause();
			Frames(player, 3);
			Assert.False(source.isPlaying);
		}
		// At 7 s the duration has passed: loop is cleared and no pass starts again.
		Assert.False(source.loop);
		// Ten more frames run time on to 12.5 s with no further Play.
		Frames(player, 10);
		Assert.False(source.isPlaying);
	}

	[Fact]
	public void TiltSetsXFromTheStartAndKeepsY()
	{
		var gameObject = new GameObject("tilted");
		gameObject.transform.position = new Vector3(1, 2, 5);
		var mover = Create<TiltMover>(gameObject: gameObject);
		// The object starts at (1, 2, 5); the expected x values allow an error of 0.0001.
		Input.acceleration = new Vector3(0.13f, 0, 0);
		Frames(mover, 2);
		Assert.Equal(1.099f, gameObject.transform.position.x, 0.0001f);
		Assert.Equal(2f, gameObject.transform.position.y);
		Input.acceleration = new Vector3(-0.2f, 0, 0);
		Frames(mover, 1);
		Assert.Equal(0.835f, gameObject.transform.position.x, 0.0001f);
		Assert.Equal(2f, gameObject.transform.position.y);
		Assert.Equal(5f, gameObject.transform.position.z);
	}
}
