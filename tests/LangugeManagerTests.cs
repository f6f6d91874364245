/*
 * Checks the texts that LangugeManager sets when its scene starts, in English and in Chinese. For
 * one scene, Wire gives every private field of that scene's block a sprite, or an object that
 * carries every child path and every component kind, so no lookup comes up empty. Engine.Run then
 * wakes the manager, and Shown reads back what one field's object shows. The last scene named is
 * the one wired, even when an earlier one was loaded alone.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class LangugeManagerTests : SceneTest {
	// The fields that each scene's method uses, first to last as LangugeManager declares them.
	static readonly Dictionary<string, (string first, string last)> sceneFields = new Dictionary<string, (string, string)> {
		// Each range runs in declaration order, so a field declared between these two bounds joins
		// the scene's range.
		["MainMenu"] = ("logo_en", "help"),
		["Playground"] = ("PlayGround_LevelText", "PlayGround_pausedPanelTitle_ch"),
		["LevelScene"] = ("LevelScene_PlayButton", "LevelScene_GoalHeadline"),
		["GameScene"] = ("GameScene_GoalGroup", "BoosterAwardPopup_Logo"),
		["PopStar"] = ("PopStar_ContinueText", "PopStar_Title"),
		["StorePage"] = ("StorePage_HeadLine", "StorePage_buyTimeBack"),
	};

	// Every child path that the scene methods look up; each wired object holds them all.
	static readonly string[] childPaths = {
		"Label", "EasyMode", "None/LabelNone", "Retry/LabelNone", "LabelPrize", "BtnSpin/PressForPrize", "btnCancel/GiveUp",
		"BtnGerPrize/PressForPrize", "HelpBack", "btnHome", "HelpTitle", "LabelScoreText", "LabelTimeText", "LabelComboText",
		"btnTime", "pausedPanelBack", "pausedPanelTitle", "btnBack", "btnRetry", "btnContinue", "Text", "GoalHeadline/Text",
		"YourScoreText", "Puzzle", "Match/Text", "ContinueText",
	};

	/// <summary>
	/// Each node carries all four kinds of part, so any field type or lookup finds its component.
	/// </summary>
	static GameObject Node(string name, Transform parent) {
		GameObject node = new GameObject(name);
		node.transform.parent = parent;
		node.AddComponent<UILabel>();
		node.AddComponent<Text>();
		node.AddComponent<SpriteRenderer>();
		node.AddComponent<Image>();
		return node;
	}

	// The scene's objects as the scene would hold them: only the fields of the scene named are wired.
	static void Wire(LangugeManager manager, string scene) {
		// GetFields promises no order; sorting by MetadataToken puts the fields in declaration
		// order.
		List<FieldInfo> fields = typeof(LangugeManager).GetFields(BindingFlags.Instance | BindingFlags.NonPublic).OrderBy(field => field.MetadataToken).ToList();
		int first = fields.FindIndex(field => field.Name == sceneFields[scene].first);
		// A bound that names no field gives -1, and GetRange then throws
		// ArgumentOutOfRangeException.
		int last = fields.FindIndex(field => field.Name == sceneFields[scene].last);
		// Both bounds are included, hence last - first + 1.
		foreach (FieldInfo field in fields.GetRange(first, last - first + 1)) {
			if (field.FieldType == typeof(Sprite)) {
				field.SetValue(manager, new Sprite { name = field.Name });
				continue;
			}
			// The object has no parent and takes the field's name, so Shown finds it with
			// GameObject.Find.
			GameObject obj = Node(field.Name, null);
			foreach (string path in childPaths) {
				Transform at = obj.transform;
				foreach (string part in path.Split('/')) {
					// Reuses any child already made, so "Match/Text" adds only Match and a Text
					// under it, beside the top-level Text.
					at = at.Find(part) ?? Node(part, at).transform;
				}
			}
			// The field gets the first part whose type it accepts: a Transform field gets the
			// transform, and a UILabel field gets the label.
			object[] parts = { obj.transform, obj.GetComponent<UILabel>(), obj.GetComponent<Text>(), obj.GetComponent<SpriteRenderer>(), obj.GetComponent<Image>() };
			field.SetValue(manager, parts.First(field.FieldType.IsInstanceOfType));
		}
	}

	// What a field's object, or its child at the path, shows: its text, else its sprite, else its height.
	static string Shown(string path) {
		// For "help/HelpTitle", the object help is found by name, then its child HelpTitle through
		// Transform.Find.
		string[] parts = path.Split('/', 2);
		Transform node = GameObject.Find(parts[0]).transform;
		node = parts.Length > 1 ? node.Find(parts[1]) : node;
		// Texts and sprites start null, so an untouched node falls through to its y; the
		// Playground rows expect -8.8 and -8 that way, and InvariantCulture keeps the point a
		// point.
		return node.GetComponent<UILabel>().text ?? node.GetComponent<Text>().text ?? node.GetComponent<SpriteRenderer>().sprite?.name
			?? node.GetComponent<Image>().sprite?.name ?? node.localPosition.y.ToString(CultureInfo.InvariantCulture);
	}

	// Each method's last line is checked: it runs only when every line before it found its objects.
	[Theory]
	[InlineData("MainMenu", false, "help/HelpTitle", "helpTitle_en")]
	[InlineData("MainMenu", true, "help/HelpTitle", "helpTitle_ch")]
	[InlineData("MainMenu StorePage", false, "StorePage_buyTimeBack", "buyTime_en")]
	[InlineData("MainMenu StorePage", true, "StorePage_buyTimeBack", "buyTime_ch")]
	[InlineData("Playground", false, "PlayGround_PausePanel/btnContinue", "-8.8")]
	[InlineData("Playground", true, "PlayGround_PausePanel/btnContinue", "-8")]
	[InlineData("LevelScene", false, "LevelScene_GoalHeadline", "Goal:")]
	[InlineData("LevelScene", true, "LevelScene_GoalHeadline", "目标:")]
	[InlineData("GameScene", false, "BoosterAwardPopup_Logo/Match/Text", "Completed")]
	[InlineData("GameScene", true, "BoosterAwardPopup_Logo/Match/Text", "任务完成!")]
	[InlineData("PopStar", false, "PopStar_Title", "Pause")]
	[InlineData("PopStar", true, "PopStar_Title", "暂停中")]
	[InlineData("StorePage", false, "StorePage_buyTimeBack", "buyTime_en")]
	[InlineData("StorePage", true, "StorePage_buyTimeBack", "buyTime_ch")]
	public void StartSetsTheActiveScenesTexts(string scenes, bool chinese, string path, string shown) {
		string[] names = scenes.Split(' ');
		// The first scene is loaded alone, which clears every object left by an earlier test.
		SceneManager.LoadScene(names[0]);
		if (names.Length > 1) {
			SceneManager.LoadScene(names[1], LoadSceneMode.Additive);
		}
		// A fresh Config keeps earlier tests' balances and switches out.
		Config.SharedConfig = new Config { IsChinese = chinese };
		LangugeManager manager = new GameObject("LangugeManager").AddComponent<LangugeManager>();
		// Wired before any frame runs, so the fields are set by the time the manager wakes.
		Wire(manager, names[^1]);
		Engine.Run();
		Assert.Equal(shown, Shown(path));
	}
}
