/*
 * Drives one slot of a daily-bonus panel that shows a day's coin reward and switches between
 * unclaimed, claimed and today looks. Awake adds its own AudioSource and fills the reward label.
 * PlayGetCoins is the claim path: it tells dailyManage, plays a reward animation on a copy of the
 * label, credits the coins once that animation's time has passed, plays the sound, shows the
 * claimed look and asks dailyManage to refresh. ShowAnimate sets the today flag that GetALLHas
 * reads, so it has to run first for the today marker to appear.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class DayItem : SDKComponent
{
    public Text    day;
    public Image   dayImage;
    public Image   image;
    public Image   toDay;
    public Text    money;
    public Image   moneyTextbg;
    public Image   hasImage;
    public string  moneyHeadStr = "+ " ;

    public int  coins;
    public bool hideMoney;
    public Animator showAnimator;
    public Color todayColor = Color.white ;
    public Color todayMoneyColor = Color.white ;
    

    public AudioClip sound;
    AudioSource      getCoinsAudio;

    public Sprite    notGetBgSprite;
    public Sprite    hasGetBgSprite;

    public DailyBonusCtrl dailyManage;

    bool isToDay = false;

    GameObject copyMoneyText = null ;

    void Awake()
    {
        // The AudioSource is added at runtime and takes its clip from sound, so sound must be
        // assigned before Awake runs.
        getCoinsAudio = gameObject.AddComponent<AudioSource>();
        getCoinsAudio.clip = sound;
        getCoinsAudio.loop = false;
        getCoinsAudio.playOnAwake = false;
        showAnimator      = GetComponent<Animator> ();

        // With moneyHeadStr "+ " and coins 50 the label reads "+ 50"; hideMoney then swaps this
        // for a placeholder.
        money.text       = moneyHeadStr + coins;
        if(hideMoney)
        {
            money.text = "+ ???";
        }
        
    }

    public void NotHas()
    {
        image.sprite = notGetBgSprite;
        image.SetNativeSize ();

        hasImage.enabled = false;
    }

    public void NotADHas()
    {
        
        dayImage.enabled = false;
        image.sprite = hasGetBgSprite;
        image.SetNativeSize ();

        hasImage.enabled = false;
    }

    public void GetALLHas()
    {
        // isToDay is only set by ShowAnimate, so without that earlier call this branch always
        // shows the day image.
        if(isToDay)
        {
            toDay.enabled = true;
            dayImage.enabled = false;
        }
        else
        {
            dayImage.enabled = true;
        }

        image.sprite = notGetBgSprite;
        image.SetNativeSize ();

        hasImage.enabled = true;
        // The copy exists only after PlayGetCoins, so it is hidden here along with clearing the
        // label.
        if(copyMoneyText)
        {
            copyMoneyText.SetActive(false);
        }
        money.text = string.Empty ;


    }

    public void ShowAnimate()
    {
        toDay.enabled = true;
        dayImage.enabled = false;
        isToDay = true;
        Debug.Log("显示今天" + gameObject.name + "状态:" + toDay.enabled);
        toDay.enabled = true;

    }

    public void PlayGetCoins()
    {
        dailyManage.CanWatchAD();
        day.color = todayColor;
        money.text = moneyHeadStr + coins;
        // The label is copied so the animation plays on the copy while the original stays put; the
        // parent and anchored position are copied so it starts right over the original.
        copyMoneyText = GameObject.Instantiate(money.gameObject);
        copyMoneyText.transform.parent = money.transform.parent;
        copyMoneyText.GetComponent<RectTransform>().anchoredPosition = money.GetComponent<RectTransform>().anchoredPosition;
        copyMoneyText.transform.localScale = Vector3.one;
        hasImage.enabled = true;
        copyMoneyText.GetComponent<GetRewardAnim>().PlayAnim();
        // The user's money grows only after animTime has passed, so the balance changes as the
        // animation ends.
        DOVirtual.DelayedCall(copyMoneyText.GetComponent<GetRewardAnim>().animTime, () =>
        {
            Main.Sington().GetUserData().money += coins;
        });

        PlaySound();
        NotADHas();
        dailyManage.FreashInfo();
    }

    [ContextMenu("SetToHasGet")]
    public void SetToHasGet()
    {
        GetALLHas();
    }

    [ContextMenu("SetToNoGet")]
    public void SetToNoGet()
    {
        NotHas();
    }

   

    public void PlaySound()
    {
        getCoinsAudio.Play();
    }
}
