// GameScene, the UI: top bar, fever gauge, tap coins, the bottom menu with its five pops
// (0 training, 1 reinforce, 2 invest, 3 building, 4 supply/cash store), the building panels, and the
// managers of those panels (on objects of their own that stay active, as they register at start).
using UnityEngine;

namespace Example
{
    public static partial class Scenes
    {
        /// <summary>
        /// Root "UI" object, set in Ui and used as the parent by the other UI builders, Guests and
        /// Popups; Ui must run before both of them.
        /// </summary>
        static GameObject ui;
        /// <summary>
        /// Kept so that InvestSlots and Popups can link the invest pop and the sell popup to the
        /// same manager made in Ui.
        /// </summary>
        static InvestManager investManager;
        /// <summary>
        /// Shared the same way: ReinforceSlots hands it the slot grid, and Popups hands it the
        /// upgrade popup.
        /// </summary>
        static ReinforceManager reinforceManager;

        static void Ui()
        {
            ui = Obj("UI");
            // The UI camera sits under the UI root; TapCoins later reads its Camera component, so
            // it must exist before TapCoins runs.
            uiCamera = Obj("Camera", ui);
            Add<Camera>(uiCamera);
            Add<UICamera>(uiCamera);
            // Managers that register with GameManager at start, so they sit on objects that stay active.
            // InvestManager comes before the invest pop: its Awake shows the pop, whose own Awake then hides it.
            investManager = Add<InvestManager>(Obj("InvestManager"));
            reinforceManager = Add<ReinforceManager>(Obj("ReinforceManager"));
            // The order matters. TopBar, Fever and Guests must run in that sequence, since Guests
            // needs the fever gauge built first. TapCoins needs mainCamera from World as well as
            // uiCamera. BottomMenu uses both managers and investObjs, and Buildings uses palaces.
            TopBar();
            Fever();
            Guests();
            TapCoins();
            BottomMenu();
            Buildings();
        }

        static void TopBar()
        {
            TopUi top = Add<TopUi>(Obj("TopUi", ui));
            // A hidden popup under the UI root, not under TopUi, so it can be shown over the rest
            // of the UI.
            GameObject salary = top.GiveSalaryEff = Popup("GiveSalaryEff", ui);
            Tw<TweenScale>(salary);
            top.LabelText1 = Label("LabelText1", salary); top.LabelText2 = Label("LabelText2", salary);
            top.LabelbuildingText1 = Label("LabelbuildingText1", salary); top.LabelbuildingText2 = Label("LabelbuildingText2", salary);
            // Runs after the four salary labels are set, so Widgets skips those fields and only
            // fills TopUi's still empty label and sprite fields with children of TopUi itself.
            Widgets(top);

            ResourceView money = Ui<ResourceView>("Money", top.gameObject);
            // These tweens depend on Ui having already filled the widget fields; a field still
            // null here would make Tw throw.
            Tw<TweenScale>(money.SpriteMoneyIcon); Tw<TweenColor>(money.SpriteMoneyIcon);
            Tw<TweenScale>(money.MoneyLabel);
            Exp exp = Ui<Exp>("Exp", top.gameObject);
            Tw<TweenColor>(exp.expBarSprite);
            GameObject levelUp = exp.LevelUpPop = Popup("LevelUpPop", ui);
            Add<AudioSource>(levelUp);
            LevelUpPop pop = Add<LevelUpPop>(levelUp);
            pop.LevelUpPopObj = Obj("Pop", levelUp);
            Tw<TweenScale>(pop.LevelUpPopObj);
            // Passing the inner "Pop" as parent puts the filled widgets under the object that
            // scales in, not beside it.
            Widgets(pop, pop.LevelUpPopObj);
            Ui<TopUi_Link>("Link", top.gameObject);
        }

