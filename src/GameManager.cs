/*
 * Builds and holds the shared game state for a Unity scene: one static instance gives other
 * scripts access to the player's changing values (GameInfo), references to many scene components,
 * and lookup lists built from loaded data tables. On Awake, if the device has internet, the data
 * tables on the DataManager object are loaded first, then SetListInfo copies their rows into flat
 * lists or into fixed-size groups keyed by group index, and finally a network load is started. The
 * grouped dancer rows have their salaryValue scaled down to 80% in place. Update maps several keys
 * to network save/load and to direct edits of money, ruby and level. GameInfo, TouchMoneyInfo,
 * DanceBuyInfo and ReinforceInfo are plain data holders used by these lists and by the saved
 * state.
 */
using System.Collections.Generic;
using System.Security;
using System.Security.Cryptography;
using UnityEngine;
using JsonFx.Json;
using UnityEngine.SceneManagement;

/// <summary>
/// 전체적으로 작동하는 매니저
/// 정보저장 / 정보로드
/// </summary>

public class GameManager : MonoBehaviour {
    /// <summary>
    /// Set on every Awake with no duplicate check, so if two GameManager objects exist the last one
    /// to wake wins; it stays null until the first Awake runs.
    /// </summary>
    private static GameManager instance;
    /// <summary>
    /// Read-only access to the last-awakened manager; callers that read it during their own Awake
    /// can see null, depending on script execution order.
    /// </summary>
    public static GameManager Instance
    {
        get {
            return instance;
        }
    }

    /// <summary>
    /// Live player values; the debug keys in Update change it directly and then call
    /// resourceView.ViewInfo so the display matches the new numbers.
    /// </summary>
    [HideInInspector]
    public GameInfo gameInfo = new GameInfo();       // 게임중 바뀔수 있는 게임정보들
    [HideInInspector]
    public SaveData saveData = new SaveData();

    /// <summary>
    /// Must carry TextData, TouchMoneyData, DancerData, DancerBuyPopData, ReinforceData, InvestData
    /// and BuildingData components; GameTextLoad fetches each with GetComponent and calls it
    /// without a null check.
    /// </summary>
    public GameObject DataManager;
    [HideInInspector]
    private GameSaveLoad gameSaveLoad;
    [HideInInspector]
    public TextData textData;//텍스트화
    [HideInInspector]
    public TouchMoneyData touchMoneyData;
    [HideInInspector]
    public DancerData dancerData;
    [HideInInspector]
    public GuestManager guestManager;
    [HideInInspector]
    public BottomUiMenu bottomUiMenu;
    [HideInInspector]
    public ResourceView resourceView;
    [HideInInspector]
    public TraningPop traningPop;
    [HideInInspector]
    public TopUi topUi;
    [HideInInspector]
    public CameraEff cameraEff;
    [HideInInspector]
    public DancerManager dancerManager;
    [HideInInspector]
    public TouchMoneyPiver touchMoneyPiver;
    [HideInInspector]
    public ReinforceData reinforceData;
    [HideInInspector]
    public ReinforceManager reinforceManager;
    [HideInInspector]
    public ReinforcePop reinforcePop;
    [HideInInspector]
    public CameraPos cameraPos;
    [HideInInspector]
    public BuildingManager buildingManager;
    [HideInInspector]
    public TalkBox talkBox;
    [HideInInspector]
    public TouchMoneyAction touchMoneyAction;
    [HideInInspector]
    public BuildingData buildingData;
    [HideInInspector]
    public InvestData investData;
    [HideInInspector]
    public InvestManager investManager;
    [HideInInspector]
    public InvestPop investPop;
    [HideInInspector]
    public AdsManager adsManager;
    [HideInInspector]
    public CashManager cashManager;
    [HideInInspector]
    public InAppManager inAppManager;
    [HideInInspector]
    public AudioManager audioManager;
    [HideInInspector]
    public DancerBuyPopData dancerBuyPopData;
    [HideInInspector]
    public DancerBuyPopManager dancerBuyPopManager;
    [HideInInspector]
    public Exp exp;
    [HideInInspector]
    public TutorialManager tutorialManager;
    [HideInInspector]
    public CouponManager couponManager;
    [HideInInspector]
    public AntiCheatChk antiCheatChk;
    [HideInInspector]
    public AdMobManager adMobManager;

    /// <summary>
    /// Must carry a NetworkGameInfo_Save_Load component; GameDataLoad reads it from here and Update
    /// then calls it on the S and L keys.
    /// </summary>
    public GameObject NetworkObj;
    [HideInInspector]
    public NetworkGameInfo_Save_Load networkGameInfo_Save_Load;
    
