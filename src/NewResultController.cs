/*
 * Shows the end-of-race result screen for a story level and handles its buttons. Create
 * instantiates the result prefab and calls Init, which finds the player's racer. UpdateResult then
 * records stars, passes win, stars and place to the view, and plays a win or lose sound. The
 * view's buttons go back to the menu, restart the race or start the next story level.
 */
using System;
using UnityEngine;

public class NewResultController : AbstractController
{
    private NewResultView _view;
    public AudioClip winSound;
    public AudioClip loseSound;
    private UIEventListener.VoidDelegate _onBack;
    private RaceRegister _playerRegister;
    private RaceRegister[] _registers;
    private PainCarInfo _carInfo;
    private bool _flag;
    private int _count;

    private void Awake()
    {
        _view = base.GetComponent<NewResultView>();
        _onBack = OnBackToMenu;
        // Both the Nil and Next delegates advance to the next level.
        _view.DelNil = ResultInterfaceHandlerContinue;
        _view.DelNext = ResultInterfaceHandlerContinue;
        // Home (shown on a win) and Restart (on a loss) share one view delegate.
        _view.DelRestartAndHome = go => { if (go == _view.But_Home.gameObject) OnBackToMenu(go); else OnRetry(go); };
    }

    private void Start()
    {
        PushView(this);
    }

    public override void Update()
    {
        base.Update();
    }

    public static AbstractController Create(RaceRegister[] registers)
    {
        GameObject obj = (GameObject) UnityEngine.Object.Instantiate(UnityEngine.Resources.Load("Prefab/View/NewViewResult"));
        // Awake has already run during Instantiate for an active prefab, so _view is set when Init
        // reaches UpdateResult.
        obj.GetComponent<NewResultController>().Init(registers);
        return obj.GetComponent<NewResultController>();
    }

    public override void Back(GameObject go)
    {
        _onBack(go);
    }

    private void Init(RaceRegister[] registers)
    {
        _registers = registers;
        for (int i = 0; i < _registers.Length; i++)
        {
            RaceRegister register = registers[i];
            // The racer with m_auto set is the player; if several have it, the last one wins. If
            // none has it, _playerRegister stays null and UpdateResult fails.
            if (register.vehicle.m_auto)
            {
                _playerRegister = register;
                _carInfo = register.vehicle.m_playerGarageInfo;
            }
        }
        UpdateResult();
    }

    private void ResultInterfaceHandlerContinue(GameObject o)
    {
        if (StoryModeManager.currentLevelId < 98)
        {
            // On the last level of a nine-level chapter (level % 9 == 8), if the next chapter's
            // car has a nonzero unlock cost, nine more levels are skipped: level 8 goes to 17 and
            // then 18 instead of 9.
            if ((((StoryModeManager.currentChapterId + 1) < PainCarInfoData.Infos.Length) && (PainCarInfoManager.GetCarInfoById(StoryModeManager.currentChapterId + 1).UnlockCurrency() > 0)) && ((StoryModeManager.currentLevelId % 9) == 8))
            {
                StoryModeManager.currentLevelId += 9;
            }
            StoryModeManager.currentLevelId++;
            // The default car with id 0 is used unless the player's raced car is unlocked.
            PainCarInfo info = PainCarInfoManager.GetCarInfoById(0);
            if (!_carInfo.IsLocked)
            {
                info = _carInfo;
            }
            NewLevelInfo levelInfo = NewLevelInfoData.infoOfNewChapter[StoryModeManager.currentLevelId];
            VehicleInfo vehicleInfo = new VehicleInfo(true, GameSettings.HeroName, GameSettings.HeroHead, info, null);
            RaceManager.StartLevel(RaceConfig.GetLevelConfig(levelInfo, vehicleInfo), vehicleInfo, levelInfo.PositionOfTip);
        }
    }

    private void OnBackToMenu(GameObject go)
    {
        SceneConstant.ShowCommonScene(0);
    }

    private void OnRetry(GameObject go)
    {
        Remove();
        RaceManager.instance.m_RaceUI.RestartRace();
    }

    private void UpdateResult()
    {
        bool isSuccessed = false;
        // Rank 0 gives 3 stars, 1 gives 2 and 2 gives 1; rank 3 or worse gives 0 or less and
        // leaves the stored stars unchanged.
        int stars = 3 - _playerRegister.rank;
        if (stars > 0)
        {
            StoryModeManager.CurrentStoryModeInfo().Star_level = stars;
        }
        // Only first place counts as a win.
        if ((_playerRegister.rank < 3) && (_playerRegister.rank == 0))
        {
            isSuccessed = true;
        }
        // The view gets a one-based place.
        _view.UpdateResult(isSuccessed, stars, _playerRegister.rank + 1);
        // The level id is reduced modulo 18 before logging.
        UMengConstant.OnEvent("FPS", string.Format("Race_{0}_FPS_{1}", Utils.FormatDoubleDigit(StoryModeManager.currentLevelId % 0x12), UMengConstant.FormatFPS()));
        if (isSuccessed)
        {
            NGUITools.PlaySound(winSound, NGUITools.soundVolume);
        }
        else
        {
            NGUITools.PlaySound(loseSound, NGUITools.soundVolume);
        }
    }
}
