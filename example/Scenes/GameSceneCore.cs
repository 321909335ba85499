// GameScene, the world part: GameManager with its tables and network object, cameras and light, the
// services (sound, leaderboard, ads), the car and the stage (dancers, buildings, investment objects,
// guests and their walk points). The UI follows in GameSceneUi.cs and GameScenePopups.cs.
using UnityEngine;

namespace Example
{
    public static partial class Scenes
    {
        public const int Dancers = 20, GuestCount = 10, ViewerPoints = 6, Invests = 25;
        /// <summary>Floors per building, as BuildingManager.ActiveFNumberBtn groups them (113 in all).</summary>
        public static readonly int[] Floors = { 4, 4, 4, 4, 6, 5, 5, 8, 7, 7, 7, 13, 13, 13, 13 };

        // Objects the builder files hand to each other while GameScene is built.
        static GameObject mainCamera, uiCamera, lightObj, dancerRoot, palaces, investObjs;

        public static void GameScene()
        {
            // First, so its Awake loads the tables and builds the lists before any other script wakes.
            GameManager gameManager = Add<GameManager>(Obj("GameManager"));
            Add<GameSaveLoad>(gameManager.gameObject);
            GameObject data = Obj("DataManager");
            Add<TextData>(data); Add<TouchMoneyData>(data); Add<DancerData>(data); Add<DancerBuyPopData>(data);
            Add<ReinforceData>(data); Add<InvestData>(data); Add<BuildingData>(data);
            gameManager.DataManager = data;
            gameManager.NetworkObj = Obj("NetworkObj");
            Add<NetworkGameInfo_Save_Load>(gameManager.NetworkObj);

            World();
            Ui();
            Popups();
        }

        static void World()
        {
            mainCamera = Obj("Main Camera", null, "MainCamera");
            Add<Camera>(mainCamera);
            Add<CameraEff>(mainCamera);
            lightObj = Obj("Directional light");
            Add<Light>(lightObj);
            Add<CameraPos>(mainCamera).lightObj = lightObj;

            Add<FPSSetting>(Obj("FPSSetting")).frame = 30;
            GameObject bgm = Obj("AudioManager");
            Add<AudioSource>(bgm);
            Add<AudioManager>(bgm);
            Add<LeaderBoard>(Obj("GooglePlay_LeaderBoard"));
            Add<UnityAd>(Obj("UnityAds"));
            GameObject adMob = Obj("AdMob");
            Widgets(Add<AdMobReword>(adMob)).andriodAppId = "YOUR_ADMOB_REWARDED_ID";
            Add<AdMobManager>(adMob);
            Add<CouponManager>(Obj("CouponManager"));

            // The car's path must be enabled before the car, which starts on it in OnEnable.
            iTweenPath path = Add<iTweenPath>(Obj("movePath"));
            path.pathName = "movePath";
            path.nodes.AddRange(new[] { V(-30, 0, -20), V(30, 0, -20), V(30, 0, 20), V(-30, 0, 20), V(-30, 0, -20) });
            Add<CarMoveAction>(Obj("Car"));

            GameObject stage = Obj("Stage");
            // Dancers come before DancerManager, so each wakes (finding its fever effect) before being hidden.
            dancerRoot = Obj("Dancers", stage);
            for (int i = 0; i < Dancers; i++)
            {
                GameObject dancer = Obj("Dancer" + (i + 1), dancerRoot, "Dancer");
                dancer.transform.localPosition = V(-9.5f + i, 0, 10);
                Add<Animator>(dancer);
                Add<DancerAction>(dancer).DanceName = "Dance" + (i + 1);
                Obj("PiverParticleEff", dancer, null, false);
            }
            palaces = Obj("Palaces", stage);
            for (int i = 0; i < Floors.Length; i++)
                Obj("Palace" + (i + 1), palaces, "Building").transform.localPosition = V(1050 + 4 * i, -140, -50);
            investObjs = Obj("InvestObjs", stage);
            for (int i = 0; i < Invests; i++) Obj("InvestItem" + (i + 1), investObjs, "Item");

            Add<DancerManager>(Obj("DancerManager")).DancerCharactersObj = dancerRoot;
        }

        /// <summary>
        /// Guests walk in from the left, may stop at a viewer point facing the stage, tip, and leave right.
        /// Made after the fever gauge, which GuestManager's first Start reads; one tip slot per guest.
        /// </summary>
        static void Guests()
        {
            GuestManager guests = Add<GuestManager>(Obj("GuestManager"));
            guests.StartPos = Points("StartPos", guests.gameObject, V(-20, 0, 0), V(-20, 0, 2));
            Vector3[] viewers = new Vector3[ViewerPoints];
            for (int i = 0; i < ViewerPoints; i++) viewers[i] = V(-7.5f + 3 * i, 0, 4);
            guests.ViewerPos = Points("ViewerPos", guests.gameObject, viewers);
            guests.FinishPos = Points("FinishPos", guests.gameObject, V(20, 0, 0), V(20, 0, 2));
            guests.GuestObj = Obj("GuestObj", guests.gameObject);
            guests.GuestUi = Obj("GuestUi", ui);
            for (int i = 0; i < GuestCount; i++)
            {
                GameObject guest = Obj("Guest" + (i + 1), guests.GuestObj, "Guest", false);
                Add<UnityEngine.AI.NavMeshAgent>(guest);
                Add<Animator>(guest);
                Add<GuestAction>(guest);
                Obj("GiveDancePriceParticleEff", guest, null, false);

                GuestUi slot = Add<GuestUi>("GuestUi" + (i + 1), guests.GuestUi, "Slot", false);
                slot.SpriteSmaile = Obj("SpriteSmaile", slot.gameObject);
                Add<UISprite>(slot.SpriteSmaile);
                Tw<TweenPosition>(slot.SpriteSmaile); Tw<TweenColor>(slot.SpriteSmaile); Tw<TweenScale>(slot.SpriteSmaile);
                slot.SpriteCash = Coin("SpriteCash", slot.gameObject, null, out TweenPosition tp);
                EventDelegate.Add(tp.onFinished, Add<GuestCachAction>(slot.SpriteCash).GiveDancePrice);
            }
        }

        /// <summary>A parent whose children stand at those points.</summary>
        static GameObject Points(string name, GameObject parent, params Vector3[] points)
        {
            GameObject go = Obj(name, parent);
            for (int i = 0; i < points.Length; i++) Obj(name + i, go).transform.localPosition = points[i];
            return go;
        }
    }
}