        static void Fever()
        {
            GameObject go = Obj("Piver", ui);
            TouchMoneyPiverLightEff light = Add<TouchMoneyPiverLightEff>(go);
            // Four opaque colours: red, green, blue and yellow.
            light.colorList.AddRange(new[] { new Color32(255, 80, 80, 255), new Color32(80, 255, 80, 255), new Color32(80, 80, 255, 255), new Color32(255, 220, 0, 255) });
            TouchMoneyPiver piver = Add<TouchMoneyPiver>(go);
            piver.PiverBonus = Obj("PiverBonus", go, null, false);
            piver.LabelBouusText = Label("LabelBouusText", piver.PiverBonus);
            piver.LabelBouusExplanation = Label("LabelBouusExplanation", piver.PiverBonus);
            piver.ParticleEff = Obj("ParticleEff", go, null, false);
            // Widgets must come before the tween on SpriteGauge, which is only filled here; the
            // two bonus labels set above are skipped.
            Widgets(piver);
            Tw<TweenColor>(piver.SpriteGauge);

            // Created hidden, and Ui fills its widget fields, so the loop below can tween each of
            // them.
            TouchMoneyPiverEff banner = Ui<TouchMoneyPiverEff>("PiverTimeEff", go, null, false);
            piver.PiverTimeEff = banner.gameObject;
            Add<AudioSource>(banner.gameObject);
            Tw<TweenScale>(banner.gameObject);
            Tw<TweenColor>(banner.LabelText); Tw<TweenColor>(banner.SpriteBack);
            foreach (UIWidget w in new UIWidget[] { banner.SpriteFace, banner.LabelDanceName, banner.LabelSerif }) { Tw<TweenScale>(w); Tw<TweenColor>(w); }

            // Fever coins fly from watching guests to the money counter; their children-only pool.
            piver.PiverPriceEff = Obj("PiverPriceEff", go);
            // A fixed pool of 20 coins, each hidden until used. When a coin's position tween ends,
            // it calls its own GiveDancePrice.
            for (int i = 0; i < 20; i++)
            {
                GameObject coin = Coin("Cash" + i, piver.PiverPriceEff, null, out TweenPosition tp);
                EventDelegate.Add(tp.onFinished, Add<TouchMoneyPiverCashAction>(coin).GiveDancePrice);
            }
        }

        static void TapCoins()
        {
            TouchMoneyAction tap = Add<TouchMoneyAction>(Obj("TouchMoney", ui));
            tap.worldCamera = mainCamera.GetComponent<Camera>();
            tap.nguiCamera = uiCamera.GetComponent<Camera>();
            tap.Panel_GetMoney_CoinEff = Obj("Panel_GetMoney_CoinEff", tap.gameObject);
            tap.LabelEffs = Obj("LabelEffs", tap.gameObject);
            for (int i = 0; i < 20; i++)
            {
                GameObject go = Coin("Coin" + i, tap.Panel_GetMoney_CoinEff, "CoinEff", out TweenPosition tp);
                TouchMoneyCoinEff coin = Add<TouchMoneyCoinEff>(go);
                // Coin already added the colour and scale tweens, so they are fetched back here
                // rather than added a second time.
                coin.TP = tp; coin.TC = go.GetComponent<TweenColor>(); coin.TS = go.GetComponent<TweenScale>();
                EventDelegate.Add(tp.onFinished, coin.DisableObj);

                TouchMoneyCoinLabelEffOff label = Add<TouchMoneyCoinLabelEffOff>("LabelEff" + i, tap.LabelEffs, "Ui", false);
                label.LabelText = Add<UILabel>(label.gameObject);
                // The floating amount label uses one-second tweens, longer than the coin's 0.5 s.
                // It rises 60 units from its start.
                label.TC = Tw<TweenColor>(label.gameObject, 1f);
                label.TP = Tw<TweenPosition>(label.gameObject, 1f);
                label.TP.to = V(0, 60, 0);
            }
        }

        static void BottomMenu()
        {
            GameObject bottom = Obj("BottomUi", ui);
            BottomUiMenu menu = Add<BottomUiMenu>(bottom);
            // Each bottom button carries its buy marker (a label), so the markers follow the buttons' order.
            menu.GridMainBtn = Add<BottomUiBuyChk>(bottom).BuyGridMainBtn = Obj("GridMainBtn", bottom);
            for (int i = 0; i < 5; i++)
            {
                GameObject go = Obj("Btn" + i, menu.GridMainBtn, "Ui");
                Tw<TweenScale>(go);
                Label("Label", go);
                BottomUiBtn btn = Add<BottomUiBtn>(go);
                btn.SubBtn = Obj("SubBtn", go, null, false);
                btn.SubBtnLabelName = Label("LabelName", btn.SubBtn);
                btn.TP = Tw<TweenPosition>(btn.SubBtn);
                btn.TC = Tw<TweenColor>(btn.SubBtn);
                // Each button's buy marker is a hidden label tagged "BuyChk", created after
                // BottomUiBtn on the same button.
                Add<UILabel>("BuyChk", go, "BuyChk", false);
            }
            menu.Panel_MainPop = Obj("Panel_MainPop", ui);
            GameObject[] pops = new GameObject[5];
            for (int i = 0; i < 5; i++)
            {
                // Only pop 2, the invest pop, starts active, so its Awake runs as the scene loads
                // and hides it after InvestManager's Awake has shown it. The other four start
                // hidden.
                pops[i] = Obj("MainPop" + i, menu.Panel_MainPop, "Pop", i == 2);
                Add<CloseObj>(pops[i]);
                // Every pop gets a child named "Pop", which Content and SupplyPop later find by
                // that name. Pop 3 gets only this shell; the building panels come from Buildings.
                Tw<TweenScale>(Obj("Pop", pops[i]));
            }
            TrainingPop(pops[0]);
            ReinforceSlots(pops[1]);
            InvestSlots(pops[2]);
            SupplyPop(pops[4]);
        }

