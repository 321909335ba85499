// GameScene, the popups and dialogues: reinforce upgrade and its results, the stock sale, talk bubbles,
// the tutorial, the new dancer's dialogue, the review prompt, the anti-cheat panel and the saved panel.
using UnityEngine;

namespace Example
{
    public static partial class Scenes
    {
        static void Popups()
        {
            ReinforceUpgradePop upgrade = Widgets(Add<ReinforceUpgradePop>(Popup("ReinforceUpgradePop", ui)));
            reinforceManager.ReinforceUpgradePopObj = upgrade.gameObject;
            // The result popups sit beside the upgrade popup, which closes itself at the last level.
            upgrade.SuccessPop = Popup("SuccessPop", ui);
            Tw<TweenScale>(Ui<ReinforceUpgradeSuccessPop>("ReinforceUpgrade_SuccessPop", upgrade.SuccessPop));
            upgrade.FailPop = Popup("FailPop", ui);
            Tw<TweenScale>(Ui<ReinforceUpgradeFailPop>("ReinforceUpgrade_FailPop", upgrade.FailPop));

            InvestSellPop sell = Add<InvestSellPop>(Popup("InvestSellPop", ui));
            sell.InvestSellPopObj = Obj("Pop", sell.gameObject);
            Tw<TweenScale>(sell.InvestSellPopObj);
            Widgets(sell, sell.InvestSellPopObj);
            investManager.InvestSellPopObj = sell.gameObject;

            TalkBox talk = Add<TalkBox>(Obj("TalkBox", ui));
            talk.TalkBoxObj = Obj("TalkBoxObj", talk.gameObject, null, false);
            Add<TalkBoxObj>(talk.TalkBoxObj);
            Tw<TweenScale>(talk.TalkBoxObj);
            talk.LabelText = Label("LabelText", talk.TalkBoxObj);

            // The dialogues advance by their manager's EnableTalkBox (the click on the dialogue).
            TutorialManager tutorial = Add<TutorialManager>(Obj("Tutorial", ui));
            tutorial.TutorialPop = Obj("TutorialPop", tutorial.gameObject, null, false);
            tutorial._2DSpriteBack = Obj("SpriteBack", tutorial.TutorialPop, null, false);
            Add<UISprite>(tutorial._2DSpriteBack);
            Widgets(tutorial, tutorial.TutorialPop);

            DancerBuyPopManager dancerPop = Add<DancerBuyPopManager>(Obj("DancerBuyPop", ui));
            dancerPop.PanelFirstDancerBuyPop = Obj("PanelFirstDancerBuyPop", dancerPop.gameObject, null, false);
            Widgets(dancerPop, dancerPop.PanelFirstDancerBuyPop);

            GameReviewPlease review = Add<GameReviewPlease>(Obj("GameReview", ui));
            review.PanelReviewPlease = Obj("PanelReviewPlease", review.gameObject, null, false);
            Widgets(review, review.PanelReviewPlease);

            AntiCheatChk antiCheat = Add<AntiCheatChk>(Obj("AntiCheat", ui));
            antiCheat.PanelAntiCheat = Obj("PanelAntiCheat", antiCheat.gameObject, null, false);
            Widgets(antiCheat, antiCheat.PanelAntiCheat);

            // Shown as the scene opens; it hides itself a second later.
            Add<PanelGameSaveDisable>(Obj("PanelGameSave", ui));
        }
    }
}