    //네트워크 저장용
    public int TouchMoneyInfoLevel;
    public bool NetworkLoadCompleteChk;

    //테이블화정보
    //터치머니
    public List<TouchMoneyInfo> TouchMoneyInfoList = new List<TouchMoneyInfo>();
    //무용수
    public List<DancerInfo> dancerInfoList1 = new List<DancerInfo>();
    public List<DancerInfo> dancerInfoList2 = new List<DancerInfo>();
    public List<DancerInfo> dancerInfoList3 = new List<DancerInfo>();
    public List<DancerInfo> dancerInfoList4 = new List<DancerInfo>();
    public List<DancerInfo> dancerInfoList5 = new List<DancerInfo>();
    public List<DancerInfo> dancerInfoList6 = new List<DancerInfo>();
    public List<DancerInfo> dancerInfoList7 = new List<DancerInfo>();
    public List<DancerInfo> dancerInfoList8 = new List<DancerInfo>();
    public List<DancerInfo> dancerInfoList9 = new List<DancerInfo>();
    public List<DancerInfo> dancerInfoList10 = new List<DancerInfo>();
    public List<DancerInfo> dancerInfoList11 = new List<DancerInfo>();
    public List<DancerInfo> dancerInfoList12 = new List<DancerInfo>();
    public List<DancerInfo> dancerInfoList13 = new List<DancerInfo>();
    public List<DancerInfo> dancerInfoList14 = new List<DancerInfo>();
    public List<DancerInfo> dancerInfoList15 = new List<DancerInfo>();
    public List<DancerInfo> dancerInfoList16 = new List<DancerInfo>();
    public List<DancerInfo> dancerInfoList17 = new List<DancerInfo>();
    public List<DancerInfo> dancerInfoList18 = new List<DancerInfo>();
    public List<DancerInfo> dancerInfoList19 = new List<DancerInfo>();
    public List<DancerInfo> dancerInfoList20 = new List<DancerInfo>();
    /// <summary>
    /// Filled by DancerInfoSet with keys 0 to 19, each mapping to the matching dancerInfoList (key
    /// 0 to dancerInfoList1, key 19 to dancerInfoList20).
    /// </summary>
    public Dictionary<int, List<DancerInfo>> dancerInfoDic = new Dictionary<int, List<DancerInfo>>();
    //무용수 튜토리얼용 리스트
    public List<int> dancerLevelList = new List<int>();
    //무용수 바뀌는 팝업용
    public List<DancerBuyPopInfo> dancerBuyPopInfoList1 = new List<DancerBuyPopInfo>();
    public List<DancerBuyPopInfo> dancerBuyPopInfoList2 = new List<DancerBuyPopInfo>();
    public List<DancerBuyPopInfo> dancerBuyPopInfoList3 = new List<DancerBuyPopInfo>();
    public List<DancerBuyPopInfo> dancerBuyPopInfoList4 = new List<DancerBuyPopInfo>();
    public List<DancerBuyPopInfo> dancerBuyPopInfoList5 = new List<DancerBuyPopInfo>();
    public List<DancerBuyPopInfo> dancerBuyPopInfoList6 = new List<DancerBuyPopInfo>();
    public List<DancerBuyPopInfo> dancerBuyPopInfoList7 = new List<DancerBuyPopInfo>();
    public List<DancerBuyPopInfo> dancerBuyPopInfoList8 = new List<DancerBuyPopInfo>();
    public List<DancerBuyPopInfo> dancerBuyPopInfoList9 = new List<DancerBuyPopInfo>();
    public List<DancerBuyPopInfo> dancerBuyPopInfoList10 = new List<DancerBuyPopInfo>();
    public List<DancerBuyPopInfo> dancerBuyPopInfoList11 = new List<DancerBuyPopInfo>();
    public List<DancerBuyPopInfo> dancerBuyPopInfoList12 = new List<DancerBuyPopInfo>();
    public List<DancerBuyPopInfo> dancerBuyPopInfoList13 = new List<DancerBuyPopInfo>();
    public List<DancerBuyPopInfo> dancerBuyPopInfoList14 = new List<DancerBuyPopInfo>();
    public List<DancerBuyPopInfo> dancerBuyPopInfoList15 = new List<DancerBuyPopInfo>();
    public List<DancerBuyPopInfo> dancerBuyPopInfoList16 = new List<DancerBuyPopInfo>();
    public List<DancerBuyPopInfo> dancerBuyPopInfoList17 = new List<DancerBuyPopInfo>();
    public List<DancerBuyPopInfo> dancerBuyPopInfoList18 = new List<DancerBuyPopInfo>();
    public List<DancerBuyPopInfo> dancerBuyPopInfoList19 = new List<DancerBuyPopInfo>();
    /// <summary>
    /// Filled by DancerBuyPopSet with keys 0 to 18, one per dancerBuyPopInfoList.
    /// </summary>
    public Dictionary<int, List<DancerBuyPopInfo>> DancerBuyPopInfoDic = new Dictionary<int, List<DancerBuyPopInfo>>();