        /// <summary>A shop row's button; the row's icon and name tween when it is bought.</summary>
        static GameObject RowButton(Component row, UISprite icon, UILabel name)
        {
            Tw<TweenColor>(icon);
            Tw<TweenScale>(name);
            GameObject button = Obj("Button", row.gameObject);
            Tw<TweenScale>(button);
            return button;
        }

        /// <summary>The pop's content ("Pop", scaled in when it opens), with the pop's title and explanation.</summary>
        static GameObject Content(GameObject pop, out UILabel title, out UILabel explanation, out GameObject grid)
        {
            // Transform.Find returns null if BottomMenu has not made the "Pop" child, and
            // .gameObject would then throw, so this must run after BottomMenu.
            GameObject content = pop.transform.Find("Pop").gameObject;
            title = Label("LabelTitle", content);
            explanation = Label("LabelExplantion", content);
            grid = Obj("Grid", content);
            return content;
        }

        static void TrainingPop(GameObject pop)
        {
            TraningPop training = Add<TraningPop>(pop);
            Content(pop, out training.LabelTitle, out training.LabelExplantion, out training.Grid);
            // The tap-money upgrade row comes first in the grid, before the 20 dancer rows.
            BottomUiTouchMoneySlot touch = Ui<BottomUiTouchMoneySlot>("TouchMoneySlot", training.Grid, "ClickMoneySlot");
            touch.Button = RowButton(touch, touch.SpriteIcon, touch.LabelLevel_Name);
            for (int i = 0; i < Dancers; i++)
            {
                TraningBtnSlot slot = Ui<TraningBtnSlot>("Dancer" + (i + 1), training.Grid, "Slot");
                slot.Button = RowButton(slot, slot.SpriteIcon, slot.LabelLevel_Name);
                // Dancer 1 is never locked; the others stay locked until the previous one's tier reaches 20.
                slot.LockObj = Obj("LockObj", slot.gameObject, null, i > 0);
                Label("LabelText", slot.LockObj);
                slot.UnlockBtn = Obj("UnlockBtn", slot.gameObject, null, false);
                Label("LabelText", slot.UnlockBtn);
                Label("LabelPrice", Obj("Button", slot.UnlockBtn));
            }
        }

        static void ReinforceSlots(GameObject pop)
        {
            ReinforcePop reinforce = Add<ReinforcePop>(pop);
            Content(pop, out reinforce.LabelTitle, out reinforce.LabelExplantion, out reinforce.Grid);
            // The manager gets the grid that holds the seven reinforce rows.
            reinforceManager.ReinforceObjs = reinforce.Grid;
            for (int i = 0; i < 7; i++)
            {
                ReinforceBtnSlot slot = Ui<ReinforceBtnSlot>("Reinforce" + i, reinforce.Grid, "Slot");
                slot.Button = RowButton(slot, slot.SpriteIcon, slot.LabelLevel_Name);
            }
        }

        static void InvestSlots(GameObject pop)
        {
            InvestPop invest = Add<InvestPop>(pop);
            Content(pop, out invest.LabelTitle, out invest.LabelExplantion, out invest.Grid);
            for (int i = 0; i < Invests; i++)
            {
                // Plain Add rather than Ui, so the waiting circle fields can be set first. The
                // later Widgets call then fills only the slot's remaining empty fields.
                InvestBtnSlot slot = Add<InvestBtnSlot>("Invest" + i, invest.Grid, "Slot");
                slot.WaitingCicle = Obj("WaitingCicle", slot.gameObject, null, false);
                slot.WaitingCicleSprite = Sprite("WaitingCicleSprite", slot.WaitingCicle);
                slot.WaitingCicleLabelValue = Label("WaitingCicleLabelValue", slot.WaitingCicle);
                Widgets(slot);
            }
            // investObjs comes from World; this relies on World running before Ui.
            investManager.InvestObjs = investObjs;
            investManager.Main_InvestPop = pop;
        }

