/*
 * Plays the example scene through its text commands and checks single lines of the printed screen.
 * Start writes a config and one-byte picture files into a new temporary folder and builds a Scene
 * on it. Play feeds commands and keeps only the last screen. Line picks one object's line out of
 * that screen. The engine's state is static and every Scene constructor clears it, so only the
 * newest scene in a test is live, and that is why parallel runs are off.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

// The engine stand-in's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays the example's scene with its commands and reads what is on screen.
public class GameTests
{
	// A scene on a Files folder of its own, with the given number of tasks whose correct variant is in the given slot.
	private static Scene Start(int tasks, int slot)
	{
		// A random name under the temp folder, so no test reads files that another test wrote.
		string dataPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		string files = Path.Combine(dataPath, "Files");
		Directory.CreateDirectory(files);
		List<string> config = new List<string>();
		for (int i = 1; i <= tasks; i++)
		{
			// With tasks 2 and slot 3 the lines are "scene1;variants1;3" and "scene2;variants2;3".
			// The slot is counted from 1, so slot 3 pairs with Button3.
			config.Add("scene" + i + ";variants" + i + ";" + slot);
			// One byte is enough because the texture loader keeps the bytes undecoded. The name
			// shown on screen comes from the file name without its extension, as in "picture
			// scene1".
			File.WriteAllBytes(Path.Combine(files, "scene" + i + ".jpg"), new byte[1]);
			File.WriteAllBytes(Path.Combine(files, "variants" + i + ".jpg"), new byte[1]);
		}
		File.WriteAllLines(Path.Combine(files, "config.txt"), config);
		// The Scene takes the parent of Files, not Files itself.
		return new Scene(dataPath);
	}

	// Runs the commands and gives what is on screen after the last.
	private static string Play(Scene scene, params string[] commands)
	{
		// With no commands this gives the screen as it is now, which the ctrl S test relies on.
		string screen = scene.Screen();
		foreach (string command in commands)
		{
			screen = scene.Run(command);
		}
		return screen;
	}

	// The line of the named object on screen, or null when it is not shown.
	private static string Line(string screen, string name)
	{
		foreach (string line in screen.Split('\n'))
		{
			// The name must be the whole line or be followed by a space, so looking up
			// "TextResult" never returns the "TextResult2" line. The first match in screen order
			// wins.
			if (line.Trim() == name || line.TrimStart().StartsWith(name + " "))
			{
				return line.Trim();
			}
		}
		return null;
	}

	[Fact]
	public void StartShowsTheStartPanelAndTheReadyTextCountsTheTasks()
	{
		Scene scene = GameTests.Start(3, 1);
		string screen = scene.Screen();
		Assert.NotNull(GameTests.Line(screen, "PanelStart"));
		Assert.Null(GameTests.Line(screen, "PanelReady"));
		Assert.Null(GameTests.Line(screen, "PanelImages"));
		Assert.Null(GameTests.Line(screen, "PanelResult"));
		screen = GameTests.Play(scene, "click AgeUnder13");
		Assert.StartsWith("TextReady \"Дорожная ситуация\\n1 из 3\"", GameTests.Line(screen, "TextReady"));
	}

	[Fact]
	public void TheAgeSetsTheCountdownsAndDimsTheLink()
	{
		// Each tuple holds an age button and the two countdowns expected one frame after the scene
		// and after the variants appear.
		foreach ((string age, string scene, string variants) in new[] { ("AgeUnder13", "00:20", "00:15"), ("Age13Plus", "00:15", "00:10") })
		{
			Scene game = GameTests.Start(1, 1);
			string screen = GameTests.Play(game, "click " + age);
			Assert.Null(GameTests.Line(screen, "PanelStart"));
			// The link frame's alpha byte reads 80, half opacity, once an age is picked.
			Assert.EndsWith("#FFFFFF80", GameTests.Line(screen, "LinkFrame"));
			Assert.Contains("not-interactable", GameTests.Line(screen, "ButtonURL"));
			screen = GameTests.Play(game, "click ButtonReady", "wait 0.1");
			Assert.StartsWith("TimerText \"" + scene + "\"", GameTests.Line(screen, "TimerText"));
			screen = GameTests.Play(game, "ctrl R", "wait 0.1");
			Assert.StartsWith("TimerText \"" + variants + "\"", GameTests.Line(screen, "TimerText"));
		}
	}

	[Fact]
	public void TheSceneGivesWayToTheVariantsWhenItsTimeIsOverOrOnCtrlR()
	{
		Scene scene = GameTests.Start(1, 1);
		// 15.5 s is 155 frames. The 15 s scene countdown shows 00:00, but the variants are not up
		// yet; they appear within the next second.
		string screen = GameTests.Play(scene, "click Age13Plus", "click ButtonReady", "wait 15.5");
		Assert.Contains("picture scene1", GameTests.Line(screen, "RightImage"));
		Assert.StartsWith("TimerText \"00:00\"", GameTests.Line(screen, "TimerText"));
		Assert.Null(GameTests.Line(screen, "PanelWrongImages"));
		screen = GameTests.Play(scene, "wait 1");
		Assert.Null(GameTests.Line(screen, "RightImage"));
		Assert.Contains("picture variants1", GameTests.Line(screen, "WrongImage2"));
		// Apply stays disabled until a variant is picked.
		Assert.Contains("not-interactable", GameTests.Line(screen, "ButtonApply"));
		scene = GameTests.Start(1, 1);
		screen = GameTests.Play(scene, "click Age13Plus", "click ButtonReady", "ctrl R");
		Assert.Null(GameTests.Line(screen, "RightImage"));
		Assert.NotNull(GameTests.Line(screen, "PanelWrongImages"));
		Assert.Contains("not-interactable", GameTests.Line(screen, "ButtonApply"));
	}

	[Fact]
	public void ThePickIsJudgedAgainstTheConfigsSlot()
	{
		// The config's slot is 3, so Button3 expects 0 errors and Button1 expects 1.
		foreach ((string pick, string errors) in new[] { ("Button3", "0"), ("Button1", "1") })
		{
			Scene scene = GameTests.Start(1, 3);
			string screen = GameTests.Play(scene, "click Age13Plus", "click ButtonReady", "ctrl R", "click " + pick);
			// The leading space keeps "not-interactable" from matching.
			Assert.Contains(" interactable", GameTests.Line(screen, "ButtonApply"));
			screen = GameTests.Play(scene, "click ButtonApply");
			Assert.StartsWith("TextResult \"" + errors + "\"", GameTests.Line(screen, "TextResult"));
		}
	}

	[Fact]
	public void TheVariantsHideWhenTheirTimeIsOverOrOnCtrlWAndALatePickCountsWrong()
	{
		Scene scene = GameTests.Start(1, 1);
		// 10.5 s into the 10 s variants countdown, the variants still show.
		string screen = GameTests.Play(scene, "click Age13Plus", "click ButtonReady", "ctrl R", "wait 10.5");
		Assert.NotNull(GameTests.Line(screen, "PanelWrongImages"));
		Assert.StartsWith("TimerText \"00:00\"", GameTests.Line(screen, "TimerText"));
		screen = GameTests.Play(scene, "wait 1");
		Assert.Null(GameTests.Line(screen, "PanelWrongImages"));
		// After the variants hide, the first button's own Image is opaque white. A pick is still
		// taken but counts as an error, even on the slot-1 button.
		Assert.EndsWith("#FFFFFFFF", GameTests.Line(screen, "Button1"));
		screen = GameTests.Play(scene, "click Button1");
		Assert.Contains(" interactable", GameTests.Line(screen, "ButtonApply"));
		screen = GameTests.Play(scene, "click ButtonApply");
		Assert.StartsWith("TextResult \"1\"", GameTests.Line(screen, "TextResult"));
		scene = GameTests.Start(1, 1);
		screen = GameTests.Play(scene, "click Age13Plus", "click ButtonReady", "ctrl R", "ctrl W");
		Assert.Null(GameTests.Line(screen, "PanelWrongImages"));
		Assert.EndsWith("#FFFFFFFF", GameTests.Line(screen, "Button1"));
	}

	[Fact]
	public void ARoundEndsAfterTheEighthOrTheLastSceneWithTheErrorsAndTheOverallTime()
	{
		// Ten tasks give eight scenes and three give three. Each pass advances 11 frames (ctrl R
		// plus one second), so eight passes make 8.8 s, which the test expects as 00:08.
		foreach ((int tasks, int scenes, string errors) in new[] { (10, 8, "0"), (3, 3, "0") })
		{
			Scene scene = GameTests.Start(tasks, 2);
			string screen = GameTests.Play(scene, "click Age13Plus");
			for (int i = 1; i <= scenes; i++)
			{
				Assert.StartsWith("TextReady \"Дорожная ситуация\\n" + i + " из " + scenes + "\"", GameTests.Line(screen, "TextReady"));
				Assert.Null(GameTests.Line(screen, "PanelResult"));
				screen = GameTests.Play(scene, "click ButtonReady", "ctrl R", "wait 1", "click Button2", "click ButtonApply");
			}
			Assert.StartsWith("TextResult \"" + errors + "\"", GameTests.Line(screen, "TextResult"));
			Assert.StartsWith("TimerTextGeneral \"00:0" + scenes + "\"", GameTests.Line(screen, "TimerTextGeneral"));
			Assert.Null(GameTests.Line(screen, "PanelImages"));
		}
	}

	[Fact]
	public void CtrlSRestartsOnlyAfterTheResultAndTheNextRoundJudgesAsTheFirst()
	{
		Scene scene = GameTests.Start(1, 1);
		// The same scene is reused. ctrl S leaves the screen unchanged both before and after an
		// age pick.
		foreach (string[] before in new[] { new string[0], new[] { "click Age13Plus" } })
		{
			string screen = GameTests.Play(scene, before);
			Assert.Equal(screen, GameTests.Play(scene, "ctrl S"));
		}
		string[] round = { "click ButtonReady", "ctrl R", "click Button1", "click ButtonApply" };
		Assert.StartsWith("TextResult \"0\"", GameTests.Line(GameTests.Play(scene, round), "TextResult"));
		string restarted = GameTests.Play(scene, "ctrl S");
		Assert.NotNull(GameTests.Line(restarted, "PanelStart"));
		Assert.Null(GameTests.Line(restarted, "PanelResult"));
		GameTests.Play(scene, "click Age13Plus");
		// After the restart, the same right pick gives 0 errors again, so no errors carry over
		// from the first round.
		Assert.StartsWith("TextResult \"0\"", GameTests.Line(GameTests.Play(scene, round), "TextResult"));
	}

	[Fact]
	public void TheLinkOpensAndMinimisesOnlyWhileItIsNotDimmed()
	{
		Scene scene = GameTests.Start(1, 1);
		// OpenURL writes to the console, so output is captured and restored in finally for later
		// tests.
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try
		{
			// Before any age pick the link works. Only the OpenURL line is checked.
			GameTests.Play(scene, "click ButtonURL", "click ButtonMinimize");
			Assert.Contains("OpenURL " + Scene.Link, output.ToString());
			output.GetStringBuilder().Clear();
			GameTests.Play(scene, "click AgeUnder13", "click ButtonURL");
			Assert.DoesNotContain("OpenURL", output.ToString());
		}
		finally
		{
			Console.SetOut(console);
		}
	}

	[Fact]
	public void OutlinesShowOnHoverAndMarkThePickUntilApply()
	{
		// Two tasks, so a second scene follows the apply.
		Scene scene = GameTests.Start(2, 1);
		string screen = GameTests.Play(scene, "click Age13Plus", "click ButtonReady", "ctrl R", "enter Button1");
		Assert.EndsWith("#FFFF00FF", GameTests.Line(screen, "Outline1"));
		Assert.Null(GameTests.Line(GameTests.Play(scene, "exit Button1"), "Outline1"));
		screen = GameTests.Play(scene, "enter Button2", "click Button2", "exit Button2");
		// A picked outline turns green and stays after the pointer leaves.
		Assert.EndsWith("#00FF00FF", GameTests.Line(screen, "Outline2"));
		screen = GameTests.Play(scene, "enter Button3", "click Button3");
		Assert.EndsWith("#00FF00FF", GameTests.Line(screen, "Outline3"));
		// A new pick moves the green outline and hides the old one.
		Assert.Null(GameTests.Line(screen, "Outline2"));
		screen = GameTests.Play(scene, "click ButtonApply", "click ButtonReady", "ctrl R");
		// The next scene starts with no outline shown, and hovering shows yellow again.
		Assert.Null(GameTests.Line(screen, "Outline3"));
		Assert.EndsWith("#FFFF00FF", GameTests.Line(GameTests.Play(scene, "enter Button3"), "Outline3"));
	}

	[Fact]
	public void TheCursorIsAHandOnlyOverAnInteractableButton()
	{
		Scene scene = GameTests.Start(1, 1);
		// The arrow is already set before any pointer event, although Player.Clear resets the
		// cursor to none.
		Assert.EndsWith("cursor arrow\n", scene.Screen());
		Assert.EndsWith("cursor hand\n", GameTests.Play(scene, "enter AgeUnder13"));
		Assert.EndsWith("cursor arrow\n", GameTests.Play(scene, "exit AgeUnder13"));
		GameTests.Play(scene, "enter AgeUnder13");
		// The click hides the start panel, and the cursor goes back to the arrow.
		Assert.EndsWith("cursor arrow\n", GameTests.Play(scene, "click AgeUnder13"));
		// The link button is not interactable after an age pick, so hovering it keeps the arrow.
		Assert.EndsWith("cursor arrow\n", GameTests.Play(scene, "enter ButtonURL"));
	}
}