    //강화
    public List<ReinforceInfo> reinforceInfoList1 = new List<ReinforceInfo>();
    public List<ReinforceInfo> reinforceInfoList2 = new List<ReinforceInfo>();
    public List<ReinforceInfo> reinforceInfoList3 = new List<ReinforceInfo>();
    public List<ReinforceInfo> reinforceInfoList4 = new List<ReinforceInfo>();
    public List<ReinforceInfo> reinforceInfoList5 = new List<ReinforceInfo>();
    public List<ReinforceInfo> reinforceInfoList6 = new List<ReinforceInfo>();
    public List<ReinforceInfo> reinforceInfoList7 = new List<ReinforceInfo>();
    public List<ReinforceInfo> reinforceInfoList8 = new List<ReinforceInfo>();
    public List<ReinforceInfo> reinforceInfoList9 = new List<ReinforceInfo>();
    public List<ReinforceInfo> reinforceInfoList10 = new List<ReinforceInfo>();
    public List<ReinforceInfo> reinforceInfoList11 = new List<ReinforceInfo>();
    /// <summary>
    /// Filled by ReinforceInfoSet with keys 0 to 10, one per reinforceInfoList; reinforceLevelList
    /// below gets one starting 0 per key.
    /// </summary>
    public Dictionary<int, List<ReinforceInfo>> reinforceInfoDic = new Dictionary<int, List<ReinforceInfo>>();
    public List<int> reinforceLevelList = new List<int>();
    //건물치장
    public List<BuildingInfo> buildingInfoList = new List<BuildingInfo>();
    //투자
    public List<InvestInfo> investInfoList = new List<InvestInfo>();


    /// <summary>
    /// The instance is set before the reachability check, so Instance is usable even offline, but
    /// in that case no tables, lists, gameSaveLoad or networkGameInfo_Save_Load are set up.
    /// </summary>
    private void Awake()
    {
        instance = this;

        // With no network the method returns early; later calls to GameSave, GameLoad or the
        // Update keys that use the network object will then hit null references.
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            Debug.Log("네트워크 연결 안됨");
            return;
        }