        static void SupplyPop(GameObject pop)
        {
            AdsManager ads = Add<AdsManager>(Obj("AdsManager"));
            GameObject content = pop.transform.Find("Pop").gameObject;
            ads.Main_SupplyPop_SpriteBack = Sprite("SpriteBack", content);
            ads.ButtonCashStoreNameLabel = Label("Label", Obj("ButtonCashStore", content));
            ads.ButtonBackLabel = Label("Label", Obj("ButtonBack", content));

            ads.BasicStore = Obj("BasicStore", content);
            ads.BasicStoreTitle = Label("Title", ads.BasicStore);
            ads.BasicStore_Grid = Obj("Grid", ads.BasicStore);
            // Ruby cost for each basic store slot by index; for example, Supply4 needs 20 and
            // Supply0 needs 0.
            int[] needRuby = { 0, 10, 5, 5, 20 };
            for (int i = 0; i < 5; i++) Ui<AdsBasicBtnSlot>("Supply" + i, ads.BasicStore_Grid, "Slot").needRuby = needRuby[i];

            ads.CashStore = Obj("CashStore", content, null, false);
            ads.CashStoreTitle = Label("Title", ads.CashStore);
            // CashManager sits on a root object of its own, while its grid lies under the
            // CashStore, which starts hidden; the chained assignment shares that grid object with
            // the slot loop.
            GameObject cashGrid = Add<CashManager>(Obj("CashManager")).CashStore_Grid = Obj("Grid", ads.CashStore);
            for (int i = 0; i < 6; i++)
            {
                AdsCashBtnSlot slot = Ui<AdsCashBtnSlot>("Cash" + i, cashGrid, "Slot");
                slot.Button = Obj("Button", slot.gameObject);
                Add<BoxCollider>(slot.Button);
            }

            ads.PanelSupplyPop = Popup("PanelSupplyPop", ui);
            ads.SupplyPop = Obj("SupplyPop", ads.PanelSupplyPop);
            Tw<TweenScale>(ads.SupplyPop);
            ads.PanelSupplyPop_SpriteIcon = Sprite("SpriteIcon", ads.SupplyPop);
            ads.PanelSupplyPop_LabelTitle = Label("LabelTitle", ads.SupplyPop);
            ads.PanelSupplyPop_LabelExplanation = Label("LabelExplanation", ads.SupplyPop);
            // The field called ButtonOK receives a UILabel named ButtonOK, not a separate button
            // object.
            ads.PanelSupplyPop_ButtonOK = Label("ButtonOK", ads.SupplyPop);
            ads.PanelInAppCompletePop = Widgets(Add<InAppCompletePop>(Popup("PanelInAppCompletePop", ui))).gameObject;
            // Called last, after every field set by hand above, so Widgets puts only the fields
            // left empty under the supply pop's content.
            Widgets(ads, content);

            InAppManager inApp = Add<InAppManager>(Obj("InAppManager"));
            inApp.AdPop = Popup("AdPop", ui);
            inApp.PanelInAppPop_Label = Label("Label", inApp.AdPop);
        }

        static void Buildings()
        {
            BuildingManager manager = Add<BuildingManager>(Obj("BuildingManager"));
            manager.Buildings = palaces;
            // The building list: one button per building (hidden until the building view opens).
            manager.PanelBuilding = Obj("PanelBuilding", ui, null, false);
            manager.LabelPer = Label("LabelPer", manager.PanelBuilding);
            manager.BuildInfoExplanationLabel = Label("LabelExplanation", manager.PanelBuilding);
            // One list button for each building: 15, matching the length of Floors.
            for (int i = 0; i < Floors.Length; i++) Ui<BuildUpgradeBtnSlot>("BuildSlot" + (i + 1), manager.PanelBuilding, "Slot");
            // A building's floor buttons under a parent whose name ends in the building's number from 1.
            manager.PanelBuildingUpgrade = Obj("PanelBuildingUpgrade", ui);
            for (int b = 0; b < Floors.Length; b++)
            {
                // The parents are named Building1 through Building15, so each name ends in its
                // building's number counted from 1. All start hidden.
                GameObject building = Obj("Building" + (b + 1), manager.PanelBuildingUpgrade, null, false);
                for (int f = 0; f < Floors[b]; f++)
                {
                    // Floor buttons F1 up to that building's floor count, such as F1 to F13 for
                    // the last building, 113 in all. Each starts hidden.
                    BuildFNumberBtnSlot floor = Add<BuildFNumberBtnSlot>("F" + (f + 1), building, "Slot", false);
                    floor.BuyVerObj = Obj("BuyVer", floor.gameObject);
                    floor.PriceVerObj = Obj("PriceVer", floor.gameObject);
                    Widgets(floor);
                }
            }
            manager.BuildInfoUi = Obj("BuildInfoUi", ui, null, false);
            // These three labels are children of BuildInfoUi, but no field is set to them here.
            foreach (string name in new[] { "LabelName", "LabelPriceText", "LabelPriceValue" }) Label(name, manager.BuildInfoUi);
            manager.PanelBuildingBuyViewPop = Popup("PanelBuildingBuyViewPop", ui);
            GameObject view = Obj("BuildingBuyViewPop", manager.PanelBuildingBuyViewPop);
            Tw<TweenScale>(view);
            // The completion popup script sits on the hidden panel, while its empty label and
            // sprite fields go under the inner view that scales in.
            Widgets(Add<BuildingBuyCompletePop>(manager.PanelBuildingBuyViewPop), view);
        }
    }
}
