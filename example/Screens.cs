using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using PokerPromotSystem;

// The Unity player's part of a scene load: each builder makes a screen's objects inactive, sets their
// fields like inspector values, then turns them on, so that Awake finds its fields.
public static class Screens
{
    /// <summary>
    /// Objects waiting for TurnOn, shared by all builders; a builder must reach TurnOn before the
    /// next one starts, or its objects get switched on by the other builder.
    /// </summary>
    static List<GameObject> loading = new List<GameObject>();

    // A new object with a T; a hidden one (active false) stays off when the screen is turned on.
    static T Add<T>(string name, bool active = true) where T : Component, new()
    {
        GameObject obj = new GameObject(name);
        // While the object is inactive, AddComponent only attaches and does not wake, so Awake
        // waits for TurnOn.
        obj.SetActive(false);
        if (active)
        {
            // An object left out of this list stays inactive until a script calls SetActive(true)
            // on it.
            loading.Add(obj);
        }
        // Every new object already carries a RectTransform, so asking for RectTransform returns
        // that one and does not add a second.
        return obj.GetComponent<T>() ?? obj.AddComponent<T>();
    }

    static GameObject Add(string name, bool active = true)
    {
        // A plain UI object, identified by the RectTransform it starts with.
        return Add<RectTransform>(name, active).gameObject;
    }

    static T TurnOn<T>(T root)
    {
        // Objects wake in the order they were added, so Awake calls run in that order too.
        foreach (GameObject obj in loading)
        {
            obj.SetActive(true);
        }
        loading.Clear();
        return root;
    }

    public static DayItem DayTile(int coins)
    {
        DailyBonusCtrl panel = Add<DailyBonusCtrl>("DailyBonus");
        panel.getButton = Add("GetButton");
        // This starts hidden; the tests expect it shown once the collected coins arrive.
        panel.watchAdButton = Add("WatchAdButton", false);
        DayItem tile = Add<DayItem>("Day1");
        tile.dailyManage = panel;
        tile.coins = coins;
        tile.sound = new AudioClip { name = "GetCoins" };
        tile.notGetBgSprite = new Sprite();
        tile.hasGetBgSprite = new Sprite();
        tile.day = Add<Text>("Day");
        tile.money = Add<Text>("Money");
        // PlayAnim on this component slides the Money text 100 units up over 1 s, the delay the
        // tests measure.
        tile.money.gameObject.AddComponent<GetRewardAnim>();
        tile.dayImage = Add<Image>("DayImage");
        tile.image = Add<Image>("Bg");
        tile.toDay = Add<Image>("ToDay");
        tile.moneyTextbg = Add<Image>("MoneyBg");
        tile.hasImage = Add<Image>("Has");
        return TurnOn(tile);
    }

    public static EasySetting Settings()
    {
        EasySetting setting = Add<EasySetting>("Setting");
        setting.isHide = true;
        setting.musicOn = Add("MusicOn");
        setting.musicOff = Add("MusicOff");
        setting.soundOn = Add("SoundOn");
        setting.soundOff = Add("SoundOff");
        return TurnOn(setting);
    }

    public static EatItem Star()
    {
        CarParkGameRule rule = Add<CarParkGameRule>("GameRule");
        // The Collider gives the tests something to pass to OnTriggerEnter as the player.
        rule.player = Add<Collider>("Player").gameObject;
        // Only a collider on an object tagged "Player" eats the star; the tests check that another
        // tag does not.
        rule.player.tag = "Player";
        EatItem star = Add<EatItem>("Star");
        star.transform.parent = Add("Track").transform;
        // Hidden until the star is eaten, then expected active.
        star.effectItem = Add("StarEffect", false);
        star.effectItem.transform.parent = star.transform;
        return TurnOn(star);
    }

    public static NewUnlockItem UnlockItem()
    {
        NewUnlockItem item = Add<NewUnlockItem>("UnlockItem");
        item.MoneyText = Add<Text>("Price");
        item.watchbutton = Add<RewardWatchAdButton>("WatchButton");
        item.realmoneybutton = Add<RealMoneyBuyButton>("RealMoneyButton");
        item.realmoneybutton.priceText = Add<Text>("RealPrice");
        return TurnOn(item);
    }

    public static SceneManage SceneList()
    {
        SceneManage manage = Add<SceneManage>("SceneList");
        manage.select = new Sprite[] { new Sprite() };
        // The list maker sits on the same object as SceneManage.
        manage.maker = manage.gameObject.AddComponent<LevelListMaker>();
        // Cloned tiles are parented under this Content object.
        manage.maker.content = Add<RectTransform>("Content");
        // This tile serves as the template. Instantiate copies its components and points
        // SelectImage, SelectAniamtion and revisePosition at the copy's own components, while
        // manage still refers to the shared SceneManage.
        SceneSelectMap tile = Add<SceneSelectMap>("SceneTile");
        tile.SelectImage = tile.gameObject.AddComponent<Image>();
        // Tiles start unselected; selection enables the chosen tile's image.
        tile.SelectImage.enabled = false;
        // The Animator is needed because UIAnimation.Show plays its state through
        // GetComponent<Animator>().
        tile.gameObject.AddComponent<Animator>();
        tile.SelectAniamtion = tile.gameObject.AddComponent<UIAnimation>();
        tile.revisePosition = tile.gameObject.AddComponent<RevisePosition>();
        tile.manage = manage;
        manage.maker.tilePrefab = tile.gameObject;
        return TurnOn(manage);
    }

    public static WatchAdButtonWithTwoStates WatchAdButton()
    {
        InfoWindowsCtrl info = Add<InfoWindowsCtrl>("InfoWindow");
        // Hidden until InfoWindowsCtrl.AddInfo turns it on with a message.
        info.window = Add("Window", false);
        info.infoText = Add<Text>("InfoText");
        WatchAdButtonWithTwoStates button = Add<WatchAdButtonWithTwoStates>("WatchAdButton");
        button.availableObject = Add("Available");
        button.noAvailableObject = Add("NoAvailable");
        // With no ad ready, a click raises onNoAvailable, which this routes to the button's own
        // dialog.
        button.onNoAvailable.AddListener(button.ShowNoAdAvailableDialog);
        // The reward adds 50 coins to the shared user data.
        button.OnReward.AddListener(() => Main.Sington().GetUserData().money += 50);
        return TurnOn(button);
    }
}
