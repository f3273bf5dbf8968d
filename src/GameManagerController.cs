using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

// Token: 0x02000003 RID: 3
public class GameManagerController : MonoBehaviour
{
	// Token: 0x17000001 RID: 1
	// (get) Token: 0x06000009 RID: 9 RVA: 0x00002E3C File Offset: 0x0000103C
	// (set) Token: 0x0600000A RID: 10 RVA: 0x00002E44 File Offset: 0x00001044
	// (remove) Token: 0x0600000B RID: 11 RVA: 0x00002E7C File Offset: 0x0000107C
	public event ButtonDelegate ButtonApplyPressedEvent;

	// Token: 0x0600000C RID: 12 RVA: 0x00002EB4 File Offset: 0x000010B4
	private void Start()
	{
		// Scene images and config.txt are read from a "Files" folder inside Application.dataPath.
		string path = Path.Combine(Application.dataPath, "Files");
		this.x = new int[]
		{
			158,
			444,
			730,
			1016
		};
		// After these assignments x holds 0..3. NextTask uses those values both as the anchored x
		// position and as the sibling index of each variant and its button.
		this.x[0] = 0;
		this.x[1] = 1;
		this.x[2] = 2;
		this.x[3] = 3;
		this.colorTransparent = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, 0);
		this.colorNotTransparent = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
		this.SubscribeButtons();
		// Tasks must be loaded before shuffling, and shuffled before SetNextTask(0) reads
		// tasks[0].
		this.FillTasks(path, out this.tasks);
		this.ShuffleTasks(ref this.tasks);
		this.SetNextTask(0);
		this.ShowHideElementsByStart();
	}

	// Token: 0x0600000D RID: 13 RVA: 0x00002F54 File Offset: 0x00001154
	private void RestartGame()
	{
		this.rightAnswers = 0;
		this.taskIndex = 0;
		// Date keeps the day and drops the time of day, so each stopwatch returns to 00:00.
		this.timerGeneral = this.timerGeneral.Date;
		this.timerRight = this.timerRight.Date;
		this.timerWrong = this.timerWrong.Date;
		string path = Path.Combine(Application.dataPath, "Files");
		// The round's pictures are freed before the next round loads its own.
		foreach (Task task in this.tasks)
		{
			Destroy(task.rightImage);
			Destroy(task.wrongImage);
		}
		this.FillTasks(path, out this.tasks);
		this.ShuffleTasks(ref this.tasks);
		this.SetNextTask(0);
		this.ShowHideElementsByStart();
		// isFinish is cleared so Ctrl+S works again only after the next Finish.
		this.isFinish = false;
		this.SetButtonsColor(this.buttons, this.colorTransparent);
		this.SetButtonsGraphicRawImages(this.buttons, this.wrongRawImages);
	}

	// Token: 0x0600000E RID: 14 RVA: 0x00003008 File Offset: 0x00001208
	private void ShowHideElementsByStart()
	{
		this.panelStart.SetActive(true);
		this.panelImages.SetActive(false);
		this.rightImage.gameObject.SetActive(false);
		this.panelButtons.SetActive(false);
		this.buttonApply.gameObject.SetActive(false);
		this.buttonReady.gameObject.SetActive(false);
		this.textReady.gameObject.SetActive(false);
		this.textResult2.gameObject.SetActive(false);
		this.panelReady.SetActive(false);
		this.textResult.gameObject.SetActive(false);
		this.panelResult.gameObject.SetActive(false);
		this.timerTextGeneral.gameObject.SetActive(false);
		this.timerText.gameObject.SetActive(false);
		this.btURL.interactable = true;
		// The parent image of the link button returns to full opacity while the start panel is
		// shown. SetAge dims it to 0.5 during a test.
		this.btURL.transform.parent.GetComponent<Image>().color = new Color(this.btURL.transform.parent.GetComponent<Image>().color.r, this.btURL.transform.parent.GetComponent<Image>().color.g, this.btURL.transform.parent.GetComponent<Image>().color.b, 1f);
	}

	// Token: 0x0600000F RID: 15 RVA: 0x00003194 File Offset: 0x00001394
	public void SetAge(int age)
	{
		this.age = age;
		this.SetTimers();
		this.panelStart.SetActive(false);
		this.panelReady.SetActive(true);
		this.textReady.gameObject.SetActive(true);
		this.textResult2.gameObject.SetActive(false);
		// A round shows at most 8 scenes. With 12 tasks this reads "1 из 8"; with 5 tasks it reads
		// "1 из 5".
		int scenesInRound = (this.tasks.Length <= 8) ? this.tasks.Length : 8;
		this.textReady.text = string.Concat(new object[]
		{
			"Дорожная ситуация\n",
			this.taskIndex + 1,
			" из ",
			scenesInRound
		});
		this.textResult2.text = string.Concat(new object[]
		{
			this.taskIndex + 1,
			" из ",
			scenesInRound
		});
		this.buttonReady.gameObject.SetActive(true);
		this.btURL.interactable = false;
		this.btURL.transform.parent.GetComponent<Image>().color = new Color(this.btURL.transform.parent.GetComponent<Image>().color.r, this.btURL.transform.parent.GetComponent<Image>().color.g, this.btURL.transform.parent.GetComponent<Image>().color.b, 0.5f);
	}

	// Token: 0x06000010 RID: 16 RVA: 0x00003356 File Offset: 0x00001556
	public void ButtonReady()
	{
		this.textReady.gameObject.SetActive(false);
		this.textResult2.gameObject.SetActive(true);
		this.panelReady.SetActive(false);
		this.buttonReady.gameObject.SetActive(false);
		this.panelImages.SetActive(true);
		this.rightImage.gameObject.SetActive(true);
		this.panelWrongImages.SetActive(false);
		this.panelButtons.SetActive(false);
		this.timerText.gameObject.SetActive(true);
		// Setting this flag starts the memorising countdown, which Update advances every frame.
		this.timerRightImageRunning = true;
	}

	// Token: 0x06000011 RID: 17 RVA: 0x000033F0 File Offset: 0x000015F0
	private void SetTimers()
	{
		// Players under 13 get 20 s for the scene and 15 s for the variants. Everyone else gets 15
		// s and 10 s.
		if (this.age < 13)
		{
			this.secondsRightImage = 20f;
			this.secondsWrongImage = 15f;
			this.secondsRightImageLeft = 0f;
			this.secondsWrongImageLeft = 0f;
			return;
		}
		this.secondsRightImage = 15f;
		this.secondsWrongImage = 10f;
		this.secondsRightImageLeft = 0f;
		this.secondsWrongImageLeft = 0f;
	}

	// Token: 0x06000012 RID: 18 RVA: 0x00003470 File Offset: 0x00001670
	private void Update()
	{
		if (this.timerRunning)
		{
			this.Timer();
		}
		if (this.timerRightImageRunning)
		{
			this.TimerRightImage();
		}
		if (this.timerWrongImageRunning)
		{
			this.TimerWrongImages();
		}
		if (this.timerGeneralRunning)
		{
			this.TimerGeneral();
		}
		// Ctrl+S restarts only after Finish has set isFinish. Ctrl+R and Ctrl+W skip the current
		// phase at any time.
		if ((Input.GetKey(KeyCode.RightControl) || Input.GetKey(KeyCode.LeftControl)) && Input.GetKeyDown(KeyCode.S) && this.isFinish)
		{
			this.RestartGame();
		}
		if ((Input.GetKey(KeyCode.RightControl) || Input.GetKey(KeyCode.LeftControl)) && Input.GetKeyDown(KeyCode.R))
		{
			this.SkipRightImage();
		}
		if ((Input.GetKey(KeyCode.RightControl) || Input.GetKey(KeyCode.LeftControl)) && Input.GetKeyDown(KeyCode.W))
		{
			this.SkipWrongImage();
		}
	}

	// Token: 0x06000013 RID: 19 RVA: 0x00003538 File Offset: 0x00001738
	private void SkipRightImage()
	{
		// This ends the memorising phase. It shows the four variants with Apply disabled until a
		// choice is made, and starts the variant countdown and the overall stopwatch.
		this.timerRight = this.timerRight.Date;
		this.timerRightImageRunning = false;
		this.secondsRightImageLeft = 0f;
		this.timerText.text = "00:00";
		this.rightImage.gameObject.SetActive(false);
		this.panelButtons.SetActive(true);
		this.panelWrongImages.SetActive(true);
		this.buttonApply.gameObject.SetActive(true);
		this.buttonApply.interactable = false;
		this.timerWrongImageRunning = true;
		this.timerGeneralRunning = true;
		Debug.Log("Общий таймер запущен");
	}

	// Token: 0x06000014 RID: 20 RVA: 0x000035E6 File Offset: 0x000017E6
	private void SkipWrongImage()
	{
		// This ends the variant phase. Buttons become opaque and their own image becomes the
		// target graphic, so the answer buttons cover the variants.
		this.timerWrong = this.timerWrong.Date;
		this.timerWrongImageRunning = false;
		this.secondsWrongImageLeft = 0f;
		this.timerText.text = "00:00";
		this.panelWrongImages.SetActive(false);
		this.panelButtons.SetActive(true);
		this.SetButtonsColor(this.buttons, this.colorNotTransparent);
		this.SetButtonsGraphicSelf(this.buttons);
	}

	// Token: 0x06000015 RID: 21 RVA: 0x00003658 File Offset: 0x00001858
	private void Timer()
	{
		// Timer counts up to waitTime (5 s), then stops and resets itself.
		this.timer = this.timer.AddSeconds(Time.deltaTime);
		this.secondsLeft += Time.deltaTime;
		this.timerText.text = this.timer.ToString("mm:ss");
		if (this.secondsLeft >= this.waitTime)
		{
			this.timerRunning = false;
			this.timer = this.timer.Date;
			this.secondsLeft = 0f;
			this.timerText.text = this.timer.ToString("mm:ss");
		}
	}

	// Token: 0x06000016 RID: 22 RVA: 0x000036FC File Offset: 0x000018FC
	private void TimerRightImage()
	{
		this.timerRight = this.timerRight.AddSeconds(Time.deltaTime);
		// The countdown uses whole seconds of the elapsed time. With a 20 s limit, after 3.7 s
		// Second is 3 and "00:17" is shown.
		this.secondsRightImageLeft = this.secondsRightImage - this.timerRight.Second;
		// Values of 10 and above need no leading zero. Smaller values get "00:0" so the display
		// stays two digits wide.
		if (this.secondsRightImageLeft >= 10f)
		{
			this.timerText.text = "00:" + (int)this.secondsRightImageLeft;
		}
		else
		{
			this.timerText.text = "00:0" + (int)this.secondsRightImageLeft;
		}
		// The phase ends at -1, when Second reaches limit + 1. For a 20 s limit that is after
		// about 21 s. SkipRightImage then overwrites the transient "00:0-1" with "00:00".
		if (this.secondsRightImageLeft <= -1f)
		{
			this.SkipRightImage();
		}
	}

	// Token: 0x06000017 RID: 23 RVA: 0x000037B4 File Offset: 0x000019B4
	private void TimerWrongImages()
	{
		this.timerWrong = this.timerWrong.AddSeconds(Time.deltaTime);
		// This uses the same whole-second countdown as TimerRightImage. A 10 s limit ends after
		// about 11 s.
		this.secondsWrongImageLeft = this.secondsWrongImage - this.timerWrong.Second;
		if (this.secondsWrongImageLeft >= 10f)
		{
			this.timerText.text = "00:" + (int)this.secondsWrongImageLeft;
		}
		else
		{
			this.timerText.text = "00:0" + (int)this.secondsWrongImageLeft;
		}
		if (this.secondsWrongImageLeft <= -1f)
		{
			this.SkipWrongImage();
		}
	}

	// Token: 0x06000018 RID: 24 RVA: 0x0000386C File Offset: 0x00001A6C
	private void TimerGeneral()
	{
		// The overall time runs from the end of memorising until Apply is pressed. Because it is
		// only zeroed at Finish and restart, it accumulates across all scenes of a round.
		this.timerGeneral = this.timerGeneral.AddSeconds(Time.deltaTime);
		this.timerTextGeneral.text = this.timerGeneral.ToString("mm:ss");
	}

	// Token: 0x06000019 RID: 25 RVA: 0x00003894 File Offset: 0x00001A94
	private void SetButtonsColor(Button[] buttons, Color32 color)
	{
		for (int i = 0; i < buttons.Length; i++)
		{
			buttons[i].GetComponent<Image>().color = color;
		}
	}

	// Token: 0x0600001A RID: 26 RVA: 0x000038B8 File Offset: 0x00001AB8
	private void SetButtonsGraphicRawImages(Button[] buttons, RawImage[] rawImages)
	{
		for (int i = 0; i < buttons.Length; i++)
		{
			// The i-th button takes the i-th raw image as its target graphic, so the two arrays
			// must be the same length.
			buttons[i].targetGraphic = rawImages[i];
		}
	}

	// Token: 0x0600001B RID: 27 RVA: 0x000038E2 File Offset: 0x00001AE2
	private void SetButtonsGraphicSelf(Button[] buttons)
	{
		for (int i = 0; i < buttons.Length; i++)
		{
			buttons[i].targetGraphic = buttons[i].GetComponent<Graphic>();
		}
	}

	// Token: 0x0600001C RID: 28 RVA: 0x00003908 File Offset: 0x00001B08
	private void SetNextTask(int taskIndex)
	{
		// Reaching the end of the task list wraps the index to 0 and sets isEnd.
		if (taskIndex == this.tasks.Length)
		{
			taskIndex = 0;
			this.isEnd = true;
		}
		this.taskIndex = taskIndex;
		this.NextTask();
	}

	// Token: 0x0600001D RID: 29 RVA: 0x0000392C File Offset: 0x00001B2C
	private void NextTask()
	{
		this.rightImage.texture = this.tasks[this.taskIndex].rightImage;
		for (int i = 0; i < this.wrongRawImages.Length; i++)
		{
			this.wrongRawImages[i].texture = this.tasks[this.taskIndex].wrongImage;
			// The variant and its button are moved to the same x and given the same sibling index,
			// so the button stays paired with its image.
			Vector2 anchoredPosition = new Vector2(this.tasks[this.taskIndex].wrongImageInfo[i].x, this.wrongRawImages[i].rectTransform.anchoredPosition.y);
			this.wrongRawImages[i].rectTransform.anchoredPosition = anchoredPosition;
			anchoredPosition = new Vector2(this.tasks[this.taskIndex].wrongImageInfo[i].x, this.buttons[i].GetComponent<RectTransform>().anchoredPosition.y);
			this.buttons[i].GetComponent<RectTransform>().anchoredPosition = anchoredPosition;
			this.wrongRawImages[i].transform.SetSiblingIndex(this.tasks[this.taskIndex].wrongImageInfo[i].x);
			this.buttons[i].transform.SetSiblingIndex(this.tasks[this.taskIndex].wrongImageInfo[i].x);
		}
	}

	// Token: 0x0600001E RID: 30 RVA: 0x00003B1C File Offset: 0x00001D1C
	public bool CheckAnswer(Button button)
	{
		// The choice is compared with the raw image linked to the entry marked as the answer. The
		// loop returns at the first marked entry, so only one entry is expected to be true.
		Graphic targetGraphic = button.targetGraphic;
		for (int i = 0; i < this.tasks[this.taskIndex].wrongImageInfo.Length; i++)
		{
			if (this.tasks[this.taskIndex].wrongImageInfo[i].answer)
			{
				Graphic rawImageLink = this.tasks[this.taskIndex].wrongImageInfo[i].rawImageLink;
				if (targetGraphic.Equals(rawImageLink))
				{
					// Apply becomes usable only once some choice has been checked, whether right
					// or wrong.
					this.buttonApply.interactable = true;
					this.currentAnswer = true;
					return true;
				}
				this.buttonApply.interactable = true;
				this.currentAnswer = false;
				return false;
			}
		}
		// If no entry is marked as the answer, the choice counts as wrong and Apply stays as it
		// was.
		this.currentAnswer = false;
		return false;
	}

	// Token: 0x0600001F RID: 31 RVA: 0x00003BEC File Offset: 0x00001DEC
	public void ButtonApply()
	{
		this.SkipWrongImage();
		// The event fires after the variant phase is closed, which clears every outline.
		this.OnButtonApplyPressedEvent();
		this.timerGeneralRunning = false;
		Debug.Log("Общий таймер остановлен");
		if (this.currentAnswer)
		{
			this.rightAnswers++;
		}
		this.currentAnswer = false;
		// The round ends after the eighth scene (index 7), or at the last task when fewer than 8
		// are loaded.
		if (this.taskIndex == 7 || this.taskIndex == this.tasks.Length - 1)
		{
			this.Finish();
			return;
		}
		this.AfterAnswer();
	}

	// Token: 0x06000020 RID: 32 RVA: 0x00003C62 File Offset: 0x00001E62
	private void OnButtonApplyPressedEvent()
	{
		if (this.ButtonApplyPressedEvent != null)
		{
			this.ButtonApplyPressedEvent();
		}
	}

	// Token: 0x06000021 RID: 33 RVA: 0x00003C78 File Offset: 0x00001E78
	private void Finish()
	{
		this.panelStart.SetActive(false);
		this.panelImages.SetActive(false);
		this.buttonApply.gameObject.SetActive(false);
		this.buttonReady.gameObject.SetActive(false);
		this.panelReady.SetActive(false);
		this.textReady.gameObject.SetActive(false);
		this.textResult2.gameObject.SetActive(false);
		this.panelResult.gameObject.SetActive(true);
		this.textResult.gameObject.SetActive(true);
		this.timerTextGeneral.gameObject.SetActive(true);
		this.timerGeneralRunning = false;
		Debug.Log("Общий таймер остановлен");
		this.timerGeneral = this.timerGeneral.Date;
		// The result shows the number of errors among the scenes played: the round ends at index
		// taskIndex, so taskIndex + 1 scenes were played. For example, 6 right answers of 8 shows 2.
		this.textResult.text = (this.taskIndex + 1 - this.rightAnswers).ToString();
		this.timerText.gameObject.SetActive(false);
		this.isFinish = true;
		this.btURL.interactable = true;
		this.btURL.transform.parent.GetComponent<Image>().color = new Color(this.btURL.transform.parent.GetComponent<Image>().color.r, this.btURL.transform.parent.GetComponent<Image>().color.g, this.btURL.transform.parent.GetComponent<Image>().color.b, 1f);
	}

	// Token: 0x06000022 RID: 34 RVA: 0x00003E80 File Offset: 0x00002080
	private void AfterAnswer()
	{
		this.panelWrongImages.SetActive(true);
		this.panelButtons.SetActive(true);
		this.SetButtonsColor(this.buttons, this.colorTransparent);
		this.SetButtonsGraphicRawImages(this.buttons, this.wrongRawImages);
		this.rightImage.gameObject.SetActive(true);
		// The index is advanced before the "N из M" text is built, so the text shows the upcoming
		// scene.
		this.SetNextTask(this.taskIndex + 1);
		this.panelImages.SetActive(false);
		this.buttonApply.gameObject.SetActive(false);
		this.panelReady.SetActive(true);
		this.textReady.gameObject.SetActive(true);
		int scenesInRound = (this.tasks.Length <= 8) ? this.tasks.Length : 8;
		this.textReady.text = string.Concat(new object[]
		{
			"Дорожная ситуация\n",
			this.taskIndex + 1,
			" из ",
			scenesInRound
		});
		this.textResult2.text = string.Concat(new object[]
		{
			this.taskIndex + 1,
			" из ",
			scenesInRound
		});
		this.textResult2.gameObject.SetActive(false);
		this.buttonReady.gameObject.SetActive(true);
		this.textResult.gameObject.SetActive(false);
		this.panelResult.gameObject.SetActive(false);
		this.timerTextGeneral.gameObject.SetActive(false);
		this.timerText.gameObject.SetActive(false);
	}

	// Token: 0x06000023 RID: 35 RVA: 0x00004028 File Offset: 0x00002228
	private void SubscribeButtons()
	{
		foreach (Button bt in this.buttons)
		{
			// Each listener captures its own bt, because C# foreach creates a new variable per
			// iteration.
			bt.onClick.AddListener(delegate()
			{
				this.CheckAnswer(bt);
			});
		}
	}

	// Token: 0x06000024 RID: 36 RVA: 0x00004068 File Offset: 0x00002268
	private int[] ShuffleAnswers()
	{
		int[] array = new int[4];
		for (int i = 0; i < array.Length; i++)
		{
			array[i] = i;
		}
		// The seed is the current millisecond (0..999). Calls within the same millisecond
		// therefore produce the same order.
		System.Random random = new System.Random(DateTime.Now.Millisecond);
		array = (from x in array
		orderby random.Next()
		select x).ToArray();
		// An order is rejected while any neighbours ascend by one. For example, [2,3,0,1] is
		// rejected and [1,3,0,2] is kept. Setting j to -1 rescans from the start after each
		// reshuffle.
		for (int j = 0; j < array.Length - 1; j++)
		{
			if (array[j + 1] - array[j] == 1)
			{
				array = (from x in array
				orderby random.Next()
				select x).ToArray();
				j = -1;
			}
		}
		return array;
	}

	// Token: 0x06000025 RID: 37 RVA: 0x00004158 File Offset: 0x00002358
	private void ShuffleTasks(ref Task[] tasks)
	{
		int[] array = new int[tasks.Length];
		for (int i = 0; i < tasks.Length; i++)
		{
			array[i] = i;
		}
		// This orders the indices by random keys and then copies tasks into a new array in that
		// order.
		System.Random random = new System.Random(DateTime.Now.Millisecond);
		array = (from x in array
		orderby random.Next()
		select x).ToArray();
		Task[] shuffledTasks = new Task[tasks.Length];
		for (int j = 0; j < shuffledTasks.Length; j++)
		{
			shuffledTasks[j] = tasks[array[j]];
		}
		tasks = shuffledTasks;
	}

	// Token: 0x06000026 RID: 38 RVA: 0x00004214 File Offset: 0x00002414
	private void FillTasks(string path, out Task[] tasks)
	{
		string[] lines = this.LoadConfig(path);
		tasks = new Task[lines.Length];
		for (int i = 0; i < lines.Length; i++)
		{
			// Each config line reads "right;wrong;n": two image names without .jpg, and the
			// 1-based slot of the correct variant.
			string[] fields = lines[i].Split(';');
			tasks[i].rightImage = this.LoadImage(path, fields[0]);
			tasks[i].wrongImage = this.LoadImage(path, fields[1]);
			tasks[i].wrongImageInfo = new WrongImageInfo[4];
			for (int j = 0; j < tasks[i].wrongImageInfo.Length; j++)
			{
				tasks[i].wrongImageInfo[j].x = this.x[j];
				tasks[i].wrongImageInfo[j].rawImageLink = this.wrongRawImages[j];
				tasks[i].wrongImageInfo[j].answer = false;
			}
			// n is 1-based, so "a;b;3" marks slot index 2. Values outside 1..4 throw.
			tasks[i].wrongImageInfo[int.Parse(fields[2]) - 1].answer = true;
			int[] order = this.ShuffleAnswers();
			WrongImageInfo[] shuffledInfo = new WrongImageInfo[4];
			for (int k = 0; k < shuffledInfo.Length; k++)
			{
				// Slot k receives entry order[k]. The answer flag moves with its entry, and so
				// does its x and raw-image link.
				shuffledInfo[k] = tasks[i].wrongImageInfo[order[k]];
			}
			tasks[i].wrongImageInfo = shuffledInfo;
		}
	}

	// Token: 0x06000027 RID: 39 RVA: 0x000043F0 File Offset: 0x000025F0
	private Texture2D LoadImage(string path, string name)
	{
		Texture2D texture = new Texture2D(1024, 768, TextureFormat.RGB24, false);
		// This takes the first file in the folder matching name + ".jpg". It throws if none
		// exists.
		string fileName = Directory.GetFiles(path, name + ".jpg")[0];
		string url = "file://" + fileName;
		WWW www = new WWW(url);
		www.LoadImageIntoTexture(texture);
		www.Dispose();
		return texture;
	}

	// Token: 0x06000028 RID: 40 RVA: 0x00004450 File Offset: 0x00002650
	private string[] LoadConfig(string path)
	{
		List<string> list = new List<string>();
		string[] array = File.ReadAllLines(Path.Combine(path, "config.txt"));
		foreach (string item in array)
		{
			list.Add(item);
		}
		return list.ToArray();
	}

	// Token: 0x0600002B RID: 43 RVA: 0x0000323C File Offset: 0x0000143C
	public void URL(string url)
	{
		Application.OpenURL(url);
		this.OnMinimizeButtonClick();
	}

	// Token: 0x0600002C RID: 44 RVA: 0x000045F8 File Offset: 0x000027F8
	public void OnMinimizeButtonClick()
	{
		// In Win32, nCmdShow 2 is SW_SHOWMINIMIZED, so the game window is minimised after the link
		// opens.
		ShowWindow(GetActiveWindow(), 2);
	}

	// Token: 0x0600002D RID: 45
	[DllImport("user32.dll")]
	private static extern bool ShowWindow(IntPtr hwnd, int nCmdShow);

	// Token: 0x0600002E RID: 46
	[DllImport("user32.dll")]
	private static extern IntPtr GetActiveWindow();

	// Token: 0x04000007 RID: 7
	[SerializeField]
	[Header("Стартовая панель с указание возраста")]
	private GameObject panelStart;

	// Token: 0x04000008 RID: 8
	[SerializeField]
	[Header("Панель с картинками и кнопками.")]
	private GameObject panelImages;

	// Token: 0x04000009 RID: 9
	[SerializeField]
	[Header("Кнопка принять ответ")]
	private Button buttonApply;

	// Token: 0x0400000A RID: 10
	[SerializeField]
	[Header("Панель подготовка к запоминанию")]
	private GameObject panelReady;

	// Token: 0x0400000B RID: 11
	[SerializeField]
	[Header("Подготовка к запоминанию")]
	private Text textReady;

	// Token: 0x0400000C RID: 12
	[SerializeField]
	[Header("Кнопка принять Начать")]
	private Button buttonReady;

	// Token: 0x0400000D RID: 13
	[SerializeField]
	[Header("Панель результат тестирования")]
	private GameObject panelResult;

	// Token: 0x0400000E RID: 14
	[SerializeField]
	[Header("Результат тестирования")]
	private Text textResult;

	// Token: 0x0400000F RID: 15
	[SerializeField]
	[Header("Общий таймер")]
	private Text timerTextGeneral;

	// Token: 0x04000010 RID: 16
	[SerializeField]
	[Header("Таймер демонстрации фотографии")]
	private Text timerText;

	// Token: 0x04000011 RID: 17
	[SerializeField]
	[Header("Панель с неправильными картинками")]
	private GameObject panelWrongImages;

	// Token: 0x04000012 RID: 18
	[SerializeField]
	[Header("Панель с кнопками")]
	private GameObject panelButtons;

	// Token: 0x04000013 RID: 19
	[SerializeField]
	[Header("Результат тестирования 2")]
	private Text textResult2;

	// Token: 0x04000014 RID: 20
	[SerializeField]
	[Header("Результат тестирования 2")]
	private Button btURL;

	// Token: 0x04000016 RID: 22
	[SerializeField]
	private RawImage[] wrongRawImages;

	// Token: 0x04000017 RID: 23
	private int[] x;

	// Token: 0x04000018 RID: 24
	[SerializeField]
	private Task[] tasks;

	// Token: 0x04000020 RID: 32
	private int age;

	// Token: 0x04000021 RID: 33
	private float secondsRightImage;

	// Token: 0x04000022 RID: 34
	private float secondsRightImageLeft;

	// Token: 0x04000023 RID: 35
	private float secondsWrongImage;

	// Token: 0x04000024 RID: 36
	private bool timerWrongImageRunning;

	// Token: 0x04000025 RID: 37
	private float secondsWrongImageLeft;

	// Token: 0x04000026 RID: 38
	private float secondsLeft;

	// Token: 0x04000027 RID: 39
	private bool timerRunning;

	// Token: 0x04000028 RID: 40
	private Color32 colorTransparent;

	// Token: 0x04000029 RID: 41
	private Color32 colorNotTransparent;

	// Token: 0x0400002A RID: 42
	private bool timerGeneralRunning;

	// Token: 0x0400002B RID: 43
	private int taskIndex;

	// Token: 0x0400002C RID: 44
	private bool isEnd;

	// Token: 0x0400002D RID: 45
	[SerializeField]
	private RawImage rightImage;

	// Token: 0x0400002E RID: 46
	[SerializeField]
	private Button[] buttons;

	// Token: 0x0400002F RID: 47
	private int rightAnswers;

	// Token: 0x04000030 RID: 48
	private bool timerRightImageRunning;

	// Token: 0x04000031 RID: 49
	private bool currentAnswer;

	// Token: 0x04000032 RID: 50
	private bool isFinish;

	private float waitTime = 5f;

	private DateTime timer = default(DateTime);

	private DateTime timerRight = default(DateTime);

	private DateTime timerWrong = default(DateTime);

	private DateTime timerGeneral = default(DateTime);

	// Token: 0x02000004 RID: 4
	// (Invoke) Token: 0x06000031 RID: 49
	public delegate void ButtonDelegate();
}
