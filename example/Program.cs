// The engine's part: builds the scene of the four scripts, calls Start, then runs frames of 0.1 s from typed commands.
using UnityEngine;

// Each typed line is split into words and matched against five commands. A known command sets the
// static Input fields and advances frames, then one status line lists the shown pages, both sound
// sources and the tilted position. Blank lines are skipped silently, and unknown ones go to
// standard error with no status line.
var pages = Enumerable.Range(1, 13).Select(i => new GameObject($"c{i:00}")).ToArray();
var switcher = new GameObject("PageSwitcher").AddComponent<PageSwitcher>();
// Passing the word phone as an argument sets the flag before Start runs.
switcher.phoneFlg = args.Contains("phone");
var delayed = new GameObject("DelayedPauseAudioPlayer").AddComponent<DelayedPauseAudioPlayer>();
delayed.audioClip = new AudioClip { name = "DelayedPauseAudioPlayer" };
delayed.time = 3;
var looping = new GameObject("LoopingAudioPlayer").AddComponent<LoopingAudioPlayer>();
looping.audioClip = new AudioClip { name = "LoopingAudioPlayer" };
looping.LoopInterval = 2;
looping.LoopDuration = 7;
var tilted = new GameObject("TiltMover");
tilted.transform.position = new Vector3(1, 2, 5);
tilted.AddComponent<TiltMover>();
// Start and every Update reach the scripts in this order.
GameObject[] scripts = { switcher.gameObject, delayed.gameObject, looping.gameObject, tilted };
foreach (var script in scripts)
	script.SendMessage("Start");

string line;
while ((line = Console.ReadLine()) != null) {
	// A blank line leaves no words, so FirstOrDefault is null and the null case skips it.
	var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	float a = 0, b = 0;
	// For any line only one of the two parses runs, so a holds the number of whichever form
	// matched; with a wrong word count or a bad number the guard fails and the line is reported as
	// unknown.
	bool oneNumber = words.Length == 2 && float.TryParse(words[1], out a);
	bool twoNumbers = words.Length == 3 && float.TryParse(words[1], out a) && float.TryParse(words[2], out b);
	switch (words.FirstOrDefault()) {
	case "down" when words.Length == 1:
		Press(KeyCode.DownArrow);
		break;
	case "up" when words.Length == 1:
		Press(KeyCode.UpArrow);
		break;
	case "swipe" when twoNumbers:
		Touch(TouchPhase.Began, a);
		Touch(TouchPhase.Ended, b);
		break;
	case "tilt" when oneNumber:
		// Frame does not clear acceleration, so the tilt also holds for every later frame.
		Input.acceleration = new Vector3(a, 0, 0);
		Frame();
		break;
	case "wait" when oneNumber:
		// The frame count is rounded: wait 1 runs 10 frames, and wait 0.04 runs none but still
		// prints the status.
		for (int i = 0; i < MathF.Round(a / 0.1f); i++)
			Frame();
		break;
	case null:
		continue;
	default:
		Console.Error.WriteLine($"unknown command: {line}");
		continue;
	}
	var shown = pages.Where(p => p.activeSelf).Select(p => p.name).DefaultIfEmpty("none");
	Console.WriteLine($"shown: {string.Join(" ", shown)} | {Sound(delayed)} | {Sound(looping)} | tilt x={tilted.transform.position.x:0.###} y={tilted.transform.position.y:0.###}");
}

void Frame()
{
	Time.deltaTime = 0.1f;
	foreach (var script in scripts)
		script.SendMessage("Update");
	// A key or touch counts in one frame only; without this reset a press would repeat every
	// frame.
	Input.keyDown = Input.keyUp = null;
	Input.touches = new Touch[0];
}

void Press(KeyCode key)
{
	Input.keyDown = key;
	Frame();
	Input.keyUp = key;
	Frame();
}

void Touch(TouchPhase phase, float x)
{
	Input.touches = new[] { new Touch { phase = phase, position = new Vector2(x, 0) } };
	Frame();
}

string Sound(Component script)
{
	var source = script.gameObject.GetComponent<AudioSource>();
	return $"{script.gameObject.name} playing={source.isPlaying} loop={source.loop}";
}
