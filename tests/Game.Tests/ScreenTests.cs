/*
 * Opens screens and dialogs the way their callers do, through each Create or prefab, on scenes
 * loaded from the built player's files. It clicks their buttons with OnClick messages and checks
 * labels, saved preferences, billing and analytics calls, and opened links. Scene loads a scene
 * file, steps once and returns a controller that the Create calls take as owner. Click steps one
 * frame after each message so the handler's changes are visible to the next assertion.
 */
using System.IO;
using System.Linq;
using com.omp.common;
using UnityEngine;
using Xunit;

// The screens and dialogs that only their own Create opens, opened as their callers would on the player's scenes.
public class ScreenTests : GameTest
{
	static AbstractController Scene(string name)
	{
		Host.LoadScene(Path.Combine(PlayerRun.Root, "player", "Scenes", name + ".scene"));
		Host.Step();
		// When SceneConstant.CommonController is null, the MainController on the UIRoot-tagged
		// object is returned instead.
		return (AbstractController)SceneConstant.CommonController ?? GameObject.FindGameObjectWithTag("UIRoot").GetComponent<MainController>();
	}

	static void Click(string path) { GameObject.Find(path).SendMessage("OnClick"); Host.Step(); }
	static string Text(string path) { return GameObject.Find(path).GetComponent<UILabel>().text; }

	[Fact]
	public void ProfileSavesTheStrippedCutNameAndTheAvatar()
	{
		AbstractController main = Scene("MainScene");
		GameSettings.HeroName = "Old";
		GameSettings.HeroHead = "userHead01";
		bool closed = false;
		var profile = (PersonalInfoController)PersonalInfoController.Create(main, go => closed = true);
		Host.Step();
		UIInput input = profile.GetComponent<PersonalInfoView>().mNameInput;
		Assert.Equal("Old", input.value);
		// Colour tags are stripped and the name is cut to eight characters, so
		// "[ff0000]ABCDEFGHIJ[-]" saves as ABCDEFGH.
		input.value = "[ff0000]ABCDEFGHIJ[-]";
		profile.OnNameSubmit();
		Assert.Equal("ABCDEFGH", PlayerPrefs.GetString("hero_name"));
		// A name that is only a tag strips to nothing, and the input shows the saved name again.
		input.value = "[00ff00]";
		profile.OnNameSubmit();
		Assert.Equal("ABCDEFGH", input.value);

		// Head2 saves userHead02, and back runs the close handler and removes the view.
		Click("ViewPersonalInfo(Clone)/Heads/Head2");
		Assert.Equal("userHead02", PlayerPrefs.GetString("hero_head"));
		Click("ViewPersonalInfo(Clone)/BtnBack");
		Assert.True(closed);
		Assert.Null(GameObject.Find("ViewPersonalInfo(Clone)"));
	}

	[Fact]
	public void OptionWindowTabsOpenTheirPagesAndTheSettingsSwitchesSave()
	{
		CommonController common = (CommonController)Scene("CommonScene");
		// Music starts at 1, so the click turns it off and saves 0.
		GameSettings.MusicSwith = 1;
		OptionController.Create(common, 0, common);
		Host.Step();
		const string w = "UI/ViewOption(Clone)/";
		Assert.Equal(i18n.GetString(417), Text(w + "ItemSetting(Clone)/Music/Label"));
		Click(w + "ItemSetting(Clone)/Music");
		Assert.Equal(0, PlayerPrefs.GetInt("music_switch"));
		Click(w + "ItemSetting(Clone)/BtnFeedback");
		Step(20);
		// After the feedback button and 20 steps, is_first_feedback_view reads -1.
		Assert.Equal(-1, PlayerPrefs.GetInt("is_first_feedback_view"));
		Assert.Null(GameObject.Find(w + "ItemProfile(Clone)"));
		Click(w + "Tabs/TabHelp");
		Assert.Null(GameObject.Find(w + "ItemSetting(Clone)"));
		// The help page lists 13 items, and only the page of the chosen tab is open.
		Assert.Equal(13, GameObject.Find(w + "ItemHelp(Clone)/Grid").transform.childCount);
		Click(w + "Tabs/TabProfile");
		Assert.Equal(GameSettings.HeroName, GameObject.Find(w + "ItemProfile(Clone)/InputName").GetComponent<UIInput>().value);
		Click(w + "ItemProfile(Clone)/Heads/Head3");
		string url = null;
		// Host.OnOpenURL receives the URL the game opens, so the about page's email link can be
		// checked.
		Host.OnOpenURL = u => url = u;
		Click(w + "Tabs/TabAbout");
		Click(w + "ItemAbout(Clone)/Body/LblEmail");
		Assert.Equal("mailto:" + Constant.E_MAIL, url);
		Click(w + "BtnBack");
		Assert.Null(GameObject.Find(w));
		// Choosing Head3 is reported to analytics as head_03.
		Assert.Contains(com.om.umeng.UMeng.calls, x => x.EndsWith("Head head_03"));
	}