        // Tables must be loaded before GameDataLoad because SetListInfo reads each table's rows by
        // key.
        GameTextLoad();
        GameDataLoad();
    }

    public void GameTextLoad()
    {
        // Each call loads one table on the DataManager object; the order among these seven calls
        // does not matter to the code here, but all must finish before SetListInfo.
        DataManager.GetComponent<TextData>().LoadTableFormAssetsFolder();
        DataManager.GetComponent<TouchMoneyData>().LoadTableFormAssetsFolder();
        DataManager.GetComponent<DancerData>().LoadTableFormAssetsFolder();
        DataManager.GetComponent<DancerBuyPopData>().LoadTableFormAssetsFolder();
        DataManager.GetComponent<ReinforceData>().LoadTableFormAssetsFolder();
        DataManager.GetComponent<InvestData>().LoadTableFormAssetsFolder();
        DataManager.GetComponent<BuildingData>().LoadTableFormAssetsFolder();
    }

    public void GameDataLoad()
    {
        // The local save/load component is cached here, so GameSave and GameLoad only work after
        // GameDataLoad has run.
        gameSaveLoad = this.gameObject.GetComponent<GameSaveLoad>();

        // Runs before the network load starts, so every info list and dictionary is already filled
        // when GameLoad is called.
        SetListInfo();

        networkGameInfo_Save_Load = NetworkObj.GetComponent<NetworkGameInfo_Save_Load>();
        networkGameInfo_Save_Load.GameLoad();
    }

    /// <summary>
    /// Appends to the lists and uses Dictionary.Add, so calling it a second time duplicates list
    /// rows and throws an ArgumentException in DancerInfoSet on the already-present key 0. It reads
    /// through touchMoneyData, dancerData, dancerBuyPopData, reinforceData, investData and
    /// buildingData, which must already refer to the loaded data components.
    /// </summary>
    public void SetListInfo()
    {
        // Rows are fetched by the string keys "0" up to Count-1, so the table must use consecutive
        // decimal keys from zero; a table with 5 rows is read as "0","1","2","3","4", and a gap in
        // the keys means a row is looked up that is not there.
        for (int i = 0; i < touchMoneyData.table.Count; i++)
        {
            TouchMoneyInfoList.Add(touchMoneyData.table[i.ToString()]);
        }
        DancerInfoSet();
        DancerBuyPopSet();
        ReinforceInfoSet();
        InvestInfoSet();
        BuildingInfoSet();
    }

    public void GameSave()
    {
        // Goes through the static instance rather than this, so on a second GameManager the call
        // still reaches the first-registered one's gameSaveLoad.
        instance.gameSaveLoad.GameSave();
    }

    public void GameLoad()
    {
        instance.gameSaveLoad.GameLoad();
    }

    /// <summary>
    /// Keyboard shortcuts that run every frame; S and L need networkGameInfo_Save_Load, and M, N, R
    /// and Z need resourceView, to already be set.
    /// </summary>
    private void Update()
    {
        if(Input.GetKeyDown(KeyCode.S))
        {
            networkGameInfo_Save_Load.GameSave();
        }
        if (Input.GetKeyDown(KeyCode.L))
        {
            networkGameInfo_Save_Load.GameLoad();
        }
        if (Input.GetKeyDown(KeyCode.M))
        {
            // money is a decimal, so adding 100,000,000,000 per press is exact and does not wrap.
            instance.gameInfo.money += 100000000000;
            instance.resourceView.ViewInfo();
        }
        if (Input.GetKeyDown(KeyCode.N))
        {
            instance.gameInfo.money = 0;
            instance.resourceView.ViewInfo();
        }
        if (Input.GetKeyDown(KeyCode.R))
        {
            // ruby is an int, whose maximum is about 2.1 billion, so the third press goes past it;
            // under C#'s default unchecked arithmetic the value wraps to a negative number.
            instance.gameInfo.ruby += 1000000000;
            instance.resourceView.ViewInfo();
        }
        if (Input.GetKeyDown(KeyCode.Z))
        {
            instance.gameInfo.level += 10;
            instance.resourceView.ViewInfo();
        }
        if (Input.GetKeyDown(KeyCode.T))
        {
            // Calls the ads manager with the literal argument 2; what that number selects is
            // decided inside AdsManager.
            instance.adsManager.ActivePanelInAppCompletePop(2);
        }
    }

    /// <summary>
    /// Splits the dancer table into 20 consecutive groups of 101 rows, registers them in
    /// dancerInfoDic, adds one level slot per group, then scales salaries in place.
    /// </summary>
    private void DancerInfoSet()
    {
        for (int i = 0; i < instance.dancerData.table.Count; i++)
        {
            // Group index is i / 101 in effect: row 0 to 100 goes to dancerInfoList1, 101 to 201
            // to dancerInfoList2, and so on; for example row 250 fails i < 202 and passes i < 303,
            // so it lands in dancerInfoList3 (dictionary key 2). Rows from 2020 upward match no
            // branch and are not stored anywhere.
            if (i < 101)
                dancerInfoList1.Add(instance.dancerData.table[i.ToString()]);
            else if (i < 202)
                dancerInfoList2.Add(instance.dancerData.table[i.ToString()]);
            else if (i < 303)
                dancerInfoList3.Add(instance.dancerData.table[i.ToString()]);
            else if (i < 404)
                dancerInfoList4.Add(instance.dancerData.table[i.ToString()]);
            else if (i < 505)
                dancerInfoList5.Add(instance.dancerData.table[i.ToString()]);
            else if (i < 606)
                dancerInfoList6.Add(instance.dancerData.table[i.ToString()]);
            else if (i < 707)
                dancerInfoList7.Add(instance.dancerData.table[i.ToString()]);
            else if (i < 808)
                dancerInfoList8.Add(instance.dancerData.table[i.ToString()]);
            else if (i < 909)
                dancerInfoList9.Add(instance.dancerData.table[i.ToString()]);
            else if (i < 1010)
                dancerInfoList10.Add(instance.dancerData.table[i.ToString()]);
            else if (i < 1111)
                dancerInfoList11.Add(instance.dancerData.table[i.ToString()]);
            else if (i < 1212)
                dancerInfoList12.Add(instance.dancerData.table[i.ToString()]);
            else if (i < 1313)
                dancerInfoList13.Add(instance.dancerData.table[i.ToString()]);
            else if (i < 1414)
                dancerInfoList14.Add(instance.dancerData.table[i.ToString()]);
            else if (i < 1515)
                dancerInfoList15.Add(instance.dancerData.table[i.ToString()]);
            else if (i < 1616)
                dancerInfoList16.Add(instance.dancerData.table[i.ToString()]);
            else if (i < 1717)
                dancerInfoList17.Add(instance.dancerData.table[i.ToString()]);
            else if (i < 1818)
                dancerInfoList18.Add(instance.dancerData.table[i.ToString()]);
            else if (i < 1919)
                dancerInfoList19.Add(instance.dancerData.table[i.ToString()]);
            else if (i < 2020)
                dancerInfoList20.Add(instance.dancerData.table[i.ToString()]);
        }
        // Keys are group indices starting at 0, one lower than the list number in the field name.
        dancerInfoDic.Add(0, dancerInfoList1);
        dancerInfoDic.Add(1, dancerInfoList2);
        dancerInfoDic.Add(2, dancerInfoList3);
        dancerInfoDic.Add(3, dancerInfoList4);
        dancerInfoDic.Add(4, dancerInfoList5);
        dancerInfoDic.Add(5, dancerInfoList6);
        dancerInfoDic.Add(6, dancerInfoList7);
        dancerInfoDic.Add(7, dancerInfoList8);
        dancerInfoDic.Add(8, dancerInfoList9);
        dancerInfoDic.Add(9, dancerInfoList10);
        dancerInfoDic.Add(10, dancerInfoList11);
        dancerInfoDic.Add(11, dancerInfoList12);
        dancerInfoDic.Add(12, dancerInfoList13);
        dancerInfoDic.Add(13, dancerInfoList14);
        dancerInfoDic.Add(14, dancerInfoList15);
        dancerInfoDic.Add(15, dancerInfoList16);
        dancerInfoDic.Add(16, dancerInfoList17);
        dancerInfoDic.Add(17, dancerInfoList18);
        dancerInfoDic.Add(18, dancerInfoList19);
        dancerInfoDic.Add(19, dancerInfoList20);

        // One starting level of 0 per dictionary entry, so dancerLevelList always ends with 20
        // entries, even if some groups are empty.
        for (int i = 0; i < dancerInfoDic.Count; i++)
        {
            dancerLevelList.Add(0);
        }

        // -20%
        int percentInt = 80;

        // The first group is scaled only where salaryValue is at least 100, so smaller values
        // there keep their table value. Because the formula divides by 100 before multiplying by
        // 80, a value of 1000 becomes 10 then 800.
        for (int i = 0; i < dancerInfoList1.Count; i++)
        {
            if (dancerInfoList1[i].salaryValue >=100)
                dancerInfoList1[i].salaryValue = dancerInfoList1[i].salaryValue / 100 * percentInt;
        }
        // Groups 2 to 20 are scaled unconditionally. The assignment changes the DancerInfo object
        // that the list shares with dancerData.table, so the table rows themselves now hold the
        // reduced value, and running this again would reduce them again.
        for (int i = 0; i < dancerInfoList2.Count; i++)
        {
            dancerInfoList2[i].salaryValue = dancerInfoList2[i].salaryValue / 100 * percentInt;
        }
        for (int i = 0; i < dancerInfoList3.Count; i++)
        {
            dancerInfoList3[i].salaryValue = dancerInfoList3[i].salaryValue / 100 * percentInt;
        }
        for (int i = 0; i < dancerInfoList4.Count; i++)
        {
            dancerInfoList4[i].salaryValue = dancerInfoList4[i].salaryValue / 100 * percentInt;
        }
        for (int i = 0; i < dancerInfoList5.Count; i++)
        {
            dancerInfoList5[i].salaryValue = dancerInfoList5[i].salaryValue / 100 * percentInt;
        }
        for (int i = 0; i < dancerInfoList6.Count; i++)
        {
            dancerInfoList6[i].salaryValue = dancerInfoList6[i].salaryValue / 100 * percentInt;
        }
        for (int i = 0; i < dancerInfoList7.Count; i++)
        {
            dancerInfoList7[i].salaryValue = dancerInfoList7[i].salaryValue / 100 * percentInt;
        }
        for (int i = 0; i < dancerInfoList8.Count; i++)
        {
            dancerInfoList8[i].salaryValue = dancerInfoList8[i].salaryValue / 100 * percentInt;
        }
        for (int i = 0; i < dancerInfoList9.Count; i++)
        {
            dancerInfoList9[i].salaryValue = dancerInfoList9[i].salaryValue / 100 * percentInt;
        }
        for (int i = 0; i < dancerInfoList10.Count; i++)
        {
            dancerInfoList10[i].salaryValue = dancerInfoList10[i].salaryValue / 100 * percentInt;
        }
        for (int i = 0; i < dancerInfoList11.Count; i++)
        {
            dancerInfoList11[i].salaryValue = dancerInfoList11[i].salaryValue / 100 * percentInt;
        }
        for (int i = 0; i < dancerInfoList12.Count; i++)
        {
            dancerInfoList12[i].salaryValue = dancerInfoList12[i].salaryValue / 100 * percentInt;
        }
        for (int i = 0; i < dancerInfoList13.Count; i++)
        {
            dancerInfoList13[i].salaryValue = dancerInfoList13[i].salaryValue / 100 * percentInt;
        }
        for (int i = 0; i < dancerInfoList14.Count; i++)
        {
            dancerInfoList14[i].salaryValue = dancerInfoList14[i].salaryValue / 100 * percentInt;
        }
        for (int i = 0; i < dancerInfoList15.Count; i++)
        {
            dancerInfoList15[i].salaryValue = dancerInfoList15[i].salaryValue / 100 * percentInt;
        }
        for (int i = 0; i < dancerInfoList16.Count; i++)
        {
            dancerInfoList16[i].salaryValue = dancerInfoList16[i].salaryValue / 100 * percentInt;
        }
        for (int i = 0; i < dancerInfoList17.Count; i++)
        {
            dancerInfoList17[i].salaryValue = dancerInfoList17[i].salaryValue / 100 * percentInt;
        }
        for (int i = 0; i < dancerInfoList18.Count; i++)
        {
            dancerInfoList18[i].salaryValue = dancerInfoList18[i].salaryValue / 100 * percentInt;
        }
        for (int i = 0; i < dancerInfoList19.Count; i++)
        {
            dancerInfoList19[i].salaryValue = dancerInfoList19[i].salaryValue / 100 * percentInt;
        }
        for (int i = 0; i < dancerInfoList20.Count; i++)
        {
            dancerInfoList20[i].salaryValue = dancerInfoList20[i].salaryValue / 100 * percentInt;
        }
    }

    /// <summary>
    /// Splits the buy-popup table into 19 consecutive groups of 11 rows and registers each in
    /// DancerBuyPopInfoDic under keys 0 to 18.
    /// </summary>
    private void DancerBuyPopSet()
    {
        for (int i = 0; i < instance.dancerData.table.Count; i++)
        {
            // Row 0 to 10 goes to dancerBuyPopInfoList1, 11 to 21 to dancerBuyPopInfoList2, and so
            // on; row 50 fails i < 44 and passes i < 55, so it lands in dancerBuyPopInfoList5 (key
            // 4). Rows from 209 upward match no branch and are skipped, and every smaller index
            // used here must exist as a key in dancerBuyPopData.table.
            if (i < 11)
                dancerBuyPopInfoList1.Add(instance.dancerBuyPopData.table[i.ToString()]);
            else if (i < 22)
                dancerBuyPopInfoList2.Add(instance.dancerBuyPopData.table[i.ToString()]);
            else if (i < 33)
                dancerBuyPopInfoList3.Add(instance.dancerBuyPopData.table[i.ToString()]);
            else if (i < 44)
                dancerBuyPopInfoList4.Add(instance.dancerBuyPopData.table[i.ToString()]);
            else if (i < 55)
                dancerBuyPopInfoList5.Add(instance.dancerBuyPopData.table[i.ToString()]);
            else if (i < 66)
                dancerBuyPopInfoList6.Add(instance.dancerBuyPopData.table[i.ToString()]);
            else if (i < 77)
                dancerBuyPopInfoList7.Add(instance.dancerBuyPopData.table[i.ToString()]);
            else if (i < 88)
                dancerBuyPopInfoList8.Add(instance.dancerBuyPopData.table[i.ToString()]);
            else if (i < 99)
                dancerBuyPopInfoList9.Add(instance.dancerBuyPopData.table[i.ToString()]);
            else if (i < 110)
                dancerBuyPopInfoList10.Add(instance.dancerBuyPopData.table[i.ToString()]);
            else if (i < 121)
                dancerBuyPopInfoList11.Add(instance.dancerBuyPopData.table[i.ToString()]);
            else if (i < 132)
                dancerBuyPopInfoList12.Add(instance.dancerBuyPopData.table[i.ToString()]);
            else if (i < 143)
                dancerBuyPopInfoList13.Add(instance.dancerBuyPopData.table[i.ToString()]);
            else if (i < 154)
                dancerBuyPopInfoList14.Add(instance.dancerBuyPopData.table[i.ToString()]);
            else if (i < 165)
                dancerBuyPopInfoList15.Add(instance.dancerBuyPopData.table[i.ToString()]);
            else if (i < 176)
                dancerBuyPopInfoList16.Add(instance.dancerBuyPopData.table[i.ToString()]);
            else if (i < 187)
                dancerBuyPopInfoList17.Add(instance.dancerBuyPopData.table[i.ToString()]);
            else if (i < 198)
                dancerBuyPopInfoList18.Add(instance.dancerBuyPopData.table[i.ToString()]);
            else if (i < 209)
                dancerBuyPopInfoList19.Add(instance.dancerBuyPopData.table[i.ToString()]);
        }
        DancerBuyPopInfoDic.Add(0, dancerBuyPopInfoList1);
        DancerBuyPopInfoDic.Add(1, dancerBuyPopInfoList2);
        DancerBuyPopInfoDic.Add(2, dancerBuyPopInfoList3);
        DancerBuyPopInfoDic.Add(3, dancerBuyPopInfoList4);
        DancerBuyPopInfoDic.Add(4, dancerBuyPopInfoList5);
        DancerBuyPopInfoDic.Add(5, dancerBuyPopInfoList6);
        DancerBuyPopInfoDic.Add(6, dancerBuyPopInfoList7);
        DancerBuyPopInfoDic.Add(7, dancerBuyPopInfoList8);
        DancerBuyPopInfoDic.Add(8, dancerBuyPopInfoList9);
        DancerBuyPopInfoDic.Add(9, dancerBuyPopInfoList10);
        DancerBuyPopInfoDic.Add(10, dancerBuyPopInfoList11);
        DancerBuyPopInfoDic.Add(11, dancerBuyPopInfoList12);
        DancerBuyPopInfoDic.Add(12, dancerBuyPopInfoList13);
        DancerBuyPopInfoDic.Add(13, dancerBuyPopInfoList14);
        DancerBuyPopInfoDic.Add(14, dancerBuyPopInfoList15);
        DancerBuyPopInfoDic.Add(15, dancerBuyPopInfoList16);
        DancerBuyPopInfoDic.Add(16, dancerBuyPopInfoList17);
        DancerBuyPopInfoDic.Add(17, dancerBuyPopInfoList18);
        DancerBuyPopInfoDic.Add(18, dancerBuyPopInfoList19);
    }

    /// <summary>
    /// Splits the reinforce table into 11 consecutive groups of 11 rows, registers them under keys
    /// 0 to 10, and gives each group a level slot starting at 0.
    /// </summary>
    private void ReinforceInfoSet()
    {
        for (int i = 0; i < instance.reinforceData.table.Count; i++)
        {
            // Row 0 to 10 goes to reinforceInfoList1, 11 to 21 to reinforceInfoList2, up to 110 to
            // 120 in reinforceInfoList11; row 121 and beyond is not stored.
            if (i < 11)
                reinforceInfoList1.Add(instance.reinforceData.table[i.ToString()]);
            else if (i < 22)
                reinforceInfoList2.Add(instance.reinforceData.table[i.ToString()]);
            else if (i < 33)
                reinforceInfoList3.Add(instance.reinforceData.table[i.ToString()]);
            else if (i < 44)
                reinforceInfoList4.Add(instance.reinforceData.table[i.ToString()]);
            else if (i < 55)
                reinforceInfoList5.Add(instance.reinforceData.table[i.ToString()]);
            else if (i < 66)
                reinforceInfoList6.Add(instance.reinforceData.table[i.ToString()]);
            else if (i < 77)
                reinforceInfoList7.Add(instance.reinforceData.table[i.ToString()]);
            else if (i < 88)
                reinforceInfoList8.Add(instance.reinforceData.table[i.ToString()]);
            else if (i < 99)
                reinforceInfoList9.Add(instance.reinforceData.table[i.ToString()]);
            else if (i < 110)
                reinforceInfoList10.Add(instance.reinforceData.table[i.ToString()]);
            else if (i < 121)
                reinforceInfoList11.Add(instance.reinforceData.table[i.ToString()]);
        }
        reinforceInfoDic.Add(0, reinforceInfoList1);
        reinforceInfoDic.Add(1, reinforceInfoList2);
        reinforceInfoDic.Add(2, reinforceInfoList3);
        reinforceInfoDic.Add(3, reinforceInfoList4);
        reinforceInfoDic.Add(4, reinforceInfoList5);
        reinforceInfoDic.Add(5, reinforceInfoList6);
        reinforceInfoDic.Add(6, reinforceInfoList7);
        reinforceInfoDic.Add(7, reinforceInfoList8);
        reinforceInfoDic.Add(8, reinforceInfoList9);
        reinforceInfoDic.Add(9, reinforceInfoList10);
        reinforceInfoDic.Add(10, reinforceInfoList11);
        // reinforceLevelList ends with one 0 per key, 11 entries, in the same order as the
        // dictionary keys.
        for (int i = 0; i < reinforceInfoDic.Count; i++)
        {
            reinforceLevelList.Add(0);
        }
    }

    /// <summary>
    /// Copies every invest row in key order "0" to Count-1 into one flat list, so list index equals
    /// table key.
    /// </summary>
    public void InvestInfoSet()
    {
        for (int i = 0; i < instance.investData.table.Count; i++)
        {
            investInfoList.Add(instance.investData.table[i.ToString()]);
        }
    }

    /// <summary>
    /// Copies every building row in key order "0" to Count-1 into one flat list, so list index
    /// equals table key.
    /// </summary>
    public void BuildingInfoSet()
    {
        for (int i = 0; i < instance.buildingData.table.Count; i++)
        {
            buildingInfoList.Add(instance.buildingData.table[i.ToString()]);
        }
    }
}



