/*
 * Sets each scene's visible text and language-specific images to Chinese or English once, when the
 * component starts. Start reads the shared Config flag, and the Init method for that language
 * picks a scene-specific pass by the active scene's name. Each pass writes literal strings into
 * UILabel or UnityEngine.UI.Text components and swaps sprites between the inspector-assigned _en
 * and _ch pairs. A pass only touches the fields and child paths for its own scene, so an instance
 * placed in one scene needs only that scene's references assigned. Any missing reference or child
 * path makes Unity throw a null-reference exception partway through, leaving later labels
 * unchanged.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LangugeManager : MonoBehaviour
{
    //mainmenu
    [SerializeField]
    private Sprite logo_en;
    [SerializeField]
    private Sprite logo_ch;
    [SerializeField]
    private SpriteRenderer MainMenu_Logo;
    [SerializeField]
    private UILabel MainMenu_LLKNameLabel;
    [SerializeField]
    private UILabel MainMenu_XXLNameLabel;
    [SerializeField]
    private UILabel MainMenu_DDXNameLabel;
    [SerializeField]
    private UILabel MainMenu_PPMNameLabel;
    [SerializeField]
    private UILabel ModePanel_Title;
    [SerializeField]
    private UILabel SettingPanel_TitleHead;
    [SerializeField]
    private UILabel SettingPanel_MusicText;
    [SerializeField]
    private UILabel SettingPanel_AudioText;
    [SerializeField]
    private Transform SettingPanel_BtnCancel;
    [SerializeField]
    private Transform SettingPanel_BtnSave;
    [SerializeField]
    private Sprite ModePanel_EasyMode_en;
    [SerializeField]
    private Sprite ModePanel_EasyMode_ch;
    [SerializeField]
    private Transform ModePanel_EasyModeBanner;
    [SerializeField]
    private Sprite ModePanel_ClassicMode_en;
    [SerializeField]
    private Sprite ModePanel_ClassicMode_ch;
    [SerializeField]
    private Transform ModePanel_ClassicModeBanner;
    [SerializeField]
    private Sprite ModePanel_ChallengeMode_en;
    [SerializeField]
    private Sprite ModePanel_ChallengeMode_ch;
    [SerializeField]
    private Transform ModePanel_ChallengeModeBanner;
    [SerializeField]
    private Sprite ModePanel_EndlessMode_en;
    [SerializeField]
    private Sprite ModePanel_EndlessMode_ch;
    [SerializeField]
    private Transform ModePanel_EndlessModeBanner;
    [SerializeField]
    private Sprite btnLotto_en;
    [SerializeField]
    private Sprite btnLotto_ch;
    [SerializeField]
    private SpriteRenderer btnLotto;
    /// <summary>
    /// The spin-wheel transforms are reached through slash paths such as "None/LabelNone" and
    /// "BtnSpin/PressForPrize", so renaming any node in those chains breaks the lookup.
    /// </summary>
    [SerializeField]
    private Transform SpinWheel_Wheel;
    [SerializeField]
    private Transform SpinWheel_PrizeArrowPNG;
    [SerializeField]
    private Transform SpinWheel_Buttons;
    [SerializeField]
    private UILabel TextAfterSpin;
    [SerializeField]
    private UILabel TextGetPriceDone;
    [SerializeField]
    private Sprite helpBack_en;
    [SerializeField]
    private Sprite helpBack_ch;
    [SerializeField]
    private Sprite btnHome_en;
    [SerializeField]
    private Sprite btnHome_ch;
    [SerializeField]
    private Sprite helpTitle_en;
    [SerializeField]
    private Sprite helpTitle_ch;
    /// <summary>
    /// The help panel must contain direct children named HelpBack, btnHome and HelpTitle. btnHome
    /// is moved as well as given a new sprite.
    /// </summary>
    [SerializeField]
    private Transform help;
    //playground
    [SerializeField]
    private UILabel PlayGround_LevelText;
    [SerializeField]
    private UILabel PlayGround_ComboText;
    [SerializeField]
    private UILabel PlayGround_CoinAddText1;
    /// <summary>
    /// The win panel's caption labels are the children LabelScoreText, LabelTimeText and
    /// LabelComboText, each with a UILabel.
    /// </summary>
    [SerializeField]
    private Transform WinPanel_PanelText;
    [SerializeField]
    private Sprite cong_en;
    [SerializeField]
    private Sprite cong_ch;
    [SerializeField]
    private SpriteRenderer WinPanel_cong;
    [SerializeField]
    private Sprite lose_en;
    [SerializeField]
    private Sprite lose_ch;
    [SerializeField]
    private SpriteRenderer FailedPanel_lose;
    /// <summary>
    /// These sprites go on the child btnTime under FailedPanel_Buttons, not on a renderer field of
    /// their own.
    /// </summary>
    [SerializeField]
    private Sprite time01_en;
    [SerializeField]
    private Sprite time01_ch;
    [SerializeField]
    private Transform FailedPanel_Buttons;
    /// <summary>
    /// The pause panel's children pausedPanelBack, pausedPanelTitle, btnBack, btnRetry and
    /// btnContinue are looked up by name. Its background reuses the help panel's helpBack sprites.
    /// </summary>
    [SerializeField]
    private Transform PlayGround_PausePanel;
    [SerializeField]
    private Sprite PlayGround_pausedPanelTitle_en;
    [SerializeField]
    private Sprite PlayGround_pausedPanelTitle_ch;
    //levelscene
    [SerializeField]
    private Transform LevelScene_PlayButton;
    /// <summary>
    /// The level and game scenes use UnityEngine.UI.Text, while the menu, playground, PopStar and
    /// store scenes use UILabel. GetComponent must name the type that is really on the object, or
    /// it returns null.
    /// </summary>
    [SerializeField]
    private UnityEngine.UI.Text LevelScene_GoalHeadline;

    //gamescene
    [SerializeField]
    private Transform GameScene_GoalGroup;
    [SerializeField]
    private UnityEngine.UI.Text GameScene_HeadlineText;
    [SerializeField]
    private UnityEngine.UI.Text GameScene_ScoreText;
    [SerializeField]
    private UnityEngine.UI.Text GameScene_GoalHeadlineText;
    /// <summary>
    /// Each popup button holds its caption in a child named "Text" with a UnityEngine.UI.Text
    /// component.
    /// </summary>
    [SerializeField]
    private Transform NoMovesOrTimePopup_PlayButton;
    [SerializeField]
    private Transform NoMovesOrTimePopup_ExitButton;
    [SerializeField]
    private Transform LosePopup_HeadlineFlagText;
    [SerializeField]
    private Transform LosePopup_InfoBox_YourScoreText;
    [SerializeField]
    private Transform WinPopup_HeadlineFlagText;
    [SerializeField]
    private Transform WinPopup_InfoBox_YourScoreText;
    [SerializeField]
    private UnityEngine.UI.Text ExitGamePopup_Text;
    [SerializeField]
    private UnityEngine.UI.Text ExitGamePopup_HeadlineText;
    [SerializeField]
    private Transform ExitGamePopup_ResumeButton;
    [SerializeField]
    private Transform ExitGamePopup_ExitButton;
    /// <summary>
    /// The puzzle logo sprites are put on a UnityEngine.UI.Image under BoosterAwardPopup_Logo, not
    /// on a SpriteRenderer.
    /// </summary>
    [SerializeField]
    private Sprite logoPuzzle_en;
    [SerializeField]
    private Sprite logoPuzzle_ch;
    [SerializeField]
    private Transform BoosterAwardPopup_Logo;

    //popstar
    [SerializeField]
    private Transform PopStar_ContinueText;
    /// <summary>
    /// The PopStar labels are set directly, except the continue caption, which is the child
    /// "ContinueText" of PopStar_ContinueText.
    /// </summary>
    [SerializeField]
    private UILabel PopStar_RecordText;
    [SerializeField]
    private UILabel PopStar_Title;



    //storepage
    [SerializeField]
    private UILabel StorePage_HeadLine;
    [SerializeField]
    private UILabel StorePage_BuyCoinText;

    [SerializeField]
    private Sprite buyHint_ch;
    [SerializeField]
    private Sprite buyHint_en;
    /// <summary>
    /// Each store item's back renderer receives the matching buy*_en or buy*_ch sprite. The four
    /// items follow the same pattern.
    /// </summary>
    [SerializeField]
    private SpriteRenderer StorePage_buyHintBack;

    [SerializeField]
    private Sprite buyBomb_ch;
    [SerializeField]
    private Sprite buyBomb_en;
    [SerializeField]
    private SpriteRenderer StorePage_buyBombBack;

    [SerializeField]
    private Sprite buyRefresh_ch;
    [SerializeField]
    private Sprite buyRefresh_en;
    [SerializeField]
    private SpriteRenderer StorePage_buyRefreshBack;

    [SerializeField]
    private Sprite buyTime_ch;
    [SerializeField]
    private Sprite buyTime_en;
    [SerializeField]
    private SpriteRenderer StorePage_buyTimeBack;

    // Use this for initialization
    void Start()
    {
        // The language flag is read only here, once per component instance. Changing it later does
        // not relabel anything until the scene is loaded again and a new instance starts.
        if (Config.SharedConfig.IsChinese)
        {
          InitChinese();
        }
        else
        {
          InitEnglish();
        }
        
    }
    /// <summary>
    /// Selects the English pass from the active scene's name. A scene name not listed matches no
    /// case, and nothing is changed.
    /// </summary>
    void InitEnglish()
    {
        Scene scene = SceneManager.GetActiveScene();
        switch (scene.name)
        {
            case "MainMenu":
                // When the store has been loaded alongside the main menu, the active scene is
                // still MainMenu, so the store is checked first. GetSceneByName gives an invalid
                // scene whose isLoaded is false when no scene of that name is loaded.
                if (SceneManager.GetSceneByName("StorePage").isLoaded)
                {
                    StorePageEnglish();
                    // The else branch below already skips the main menu pass, so this return
                    // does what a break would.
                    return;
                }
                else
                    MainMenuEnglish();
                break;
            case "Playground":
                PlayGroundEnglish();
                break;
            case "LevelScene":
                LevelSceneEnglish();
                break;
            case "GameScene":
                GameSceneEnglish();
                break;
            case "PopStar":
                PopStarEnglish();
                break;
            case "StorePage":
                StorePageEnglish();
                break;
        }
    }
    /// <summary>
    /// Mirrors InitEnglish case for case, so a scene added to one switch needs the same case in the
    /// other.
    /// </summary>
    void InitChinese()
    {
        Scene scene = SceneManager.GetActiveScene();
        switch (scene.name)
        {
            case "MainMenu":
                // Same store check as the English path: with the store loaded, only the store
                // labels become Chinese and the main menu pass is skipped.
                if (SceneManager.GetSceneByName("StorePage").isLoaded)
                {
                    StorePageChinese();
                    return;
                }
                else
                    MainMenuChinese();
                break;
            case "Playground":
                PlayGroundChinese();
                break;
            case "LevelScene":
                LevelSceneChinese();
                break;
            case "GameScene":
                GameSceneChinese();
                break;
            case "PopStar":
                PopStarChinese();
                break;
            case "StorePage":
                StorePageChinese();
                break;
        }
    }
    #region English

    /// <summary>
    /// Localizes the main menu, the mode and setting panels, the spin wheel, the lottery button and
    /// the help panel. All of these references must be assigned in the MainMenu scene.
    /// </summary>
    void MainMenuEnglish()
    {
        #region mainmenu
        MainMenu_Logo.sprite = logo_en;

        MainMenu_LLKNameLabel.text = "LLK";

        MainMenu_XXLNameLabel.text = "XXL";

        MainMenu_DDXNameLabel.text = "DDX";

        MainMenu_PPMNameLabel.text = "PPM";

        ModePanel_Title.text = "ModeSelection";

        SettingPanel_TitleHead.text = "Setting";

        SettingPanel_MusicText.text = "Music";

        SettingPanel_AudioText.text = "Audio";

        // Writes the caption through the button's first child; see the field note on child order.
        SettingPanel_BtnCancel.GetChild(0).GetComponent<UILabel>().text = "Cancel";

        SettingPanel_BtnSave.GetChild(0).GetComponent<UILabel>().text = "Save";

        // All four banners use the same child name "EasyMode"; only the sprite differs per banner.
        ModePanel_EasyModeBanner.Find("EasyMode").GetComponent<SpriteRenderer>().sprite = ModePanel_EasyMode_en;

        ModePanel_ClassicModeBanner.Find("EasyMode").GetComponent<SpriteRenderer>().sprite = ModePanel_ClassicMode_en;

        ModePanel_ChallengeModeBanner.Find("EasyMode").GetComponent<SpriteRenderer>().sprite = ModePanel_ChallengeMode_en;

        ModePanel_EndlessModeBanner.Find("EasyMode").GetComponent<SpriteRenderer>().sprite = ModePanel_EndlessMode_en;

        // "None/LabelNone" and "Retry/LabelNone" are two different wheel segments that each hold a
        // child named LabelNone.
        SpinWheel_Wheel.Find("None/LabelNone").GetComponent<UILabel>().text = "Poor Luck";

        SpinWheel_Wheel.Find("Retry/LabelNone").GetComponent<UILabel>().text = "Try Again";

        SpinWheel_PrizeArrowPNG.Find("LabelPrize").GetComponent<UILabel>().text = "Prize!";

        SpinWheel_Buttons.Find("BtnSpin/PressForPrize").GetComponent<UILabel>().text = "Lottery";

        // btnCancel/GiveUp is set here and again after BtnGerPrize. In English both write "Give Up";
        // in Chinese the later text wins, so "放弃奖励" is what shows.
        SpinWheel_Buttons.Find("btnCancel/GiveUp").GetComponent<UILabel>().text = "Give Up";

        SpinWheel_Buttons.Find("BtnGerPrize/PressForPrize").GetComponent<UILabel>().text = "Receive";

        SpinWheel_Buttons.Find("btnCancel/GiveUp").GetComponent<UILabel>().text = "Give Up";

        TextGetPriceDone.text = "Received Success！";

        btnLotto.sprite = btnLotto_en;

        help.Find("HelpBack").GetComponent<SpriteRenderer>().sprite = helpBack_en;

        // The English home button sits at y -8.8, and the Chinese pass puts it at -8. The x value
        // 0.24 is the same in both, so the English button is placed 0.8 units lower.
        help.Find("btnHome").localPosition = new Vector3(0.24f, -8.8f, 0);

        help.Find("btnHome").GetComponent<SpriteRenderer>().sprite = btnHome_en;

        help.Find("HelpTitle").GetComponent<SpriteRenderer>().sprite = helpTitle_en;
        #endregion
    }
    /// <summary>
    /// Localizes the playground HUD, the win and fail panels and the pause panel.
    /// </summary>
    void PlayGroundEnglish()
    {
        #region playground
        PlayGround_LevelText.text = "Level";

        PlayGround_ComboText.text = "Hit";

        PlayGround_CoinAddText1.text = "Hit";

        WinPanel_PanelText.Find("LabelScoreText").GetComponent<UILabel>().text = "Score";

        WinPanel_PanelText.Find("LabelTimeText").GetComponent<UILabel>().text = "Time";

        WinPanel_PanelText.Find("LabelComboText").GetComponent<UILabel>().text = "Hit";

        WinPanel_cong.sprite = cong_en;

        FailedPanel_lose.sprite = lose_en;

        FailedPanel_Buttons.Find("btnTime").GetComponent<SpriteRenderer>().sprite = time01_en;

        // The pause background takes the help panel's English sprite, so changing helpBack_en
        // changes both panels.
        PlayGround_PausePanel.Find("pausedPanelBack").GetComponent<SpriteRenderer>().sprite = helpBack_en;

        PlayGround_PausePanel.Find("pausedPanelTitle").GetComponent<SpriteRenderer>().sprite = PlayGround_pausedPanelTitle_en;

        // The three pause buttons are spaced 4 units apart on x (-4, 0, 4) at y -8.8. The Chinese
        // pass keeps the x values and uses y -8.
        PlayGround_PausePanel.Find("btnBack").localPosition = new Vector3(-4, -8.8f, 0);

        PlayGround_PausePanel.Find("btnRetry").localPosition = new Vector3(0, -8.8f, 0);

        PlayGround_PausePanel.Find("btnContinue").localPosition = new Vector3(4, -8.8f, 0);

        #endregion
    }
    void LevelSceneEnglish()
    {
        #region levelscene
        // The start button's caption is the child "Text" of LevelScene_PlayButton.
        LevelScene_PlayButton.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "Start";

        LevelScene_GoalHeadline.text = "Goal:";
        #endregion
    }
    /// <summary>
    /// Localizes the game-scene HUD and its no-moves, lose, win, exit and booster-award popups.
    /// Every popup object must exist in the scene, even if hidden, when this runs.
    /// </summary>
    void GameSceneEnglish()
    {
        #region gamescene
        GameScene_GoalGroup.Find("GoalHeadline/Text").GetComponent<UnityEngine.UI.Text>().text = "Your Goal";

        GameScene_HeadlineText.text = "StepCount";

        GameScene_ScoreText.text = "Score:";

        GameScene_GoalHeadlineText.text = "Goal";

        NoMovesOrTimePopup_PlayButton.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "Continue";

        NoMovesOrTimePopup_ExitButton.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "Exit";

        LosePopup_HeadlineFlagText.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "Failed~";

        LosePopup_InfoBox_YourScoreText.Find("YourScoreText").GetComponent<UnityEngine.UI.Text>().text = "Score";

        WinPopup_HeadlineFlagText.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "Congratulations";

        WinPopup_InfoBox_YourScoreText.Find("YourScoreText").GetComponent<UnityEngine.UI.Text>().text = "Score";

        ExitGamePopup_Text.text = "Game records will not be saved, whether to exit?";

        ExitGamePopup_HeadlineText.text = "Quit";

        ExitGamePopup_ResumeButton.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "Resume";

        ExitGamePopup_ExitButton.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "Exit";

        // The booster popup's logo is the child "Puzzle", which carries an Image component.
        BoosterAwardPopup_Logo.Find("Puzzle").GetComponent<UnityEngine.UI.Image>().sprite = logoPuzzle_en;

        // The chained Find calls walk Match and then Text, the same path as Find("Match/Text").
        BoosterAwardPopup_Logo.Find("Match").Find("Text").GetComponent<UnityEngine.UI.Text>().text = "Completed";
        #endregion
    }
    void PopStarEnglish()
    {
        #region popstar
        PopStar_ContinueText.Find("ContinueText").GetComponent<UILabel>().text = "Continue";

        PopStar_RecordText.text = "Record";

        PopStar_Title.text = "Pause";

        #endregion
    }
    /// <summary>
    /// Runs for the StorePage scene itself, or from the MainMenu case when the store is loaded on
    /// top of the menu.
    /// </summary>
    void StorePageEnglish()
    {
        #region storepage
        StorePage_HeadLine.text = "Store";

        StorePage_BuyCoinText.text = "BuyGold";

        StorePage_buyHintBack.sprite = buyHint_en;

        StorePage_buyBombBack.sprite = buyBomb_en;

        StorePage_buyRefreshBack.sprite = buyRefresh_en;

        StorePage_buyTimeBack.sprite = buyTime_en;
        #endregion
    }
    #endregion

    #region Chinese
    /// <summary>
    /// Chinese counterpart of MainMenuEnglish, touching the same objects in the same order.
    /// </summary>
    void MainMenuChinese()
    {
        #region mainmenu
        MainMenu_Logo.sprite = logo_ch;

        MainMenu_LLKNameLabel.text = "连连看";

        MainMenu_XXLNameLabel.text = "消方块";

        MainMenu_DDXNameLabel.text = "点点消";

        MainMenu_PPMNameLabel.text = "碰碰猫";

        ModePanel_Title.text = "模式选择";

        SettingPanel_TitleHead.text = "设置";

        SettingPanel_MusicText.text = "背景音乐";

        SettingPanel_AudioText.text = "音效";

        SettingPanel_BtnCancel.GetChild(0).GetComponent<UILabel>().text = "取消";

        SettingPanel_BtnSave.GetChild(0).GetComponent<UILabel>().text = "保存";

        ModePanel_EasyModeBanner.Find("EasyMode").GetComponent<SpriteRenderer>().sprite = ModePanel_EasyMode_ch;

        ModePanel_ClassicModeBanner.Find("EasyMode").GetComponent<SpriteRenderer>().sprite = ModePanel_ClassicMode_ch;

        ModePanel_ChallengeModeBanner.Find("EasyMode").GetComponent<SpriteRenderer>().sprite = ModePanel_ChallengeMode_ch;

        ModePanel_EndlessModeBanner.Find("EasyMode").GetComponent<SpriteRenderer>().sprite = ModePanel_EndlessMode_ch;

        // Same wheel paths as the English pass; only the string values differ.
        SpinWheel_Wheel.Find("None/LabelNone").GetComponent<UILabel>().text = "运气不佳没有中奖";

        SpinWheel_Wheel.Find("Retry/LabelNone").GetComponent<UILabel>().text = "再试一次";

        SpinWheel_PrizeArrowPNG.Find("LabelPrize").GetComponent<UILabel>().text = "奖品!";

        SpinWheel_Buttons.Find("BtnSpin/PressForPrize").GetComponent<UILabel>().text = "点此抽奖";

        SpinWheel_Buttons.Find("btnCancel/GiveUp").GetComponent<UILabel>().text = "放弃机会";

        SpinWheel_Buttons.Find("BtnGerPrize/PressForPrize").GetComponent<UILabel>().text = "领取奖励";

        SpinWheel_Buttons.Find("btnCancel/GiveUp").GetComponent<UILabel>().text = "放弃奖励";

        TextGetPriceDone.text = "领取成功！";

        btnLotto.sprite = btnLotto_ch;

        help.Find("HelpBack").GetComponent<SpriteRenderer>().sprite = helpBack_ch;

        // Places the Chinese home button 0.8 units higher than in English (-8 against -8.8).
        help.Find("btnHome").localPosition = new Vector3(0.24f, -8f, 0);

        help.Find("btnHome").GetComponent<SpriteRenderer>().sprite = btnHome_ch;

        help.Find("HelpTitle").GetComponent<SpriteRenderer>().sprite = helpTitle_ch;
        #endregion
    }
    /// <summary>
    /// Chinese counterpart of PlayGroundEnglish, with the same lookups.
    /// </summary>
    void PlayGroundChinese()
    {
        #region playground
        PlayGround_LevelText.text = "关卡";

        PlayGround_ComboText.text = "连击";

        PlayGround_CoinAddText1.text = "连击2次";

        WinPanel_PanelText.Find("LabelScoreText").GetComponent<UILabel>().text = "分数";

        WinPanel_PanelText.Find("LabelTimeText").GetComponent<UILabel>().text = "时间";

        WinPanel_PanelText.Find("LabelComboText").GetComponent<UILabel>().text = "连击";

        WinPanel_cong.sprite = cong_ch;

        FailedPanel_lose.sprite = lose_ch;

        FailedPanel_Buttons.Find("btnTime").GetComponent<SpriteRenderer>().sprite = time01_ch;

        // Uses helpBack_ch, which the help panel also uses in the main menu pass.
        PlayGround_PausePanel.Find("pausedPanelBack").GetComponent<SpriteRenderer>().sprite = helpBack_ch;

        PlayGround_PausePanel.Find("pausedPanelTitle").GetComponent<SpriteRenderer>().sprite = PlayGround_pausedPanelTitle_ch;

        // Same x spacing of -4, 0 and 4 as in English, on the higher row at y -8.
        PlayGround_PausePanel.Find("btnBack").localPosition = new Vector3(-4, -8f, 0);

        PlayGround_PausePanel.Find("btnRetry").localPosition = new Vector3(0, -8f, 0);

        PlayGround_PausePanel.Find("btnContinue").localPosition = new Vector3(4, -8f, 0);
        #endregion
    }
    /// <summary>
    /// Chinese counterpart of LevelSceneEnglish.
    /// </summary>
    void LevelSceneChinese()
    {
        #region levelscene
        LevelScene_PlayButton.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "开始";

        LevelScene_GoalHeadline.text = "目标:";
        #endregion
    }
    /// <summary>
    /// Chinese counterpart of GameSceneEnglish, touching the same objects.
    /// </summary>
    void GameSceneChinese()
    {
        #region gamescene
        GameScene_GoalGroup.Find("GoalHeadline/Text").GetComponent<UnityEngine.UI.Text>().text = "你的目标：";

        GameScene_HeadlineText.text = "步数";

        GameScene_ScoreText.text = "分数：";

        GameScene_GoalHeadlineText.text = "Goal";

        NoMovesOrTimePopup_PlayButton.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "继续";

        NoMovesOrTimePopup_ExitButton.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "退出";

        LosePopup_HeadlineFlagText.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "失败了~";

        LosePopup_InfoBox_YourScoreText.Find("YourScoreText").GetComponent<UnityEngine.UI.Text>().text = "你的分数：";

        WinPopup_HeadlineFlagText.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "恭喜过关！";

        WinPopup_InfoBox_YourScoreText.Find("YourScoreText").GetComponent<UnityEngine.UI.Text>().text = "你的分数：";

        ExitGamePopup_Text.text = "游戏记录不会保存，是否退出？";

        ExitGamePopup_HeadlineText.text = "退出游戏";

        ExitGamePopup_ResumeButton.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "继续";

        ExitGamePopup_ExitButton.Find("Text").GetComponent<UnityEngine.UI.Text>().text = "退出";

        BoosterAwardPopup_Logo.Find("Puzzle").GetComponent<UnityEngine.UI.Image>().sprite = logoPuzzle_ch;

        // Same Match then Text path as the English booster caption.
        BoosterAwardPopup_Logo.Find("Match").Find("Text").GetComponent<UnityEngine.UI.Text>().text = "任务完成!";

        #endregion
    }
    /// <summary>
    /// Chinese counterpart of PopStarEnglish.
    /// </summary>
    void PopStarChinese()
    {
        #region popstar
        PopStar_ContinueText.Find("ContinueText").GetComponent<UILabel>().text = "继续游戏";

        PopStar_RecordText.text = "最高纪录:";

        PopStar_Title.text = "暂停中";

        #endregion
    }
    /// <summary>
    /// Chinese counterpart of StorePageEnglish. It is reached the same two ways: the StorePage
    /// scene, or MainMenu with the store loaded.
    /// </summary>
    void StorePageChinese()
    {
        #region storepage
        StorePage_HeadLine.text = "道具商店";

        StorePage_BuyCoinText.text = "购买金币";

        StorePage_buyHintBack.sprite = buyHint_ch;

        StorePage_buyBombBack.sprite = buyBomb_ch;

        StorePage_buyRefreshBack.sprite = buyRefresh_ch;

        StorePage_buyTimeBack.sprite = buyTime_ch;
        #endregion
    }
    #endregion

}