	[Fact]
	public void OlderAboutHelpSettingAndPauseScreensWork()
	{
		AbstractController main = Scene("MainScene");
		string url = null;
		Host.OnOpenURL = u => url = u;
		AboutController.Create();
		Host.Step();
		Click("ViewAbout(Clone)/LblFeedback");
		Assert.Equal("http://" + Constant.CONTACT_US_URL, url);
		// Eleven presses on BtnSetting change LblHint to wander.
		for (int i = 0; i < 11; i++) Click("ViewAbout(Clone)/BtnSetting");
		Assert.Equal("wander", Text("ViewAbout(Clone)/LblHint"));
		Click("ViewAbout(Clone)/BtnBack");
		Assert.Null(GameObject.Find("ViewAbout(Clone)"));

		HelpController.Create();
		Host.Step();
		// Question numbering starts at 1, and there is one item per HelpInfoData entry.
		Assert.Equal("1." + i18n.GetString(433), Text("ViewHelp(Clone)/Grid/ItemQA(Clone)/LblQuestion"));
		Assert.Equal(HelpInfoData.helpInfoArray.Length, GameObject.Find("ViewHelp(Clone)/Grid").transform.childCount);
		Click("ViewHelp(Clone)/BtnBack");
		Assert.Null(GameObject.Find("ViewHelp(Clone)"));

		GameSettings.SoundSwitch = 1;
		bool back = false;
		SettingController.Create(main, go => back = true);
		Host.Step();
		Click("ViewSetting(Clone)/Sound");
		Assert.Equal(0, PlayerPrefs.GetInt("sound_switch"));
		Click("ViewSetting(Clone)/BtnDetail");
		Assert.NotNull(GameObject.Find("ViewPersonalInfo(Clone)"));
		Click("ViewSetting(Clone)/BtnBack");
		Assert.True(back);

		PauseController.Create();
		Host.Step();
		Assert.Equal(i18n.GetString(324), Text("ViewPause(Clone)/BtnEnd/Label"));
		// The pause screen's end button loads CommonScene.
		Click("ViewPause(Clone)/BtnEnd");
		Host.Step();
		Assert.Equal("CommonScene", Application.loadedLevelName);
	}

	[Fact]
	public void LuckyDrawPaysItsPriceAndTheTenDrawShowsItsResult()
	{
		CommonController common = (CommonController)Scene("CommonScene");
		bool closed = false;
		PreciousController.Create(common, common, go => closed = true);
		Host.Step();
		const string v = "UI/ViewPrecious(Clone)/";
		// Prices: 30 for the single buy, 60 for one draw and 500 for ten.
		Assert.Equal("30", Text(v + "Benefit/BtnBuy/LblPrice"));
		Assert.Equal("60", Text(v + "Benefit/BtnBuyOne/LblPrice"));
		Assert.Equal("500", Text(v + "Benefit/BtnBuyTen/LblPrice"));
		Click(v + "Benefit/BtnBuy");
		// Without a paid answer the billing call ends in fail#401. The call after the paid ten
		// draw fails again, so one AnswerPaidOnce covers one call.
		Assert.EndsWith("fail#401", PayManager.calls[PayManager.calls.Count - 1]);
		PayManager.AnswerPaidOnce();
		Click(v + "Benefit/BtnBuyTen");
		Assert.Contains("success#102", PayManager.calls[PayManager.calls.Count - 1]);
		Click(v + "BtnBack");
		// Back from the draw shows the result's Fragment, and that result's own back closes the
		// view.
		Assert.True(GameObject.Find(v + "Result/Fragment").activeInHierarchy);
		Click(v + "Result/BtnBack");
		Assert.True(closed);

		ItemPreciousGoodsWidget.Create(common, GameObject.FindGameObjectWithTag("PanelRoot"), ShopInfoData.ShopInfoArray[0][0], 0, 1);
		Host.Step();
		Assert.Equal("39.4" + i18n.GetString(570), Text("UI/PanelRoot/ItemStoreGoods(Clone)/LblCount"));
		Click("UI/PanelRoot/ItemStoreGoods(Clone)/BtnPrice");
		Assert.Contains("fail#401", PayManager.calls[PayManager.calls.Count - 1]);
	}

