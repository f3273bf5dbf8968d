// The scene of the game, built in code as the Unity scene would hold it, and the host's commands on it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class Scene
{
	/// <summary>
	/// Passed to the game by the ButtonURL click. The tests look for it in the printed OpenURL
	/// line.
	/// </summary>
	public const string Link = "https://example.org/";

	// The length of a frame in seconds.
	private const float Step = 0.1f;

	/// <summary>
	/// Objects made with no parent, in creation order. Screen prints only from these, so an object
	/// missing from the list never shows.
	/// </summary>
	private List<GameObject> roots = new List<GameObject>();

	/// <summary>
	/// Name to object, for the click, enter and exit commands. Add writes with the indexer, so a
	/// repeated name would replace the earlier entry and make that object unreachable.
	/// </summary>
	private Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();

	/// <summary>
	/// The names set in the constructor are what Screen prints as the cursor. Every button's
	/// SetCursor shares these two textures.
	/// </summary>
	private Texture2D arrow = new Texture2D(32, 32, TextureFormat.RGB24, false);

	private Texture2D hand = new Texture2D(32, 32, TextureFormat.RGB24, false);

	// Builds the scene on the Files folder under dataPath and starts it.
	public Scene(string dataPath)
	{
		// GameObject.all is static. Without this call, a second Scene, as each test builds, would
		// also run frames and searches over the previous scene's objects.
		Player.Clear();
		// Set before Player.Start at the end, so any Start that reads dataPath sees this folder.
		Application.dataPath = dataPath;
		this.arrow.name = "arrow";
		this.hand.name = "hand";
		GameManagerController game = this.Add("GameManager", null).AddComponent<GameManagerController>();
		GameObject panelStart = this.Add("PanelStart", null);
		this.AddButton("AgeUnder13", panelStart, delegate()
		{
			game.SetAge(12);
		});
		this.AddButton("Age13Plus", panelStart, delegate()
		{
			game.SetAge(13);
		});
		GameObject panelReady = this.Add("PanelReady", null);
		// Fields are named as strings. A renamed field makes GetField return null, and Set then
		// throws.
		Scene.Set(game, "panelStart", panelStart);
		Scene.Set(game, "panelReady", panelReady);
		Scene.Set(game, "textReady", this.Add("TextReady", panelReady).AddComponent<Text>());
		Scene.Set(game, "buttonReady", this.AddButton("ButtonReady", panelReady, game.ButtonReady));
		GameObject panelImages = this.Add("PanelImages", null);
		Scene.Set(game, "panelImages", panelImages);
		Scene.Set(game, "rightImage", this.Add("RightImage", panelImages).AddComponent<RawImage>());
		GameObject panelWrongImages = this.Add("PanelWrongImages", panelImages);
		GameObject panelButtons = this.Add("PanelButtons", panelImages);
		RawImage[] wrongRawImages = new RawImage[4];
		Button[] buttons = new Button[4];
		ButtonOutline[] outlines = new ButtonOutline[4];
		// Index i holds Button(i+1), WrongImage(i+1) and Outline(i+1), one per variant slot.
		for (int i = 0; i < 4; i++)
		{
			wrongRawImages[i] = this.Add("WrongImage" + (i + 1), panelWrongImages).AddComponent<RawImage>();
			buttons[i] = this.AddButton("Button" + (i + 1), panelButtons, null);
			// Alpha 0 hides the button's own Image, and targetGraphic points the button at the
			// variant picture.
			buttons[i].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
			buttons[i].targetGraphic = wrongRawImages[i];
			outlines[i] = buttons[i].gameObject.AddComponent<ButtonOutline>();
			Image outline = this.Add("Outline" + (i + 1), buttons[i].gameObject).AddComponent<Image>();
			outline.color = new Color(1f, 1f, 0f, 1f);
			Scene.Set(outlines[i], "outlineSelf", outline);
		}
		foreach (ButtonOutline outline in outlines)
		{
			// A reference comparison, so each of the four outlines gets the other three.
			Scene.Set(outline, "outlineOthers", Array.FindAll(outlines, other => other != outline));
		}
		Scene.Set(game, "panelWrongImages", panelWrongImages);
		Scene.Set(game, "panelButtons", panelButtons);
		Scene.Set(game, "wrongRawImages", wrongRawImages);
		Scene.Set(game, "buttons", buttons);
		Scene.Set(game, "buttonApply", this.AddButton("ButtonApply", null, game.ButtonApply));
		GameObject panelResult = this.Add("PanelResult", null);
		Scene.Set(game, "panelResult", panelResult);
		Scene.Set(game, "textResult", this.Add("TextResult", panelResult).AddComponent<Text>());
		Scene.Set(game, "timerTextGeneral", this.Add("TimerTextGeneral", panelResult).AddComponent<Text>());
		Scene.Set(game, "textResult2", this.Add("TextResult2", null).AddComponent<Text>());
		Scene.Set(game, "timerText", this.Add("TimerText", null).AddComponent<Text>());
		GameObject linkFrame = this.Add("LinkFrame", null);
		linkFrame.AddComponent<Image>();
		Scene.Set(game, "btURL", this.AddButton("ButtonURL", linkFrame, delegate()
		{
			game.URL(Scene.Link);
		}));
		this.AddButton("ButtonMinimize", null, game.OnMinimizeButtonClick);
		// Runs last, once every field is set. It calls Start on all objects, active or not.
		Player.Start();
	}

	// Runs one command and gives what is on screen after it.
	public string Run(string command)
	{
		string[] words = command.Split(' ');
		GameObject target;
		if (words[0] == "wait")
		{
			// "wait 15.5" gives 155 frames. Rounding absorbs the float error of Step, since 15.5
			// divided by 0.1f is about 154.9999977.
			int frames = (int)Math.Round(double.Parse(words[1], CultureInfo.InvariantCulture) / Scene.Step);
			for (int i = 0; i < frames; i++)
			{
				Player.Frame(Scene.Step, new KeyCode[0], new KeyCode[0]);
			}
		}
		else if (words[0] == "ctrl")
		{
			// One frame with LeftControl held and the named key pressed. A name that KeyCode lacks
			// makes Enum.Parse throw.
			Player.Frame(Scene.Step, new KeyCode[] { KeyCode.LeftControl }, new KeyCode[] { Enum.Parse<KeyCode>(words[1]) });
		}
		else if (words.Length < 2 || !this.objects.TryGetValue(words[1], out target))
		{
			return "unknown: " + command + "\n";
		}
		else if (words[0] == "click")
		{
			Player.Click(target);
		}
		else if (words[0] == "enter")
		{
			Player.Enter(target);
		}
		else if (words[0] == "exit")
		{
			Player.Exit(target);
		}
		else
		{
			return "unknown: " + command + "\n";
		}
		return this.Screen();
	}

	// Each object active in the hierarchy, indented, in sibling order, then the cursor.
	public string Screen()
	{
		StringBuilder screen = new StringBuilder();
		foreach (GameObject root in this.roots)
		{
			this.Print(screen, root.transform, "");
		}
		screen.Append("cursor ").Append((Cursor.current == null) ? "none" : Cursor.current.name).Append('\n');
		return screen.ToString();
	}

	private void Print(StringBuilder screen, Transform transform, string indent)
	{
		// Returning here also skips the children, so an inactive object hides its whole subtree.
		if (!transform.gameObject.activeSelf)
		{
			return;
		}
		screen.Append(indent).Append(transform.gameObject.name);
		Text text = transform.GetComponent<Text>();
		if (text != null)
		{
			// Newlines are escaped so that each object stays on one line.
			screen.Append(" \"").Append(text.text.Replace("\n", "\\n")).Append('"');
		}
		RawImage rawImage = transform.GetComponent<RawImage>();
		if (rawImage != null)
		{
			screen.Append(" picture ").Append((rawImage.texture == null) ? "none" : rawImage.texture.name);
		}
		Button button = transform.GetComponent<Button>();
		if (button != null)
		{
			screen.Append(button.interactable ? " interactable" : " not-interactable");
		}
		// This is the first Graphic on the object, which for a button is the Image that AddButton
		// added.
		Graphic graphic = transform.GetComponent<Graphic>();
		if (graphic != null)
		{
			Color32 color = graphic.color;
			// Color(1,1,0,1) prints #FFFF00FF. An alpha of 0.5 gives 127.5, which rounds to 128
			// and prints as 80.
			screen.AppendFormat(" color #{0:X2}{1:X2}{2:X2}{3:X2}", color.r, color.g, color.b, color.a);
		}
		screen.Append('\n');
		foreach (Transform child in transform)
		{
			this.Print(screen, child, indent + "  ");
		}
	}

	private GameObject Add(string name, GameObject parent)
	{
		GameObject gameObject = new GameObject(name);
		if (parent == null)
		{
			this.roots.Add(gameObject);
		}
		else
		{
			gameObject.transform.parent = parent.transform;
		}
		this.objects[name] = gameObject;
		return gameObject;
	}

	// A button with its Image and its SetCursor, calling onClick when it is clicked.
	private Button AddButton(string name, GameObject parent, UnityAction onClick)
	{
		GameObject gameObject = this.Add(name, parent);
		gameObject.AddComponent<Image>();
		Button button = gameObject.AddComponent<Button>();
		if (onClick != null)
		{
			button.onClick.AddListener(onClick);
		}
		SetCursor cursor = gameObject.AddComponent<SetCursor>();
		Scene.Set(cursor, "cursor_mouse_pointer", this.arrow);
		Scene.Set(cursor, "cursor_hand_pointer", this.hand);
		return button;
	}

	// Sets a serialized field by reflection, as Unity's scene loading does.
	private static void Set(object target, string field, object value)
	{
		// GetField on the runtime type does not find private fields declared in a base class. A
		// missing field gives null and a NullReferenceException.
		target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
	}
}
