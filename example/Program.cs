/*
 * Top-level statements that drive a demo. Each block builds one screen through Screens, calls its
 * handlers the way clicks and engine messages would, advances the frame loop with Frames, and
 * prints what changed. All blocks read and write the one UserData held by the Main singleton, so
 * the balance printed at the end includes the daily bonus. SDKManager's rewardAdReady flag is
 * process-wide, so the unlock block sets it only around its ad click.
 */
using System;
using DarkTonic.MasterAudio;
using UnityEngine;

// Runs each screen's job once, with frames of 0.1 s, and prints one line a result.
void Frames(int count) { for (int a = 0; a < count; ++a) Engine.Step(0.1f); }
// Main.Sington always returns the same instance, so this is the object the scripts update.
UserData user = Main.Sington().GetUserData();

DayItem tile = Screens.DayTile(300);
tile.ShowAnimate();
tile.PlayGetCoins();
Console.WriteLine($"daily bonus: balance {user.money} on the click");
// Ten frames of 0.1 s make the full second after which the tests expect the 300 coins in the
// balance.
Frames(10);
Console.WriteLine($"daily bonus: balance {user.money} 1 s later; watch-ad button shows: {tile.dailyManage.watchAdButton.activeSelf}");

EasySetting setting = Screens.Settings();
setting.OnSound();
Console.WriteLine($"settings: sound off, MixerVolume {PersistentAudioSettings.MixerVolume}, off icon shows: {setting.soundOff.activeSelf}");
Console.WriteLine($"settings: a panel woken later reads sound {Screens.Settings().sound}");
setting.OnSound();
Console.WriteLine($"settings: sound on again, MixerVolume {PersistentAudioSettings.MixerVolume}");

EatItem star = Screens.Star();
// SendMessage calls the method by name on every component of the star, as the engine does when the
// star comes into view.
star.gameObject.SendMessage("OnBecameVisible");
Frames(5);
Console.WriteLine($"collectible: turned {star.transform.eulerAngles.y:0} degrees in 0.5 s");
// This is the collider on the object that Screens.Star tags "Player"; a collider on any other tag
// leaves the star in place.
star.gameObject.SendMessage("OnTriggerEnter", CarParkGameRule.single.player.GetComponent<Collider>());
// !star goes through Object's bool conversion, which turns false once the object is destroyed,
// while fields such as effectItem stay readable.
Console.WriteLine($"collectible: star gone: {!star}, effect shows: {star.effectItem.activeSelf}");

NewUnlockItem item = Screens.UnlockItem();
item.SetMoneyButton("500", () => Console.WriteLine("unlock: coin unlock ran"), () => Console.WriteLine("unlock: ad unlock ran"));
item.BuyItem();
// The ad is ready only for this one click, so the watch-ad block below starts with no ad.
SDKManager.Instance().rewardAdReady = true;
item.watchbutton.OnClickWatchVideo();
SDKManager.Instance().rewardAdReady = false;
bool paid = false;
// purchasePaid is never set here, so BuyProduct reports the purchase as unpaid and paid stays
// false.
item.SetRealMoneyButton("500", "unlock_item", "$0.99", item.buyAction, () => paid = true);
item.realmoneybutton.OnClickBuy();
Console.WriteLine($"unlock: real-money price {item.realmoneybutton.priceText.text}, paid: {paid}");

SceneManage list = Screens.SceneList();
// This is set before StartScene so that the list starts from a saved scene.
user.nowScene = "Scene2";
list.StartScene();
// Half a second covers the frame after which the tests expect the Scene2 tile selected, and the
// 0.3 s tile moves.
Frames(5);
Console.WriteLine($"scene select: saved {user.nowScene}, selected {list.lastMap.nowScene.Key}");
list.nowScenes[0].StartSelect();
Frames(5);
// As in the tests, the tiles end at (0, 0), (300, 0) and (500, 0), and only the first one is
// selected.
foreach (SceneSelectMap map in list.nowScenes)
{
    Console.WriteLine($"scene select: {map.nowScene.Key} at {map.GetComponent<RectTransform>().anchoredPosition}, selected: {map.SelectImage.enabled}");
}

WatchAdButtonWithTwoStates button = Screens.WatchAdButton();
button.OnClickWatchVideo();
// Line breaks are removed so the window text prints on one line.
Console.WriteLine($"watch ad: no ad, window says: {InfoWindowsCtrl._instance.infoText.text.Replace("\n", "")}");
SDKManager.Instance().rewardAdReady = true;
// One frame runs Update on the active behaviours, after which the tests expect the available state
// to show.
Frames(1);
Console.WriteLine($"watch ad: ad ready, available shows: {button.availableObject.activeSelf}, unavailable: {button.noAvailableObject.activeSelf}");
button.OnClickWatchVideo();
// The reward listener wired in Screens.WatchAdButton adds 50 coins.
Console.WriteLine($"watch ad: balance {user.money} after the reward");