	[Fact]
	public void SmallDialogsAndTheAlertShowTheirTextAndCallTheirHandlers()
	{
		CommonController common = (CommonController)Scene("CommonScene");
		string called = "";
		// h(n) returns a handler that appends n to called, so the final string records which
		// handlers ran and in what order.
		UIEventListener.VoidDelegate h(string n) { return go => called += n; }
		GameObject Open(string name) { GameObject d = (GameObject)Object.Instantiate(Resources.Load("Prefab/Component/" + name)); Host.Step(); return d; }

		Open("DialogRepair").GetComponent<RepairDialogView>().InitDialog(common, h("c"), h("o"), h("x"));
		Click("DialogRepair(Clone)/Dialog/BtnCancel");
		Click("DialogRepair(Clone)/Dialog/BtnOk");
		Click("DialogRepair(Clone)/Dialog/BtnClose");
		Open("DialogSellCar").GetComponent<SellCarDialogView>().InitDialog(h("s"), PainCarInfoData.Infos[1]);
		Assert.Equal(string.Format(i18n.GetString(1018), ""), Text("DialogSellCar(Clone)/Dialog/LblDesc"));
		Click("DialogSellCar(Clone)/Dialog/BtnOk");
		Open("DialogSweep").GetComponent<SweepDialogView>().InitDialog(h("w"), 20, "car_z4", 2, "Z4");
		Assert.Equal("x2", Text("DialogSweep(Clone)/Dialog/LblCarName"));
		Assert.Equal("20", Text("DialogSweep(Clone)/Dialog/LblCount"));
		Click("DialogSweep(Clone)/Dialog/BtnCancel");
		Open("DialogNewHint").GetComponent<NewDialogHintView>().InitDialog(common, h("n"), "low stock");
		Assert.Equal("low stock", Text("DialogNewHint(Clone)/Dialog/LblContent"));
		Click("DialogNewHint(Clone)/Dialog/BtnOk");
		ComponentConstant.CreateAlert(common, common, "alert", h("a"), h("z"));
		Host.Step();
		Assert.Equal("alert", Text("UI/DialogCommon(Clone)/Dialog/LblText"));
		Click("UI/DialogCommon(Clone)/Dialog/BtnOk");
		// The string is c, o and x from the repair dialog, then s for sell, w for the sweep's
		// cancel, n for the hint and a for the alert's OK. The handlers z, b and q never run.
		Assert.Equal("coxswna", called);

		DialogCommonController buy = ComponentConstant.CreateDialog(common, common, "buy", h("b"), h("q"))
			.AppendBuyInfo(new BuyInfo(0, "a", "DIA", 5, "coin", null, null, null)).AppendBuyInfo(new BuyInfo(1, "b", "COI", 300, "coin", null, null, null));
		// The two buy rows are found by their amounts, 5 and 300, and must sit at different
		// heights.
		float[] rows = buy.GetComponentsInChildren<UILabel>().Where(l => l.text == "5" || l.text == "300").Select(l => l.transform.localPosition.y).ToArray();
		Assert.Equal(2, rows.Length);
		Assert.NotEqual(rows[0], rows[1]);
	}

	[Fact]
	public void StoreOpenedFromTheChapterOrLevelTitleBarGivesTheGarageBackOnClose()
	{
		// Screens 1 and 2 open the chapter and level views. In each, the car display does not
		// rotate until the store has been opened and closed from that view's title bar.
		foreach (int screen in new[] { 1, 2 })
		{
			Host.Reset();
			SceneConstant.sceneIndex = screen;
			CommonController common = (CommonController)Scene("CommonScene");
			Host.Step();
			Assert.False(common.carShowWidget.Rotate.isActiveVar);
			Click((screen == 1 ? "ViewChapter" : "ViewLevel") + "(Clone)/TitleBarInfo/BtnStore");
			Click("UI/ViewNewStore(Clone)/BtnBack");
			Assert.True(common.carShowWidget.Rotate.isActiveVar);
		}
	}

	[Fact]
	public void BackWithOnlyClosedScreensLeftOnTheStackKeepsTheOpenOne()
	{
		Scene("MainScene");
		Host.Reset();
		AboutController.Create();
		Step(37);
		// After Host.Reset only the About view was opened, and Escape must leave it in place.
		Host.PressEscape();
		Host.Step();
		Assert.NotNull(GameObject.Find("ViewAbout(Clone)"));
	}

	[Fact]
	public void TheAssistantTypesAChatEndingInATagToTheEndThenShowsDone()
	{
		ItemAssistantWidget assistant = new GameObject("Assistant").AddComponent<ItemAssistantWidget>();
		assistant.spriteBackground = new GameObject("Bg").AddComponent<UISprite>();
		assistant.tipBackground = new GameObject("Tip");
		assistant.labChat = new GameObject("Chat").AddComponent<UILabel>();
		assistant.doneButton = new GameObject("Done").AddComponent<ImageButtonWidget>();
		assistant.doneButton.gameObject.SetActive(false);
		// The text ends in a closing tag. After 30 steps the label holds the whole text, tag
		// included, and the done button is shown.
		assistant.PrintChat("Go [ff0000]now[-]", true);
		Step(30);
		Assert.Equal("Go [ff0000]now[-]", assistant.labChat.text);
		Assert.True(assistant.doneButton.gameObject.activeSelf);
	}

	[Fact]
	public void TheLogoLoadsTheNextSceneAfterFiveSeconds()
	{
		new GameObject("Logo").AddComponent<Logo>();
		// No scene is loaded after 140 steps. TestScene is loaded by step 160.
		Step(140);
		Assert.Equal("", Application.loadedLevelName);
		Step(20);
		Assert.Equal("TestScene", Application.loadedLevelName);
	}
}
