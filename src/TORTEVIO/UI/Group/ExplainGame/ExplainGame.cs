using TORTEVIO.VVAttribute.T;

namespace TORTEVIO.UI.Group.ExplainGame
{
    /// <summary>
    /// Store and free-star window: an ad button for a heart, five star packs, and on the first four
    /// packs a banner for their one-time first-purchase bonus.
    /// </summary>
    public sealed class ExplainGame : ExplainGame_AutoGen
    {
        protected override void VVUI_AfterAllControlInit()
        {

        }

        protected override void VVUI_OnDisplay( TORTEVIO.UI.K.OnDisplay onDisplay )
        {
            if (onDisplay == TORTEVIO.UI.K.OnDisplay.PreVisible)
            {
                // The bonus banners follow the player's event counts, which change after a purchase.
                SetEventBanner();
            }
        }

        protected override void VVUI_OnControl( GroupKeys kind, TORTEVIO.UI.K.OnControl onControl )
        {
            if (onControl == TORTEVIO.UI.K.OnControl.ClickButton)
            {
                // BuyButton1 to 4 carry the packs that have a first-purchase event (Event1 to 4);
                // BuyButton5 carries the pack without one. The manager swaps in the bonus variant.
                switch (kind)
                {
                    case GroupKeys.CloseButton: CallToMgr.CloseButtonClick(0); break;
                    case GroupKeys.ViewAdsButton: CallToMgr.ViewAdsButton(0); break;
                    case GroupKeys.BuyButton1: CallToMgr.BuyButton((int)TORTEVIO.Storage.StoreItemType.샛별_60); break;
                    case GroupKeys.BuyButton2: CallToMgr.BuyButton((int)TORTEVIO.Storage.StoreItemType.샛별_100); break;
                    case GroupKeys.BuyButton3: CallToMgr.BuyButton((int)TORTEVIO.Storage.StoreItemType.샛별_200); break;
                    case GroupKeys.BuyButton4: CallToMgr.BuyButton((int)TORTEVIO.Storage.StoreItemType.샛별_400); break;
                    case GroupKeys.BuyButton5: CallToMgr.BuyButton((int)TORTEVIO.Storage.StoreItemType.샛별_20); break;
                }
            }
        }

        protected override void VVUI_OnUpdate()
        {

        }

        /// <summary>
        /// Shows each first-purchase banner only while its one-time event has not been used.
        /// </summary>
        [UIGroupExternCallAutoGen]
        public void SetEventBanner()
        {
            var playerData = UserData.Instance.PlayerDataValue;
            ShowEventBanner(Event1, EventText1, Melvania.Ask.Event.GetEventCount(playerData, Melvania.Ask.Event.EventType.샛별60개_1회한정));
            ShowEventBanner(Event2, EventText2, Melvania.Ask.Event.GetEventCount(playerData, Melvania.Ask.Event.EventType.샛별100개_1회한정));
            ShowEventBanner(Event3, EventText3, Melvania.Ask.Event.GetEventCount(playerData, Melvania.Ask.Event.EventType.샛별200개_1회한정));
            ShowEventBanner(Event4, EventText4, Melvania.Ask.Event.GetEventCount(playerData, Melvania.Ask.Event.EventType.샛별400개_1회한정));
        }

        void ShowEventBanner( TORTEVIO.UI.Controls.ImageControl_AutoGen banner, TORTEVIO.UI.Controls.TextControl_AutoGen text, int eventCount )
        {
            var show = eventCount < 1;
            banner.gameObject.SetActive(show);
            text.gameObject.SetActive(show);
        }
    }
}
