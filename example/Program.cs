// The host's part that Unity plays: creates the components, fills their inspector fields, calls Start,
// then runs the frames in real time and prints what the scripts asked of the engine.
// Args: [DalbeRaPresents|DalbeRaSplash] [width height] [intShowSplashForSeconds] [intNextLevelID] [white|bw]
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using UnityEngine;

// Returns the argument at that position or the default, so running with no arguments gives
// DalbeRaPresents at 1280x720, 3 seconds, level 1, white.
string Arg(int intIndex, string strDefault) => args.Length > intIndex ? args[intIndex] : strDefault;

// The first argument must be a full type name in the assembly that holds ExitOnEscape.
Type typSplash = typeof(ExitOnEscape).Assembly.GetType(Arg(0, "DalbeRaPresents"));
// Kept dynamic so either splash class is driven through the same member names.
dynamic splash = Activator.CreateInstance(typSplash);
var exitOnEscape = new ExitOnEscape();
Screen.width = int.Parse(Arg(1, "1280"));
Screen.height = int.Parse(Arg(2, "720"));
splash.intShowSplashForSeconds = int.Parse(Arg(3, "3"));
splash.intNextLevelID = int.Parse(Arg(4, "1"));
splash.blnBTLogoHasWhiteBackground = Arg(5, "white") == "white";
// Each public Texture field gets a texture named after the field, which is the name the draw
// printout shows.
foreach (var field in typSplash.GetFields().Where(f => f.FieldType == typeof(Texture)))
	field.SetValue(splash, new Texture(field.Name));

splash.Start();
exitOnEscape.Start();
Console.WriteLine($"Screen.sleepTimeout = {Screen.sleepTimeout}");

var swSinceStart = Stopwatch.StartNew();
var swFrame = Stopwatch.StartNew();
bool blnFirstFrame = true;
while (true)
{
	Thread.Sleep(16);
	// Measured rather than fixed at 0.016, so the splash timer counts the real seconds, work time
	// included.
	Time.deltaTime = (float)swFrame.Elapsed.TotalSeconds;
	swFrame.Restart();
	// Reset every frame so a key counts as down for that one frame only.
	Input.keyDownThisFrame = KeyCode.None;
	// KeyAvailable cannot be read from redirected input, so piped runs never see Escape.
	if (!Console.IsInputRedirected && Console.KeyAvailable && Console.ReadKey(true).Key == ConsoleKey.Escape)
		Input.keyDownThisFrame = KeyCode.Escape;

	exitOnEscape.Update();
	if (splash != null)
	{
		splash.Update();
		// Cleared before OnGUI so the list holds only this frame's draws.
		GUI.lstDrawn.Clear();
		splash.OnGUI();
		if (blnFirstFrame)
			foreach (var (tex, rect) in GUI.lstDrawn)
				Console.WriteLine($"GUI.DrawTexture {tex.name} at {rect.x},{rect.y} {rect.width}x{rect.height}");
		blnFirstFrame = false;
		// After a level load is asked, the splash is dropped and later frames run only
		// ExitOnEscape; the loop ends only on Quit.
		if (Application.intLevelLoaded is int intLevel)
		{
			Console.WriteLine($"Application.LoadLevel({intLevel}) after {swSinceStart.Elapsed.TotalSeconds:0.0} s");
			splash = null;
		}
	}
	if (appnextAndroid.strPlacementShown != null)
	{
		Console.WriteLine($"appnextAndroid.showPopupInActivity(\"{appnextAndroid.strPlacementShown}\")");
		appnextAndroid.strPlacementShown = null;
	}
	if (Application.blnQuitAsked)
	{
		Console.WriteLine("Application.Quit()");
		return 0;
	}
}
