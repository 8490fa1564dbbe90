/*
 * Checks each screen through the same Screens builders the demo uses, moving time by calling
 * Engine.Step directly. The user data, the SDKManager flags, the notification center and the
 * singletons outlive a test. So tests compare against a value read first, set the state they rely
 * on, or reset the SDK flags they raise. A new Screens call republishes the singletons, so a flag
 * set on an older one does not carry over.
 */
using UnityEngine;
using Xunit;

// The scripts share static state (singletons, the frame loop), so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ScreenTests
{
    [Fact]
    public void CollectedCoinsReachBalanceWhenAnimationEnds()
    {
        DayItem tile = Screens.DayTile(300);
        UserData user = Main.Sington().GetUserData();
        int before = user.money;
        tile.PlayGetCoins();
        // This is half of the 1 s reward animation, so the balance must not have changed yet.
        Engine.Step(0.5f);
        Assert.Equal(before, user.money);
        // Together the two steps make 1 s: the coins are now credited and the watch-ad button
        // shows.
        Engine.Step(0.5f);
        Assert.Equal(before + 300, user.money);
        Assert.True(tile.dailyManage.watchAdButton.activeSelf);
    }

    [Fact]
    public void SoundToggleIsStoredAndReadBack()
    {
        EasySetting setting = Screens.Settings();
        setting.OnSound();
        Assert.True(setting.soundOff.activeSelf);
        // A newly built panel must read the toggled value, so the setting has to outlive the panel
        // that changed it.
        Assert.False(Screens.Settings().sound);
        setting.OnSound();
        Assert.True(Screens.Settings().sound);
    }

    [Fact]
    public void PlayerEatsItemThroughTrigger()
    {
        EatItem star = Screens.Star();
        EatObserver observer = new GameObject("Score").AddComponent<EatObserver>();
        // DefaultCenter is process-wide, so this observer stays registered after the test ends.
        NotificationCenter.DefaultCenter.AddObserver(observer, "EatItem");
        star.gameObject.SendMessage("OnTriggerEnter", CarParkGameRule.single.player.GetComponent<Collider>());
        // Assert.False(star) goes through the bool conversion, which is false once the star is
        // destroyed.
        Assert.False(star);
        Assert.True(star.effectItem.activeSelf);
        Assert.Same(star, observer.sender);
    }

    [Fact]
    public void OtherTagOrFailedGameLeavesItemUneaten()
    {
        EatItem star = Screens.Star();
        // A collider on an untagged object must not eat the star.
        star.gameObject.SendMessage("OnTriggerEnter", new GameObject("Wall").AddComponent<Collider>());
        // This sets the flag on the rule built just above, so later builders start with a fresh
        // false one.
        CarParkGameRule.single.isFail = true;
        star.gameObject.SendMessage("OnTriggerEnter", CarParkGameRule.single.player.GetComponent<Collider>());
        Assert.True(star);
        Assert.False(star.hasEat);
        Assert.False(star.effectItem.activeSelf);
    }

    [Fact]
    public void UnlockWithCoinsAdOrRealMoney()
    {
        NewUnlockItem item = Screens.UnlockItem();
        string unlocked = null;
        item.SetMoneyButton("500", () => unlocked = "coins", () => unlocked = "ad");
        item.BuyItem();
        Assert.Equal("coins", unlocked);
        // The ad is ready only around this click and is reset so later tests see no ad.
        SDKManager.Instance().rewardAdReady = true;
        item.watchbutton.OnClickWatchVideo();
        SDKManager.Instance().rewardAdReady = false;
        Assert.Equal("ad", unlocked);
        item.SetRealMoneyButton("500", "unlock_item", "$0.99", null, () => unlocked = "real money");
        // purchasePaid is still false, so the SDK reports an unpaid purchase and unlocked keeps
        // "ad".
        item.realmoneybutton.OnClickBuy();
        Assert.Equal("ad", unlocked);
        SDKManager.Instance().purchasePaid = true;
        item.realmoneybutton.OnClickBuy();
        SDKManager.Instance().purchasePaid = false;
        Assert.Equal("real money", unlocked);
    }

    [Fact]
    public void SavedSceneIsSelectedAndTilesMoveAroundTheChosenOne()
    {
        SceneManage list = Screens.SceneList();
        Main.Sington().GetUserData().nowScene = "Scene2";
        list.StartScene();
        // After one 0.1 s frame, the tile for the saved Scene2, at index 1, must be the selected
        // one.
        Engine.Step(0.1f);
        Assert.Same(list.nowScenes[1], list.lastMap);
        // 0.3 s is RevisePosition's default reviseTime, so the tile moves started so far have
        // landed.
        Engine.Step(0.3f);
        list.nowScenes[0].StartSelect();
        Engine.Step(0.3f);
        Assert.Equal("Scene1", Main.Sington().GetUserData().nowScene);
        Assert.True(list.nowScenes[0].SelectImage.enabled);
        Assert.False(list.nowScenes[1].SelectImage.enabled);
        Assert.Equal("Show", list.nowScenes[0].GetComponent<Animator>().state);
        // The row starts at 0, 200 and 400; choosing tile 0 leaves it at 0 and pushes the tiles
        // after it by its reviseDistance (100, 0), to 300 and 500.
        Assert.Equal(new[] { new Vector2(0, 0), new Vector2(300, 0), new Vector2(500, 0) },
            list.nowScenes.ConvertAll(map => map.GetComponent<RectTransform>().anchoredPosition));
    }

    [Fact]
    public void WatchAdButtonOpensInfoOrRewards()
    {
        WatchAdButtonWithTwoStates button = Screens.WatchAdButton();
        bool rewarded = false;
        button.OnReward.AddListener(() => rewarded = true);
        button.OnClickWatchVideo();
        // With no ad ready, the click must open the info window.
        Assert.True(InfoWindowsCtrl._instance.window.activeSelf);
        Assert.Contains("No Ad Available", InfoWindowsCtrl._instance.infoText.text);
        SDKManager.Instance().rewardAdReady = true;
        // One frame lets the button's Update pick up that an ad is now ready.
        Engine.Step(0.1f);
        Assert.True(button.availableObject.activeSelf);
        Assert.False(button.noAvailableObject.activeSelf);
        button.OnClickWatchVideo();
        // Reset after the click so later tests start with no ad.
        SDKManager.Instance().rewardAdReady = false;
        Assert.True(rewarded);
    }
}
