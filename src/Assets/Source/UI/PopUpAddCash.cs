/*
 * Works out how much cash and how many diamonds the user lacks for a given price pair and writes a
 * localized message showing those shortfalls in enlarged red text to popUpMessageText.
 */
using UnityEngine;
using UnityEngine.UI;
using Assets.Source.DataControl.Profile;
using Assets.Source.UI.Base;
using I2.Loc;

namespace Assets.Source.UI
{
    public class PopUpAddCash : BasePanel
    {
        private int moneyToAdd = 0;
        private int diaToAdd = 0;
        private int itemPrice = 0;
        private string message = string.Empty;
        private int moneyPresent = 0;
        private int itemPriceDia = 0;
        private int diaPresent = 0;

        public Button confirmButton;
        public Text popUpMessageText;

        public void setPanelData(int cashprice, int diaprice)
        {
            moneyPresent = ProfileDataContainer.instance.getUserCash();
            diaPresent = ProfileDataContainer.instance.getUserDiamonds();

            itemPrice = cashprice;
            itemPriceDia = diaprice;

            // Shortfall is price minus balance: a 500 cash price with 320 held gives 180, while
            // zero or less means enough is held.
            moneyToAdd = itemPrice - moneyPresent;
            diaToAdd = itemPriceDia- diaPresent;

            string messageFormat = string.Empty;
            // Both short picks NEED_MORE_BOTH, otherwise the one that is short; if neither is,
            // messageFormat stays empty and the shown text is empty.
            if(moneyToAdd > 0 && diaToAdd > 0)
            {
                messageFormat = I2.Loc.ScriptLocalization.Get("IAP/NEED_MORE_BOTH");
            }
            else if(moneyToAdd > 0)
            {
                messageFormat = I2.Loc.ScriptLocalization.Get("IAP/NEED_MORE_CASH");
            }
            else if(diaToAdd > 0)
            {
                messageFormat = I2.Loc.ScriptLocalization.Get("IAP/NEED_MORE_DIA");
            }

            // Placeholders are wrapped in size and color rich-text tags before formatting; {0}
            // then receives moneyToAdd and {1} diaToAdd.
            messageFormat = messageFormat.Replace("{0}", "<size=25><color=red>{0}</color></size>");
            messageFormat = messageFormat.Replace("{1}", "<size=25><color=red>{1}</color></size>");

            message = string.Format(messageFormat, moneyToAdd, diaToAdd);
            popUpMessageText.text = message;
        }
    }
}