/// <summary>
/// 게임중 바뀔수 있는 게임정보들
/// </summary>
public class GameInfo
{
    /// <summary>
    /// 기본 광고제거_안함 , 스토어 별로 관리
    /// </summary>
    public string adChk = "요요요미_광고제거_안함";
    public bool reviewFlag = false;
    public bool firstSet = false;

    /// <summary>
    /// Starts true, so sound is on for new state until a loaded or changed value replaces it.
    /// </summary>
    public bool soundFlag = true;

    /// <summary>
    /// 경험치
    /// </summary>
    public decimal exp = 0;

    /// <summary>
    /// 레벨
    /// </summary>
    public int level = 1;
    /// <summary>
    /// 닉네임
    /// </summary>
    public string nickName = string.Empty;
    /// <summary>가지고 있는 달러</summary>
    public decimal money = 0;
    /// <summary>가지고 있는 루비</summary>
    public int ruby = 0;
    /// <summary>
    /// 무희 구입 가격 증가치 최초 값 0
    /// </summary>
    public long dancePriceMore = 0;
    /// <summary>
    /// 무희 임금 증가치 최초값 0
    /// </summary>
    public long danceSalaryMore = 0;
    /// <summary>
    /// 무희 임금 작동시간
    /// </summary>
    public float danceSalaryTime = 300;
    /// <summary>
    /// 건물 버프수치
    /// </summary>
    public float piverPer = 0;
    
    /// <summary>
    /// 건물 버프수치 최대치
    /// </summary>
    public float piverPerMax = 20;
}
/// <summary>
/// 터치머니 정보
/// </summary>
public class TouchMoneyInfo
{
    /// <summary>
    /// Row type stored in TouchMoneyInfoList; value and price are decimals, so large amounts keep
    /// exact digits rather than float rounding.
    /// </summary>
    public string name = string.Empty;
    public int level;
    public string explanation = string.Empty;
    public decimal value;
    public decimal price;
}

/// <summary>
/// 무희 구입 정보
/// </summary>
public class DanceBuyInfo
{
    /// <summary>
    /// 언락 레벨
    /// </summary>
    public int unlockLevel;
    /// <summary>
    /// 구입 확인값
    /// </summary>
    public int buyChk;
}


/// <summary>
/// 강화정보
/// </summary>
public class ReinforceInfo
{
    public string name = string.Empty;
    public int level;
    public string explanation = string.Empty;
    /// <summary>
    /// value and upgradePer are floats while price is a decimal, so arithmetic mixing price with
    /// these needs an explicit conversion.
    /// </summary>
    public float value;
    public float upgradePer;
    public decimal price;
}
