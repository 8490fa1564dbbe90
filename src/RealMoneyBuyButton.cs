/*
 * Holds a displayed price, a product key and a paid callback. SetButtonInfo must run before
 * OnClickBuy, which hands the key and the callback to SDKManager.BuyProduct.
 */
using UnityEngine;
using UnityEngine.UI;

namespace PokerPromotSystem
{
    public class RealMoneyBuyButton : MonoBehaviour
    {
        public Text priceText;
        string productKey;
        System.Action buyAction;

        public void SetButtonInfo(string realmoney, string key, System.Action realbuy)
        {
            priceText.text = realmoney;
            productKey = key;
            buyAction = realbuy;
        }

        public void OnClickBuy()
        {
            SDKManager.Instance().BuyProduct(productKey, buyAction);
        }
    }
}
