/*
 * Loads and saves the player's game state through server round trips, moving values between the
 * GameManager singleton and a flat key/value request. Loading is a chain: GameLoad copies the
 * account number and id into fields, and RequestGameInfo sends a "game_info" request. Its reply
 * handler, ReplyGameInfo, sends a "load" request, and ReplyGameDataLoad parses that reply into
 * SaveData and hands it to ActiveGameData, which writes each value into GameManager. Saving sends
 * a "save" request built the same way. Every request reuses one shared dictionary: it is cleared,
 * given the contents and account keys, filled by PorketGameData, and then passed to
 * NetworkManagerEX.Instance.ProcessNetwork inside a coroutine.
 */
using System.Collections.Generic;
using JsonFx.Json;
using UnityEngine;

/// <summary>
/// Derives from MonoBehaviour because every request is started with StartCoroutine on this
/// component. In Unity, coroutines do not start on an inactive GameObject and stop when the object
/// is disabled or destroyed. The component must therefore stay active from the first request until
/// the last reply arrives, or the load chain stops partway.
/// </summary>
public class NetworkGameInfo_Save_Load : MonoBehaviour
{
    /// <summary>
    /// Only GameLoad sets these two fields. The two load requests read them, so if a load request
    /// runs before GameLoad they send the defaults: 0 and null. GameSave does not use them.
    /// </summary>
    int acc_no; // 정수형 계정번호
    string acc_id; // 문자형 계정번호ID

    #region NetWork FormData

    /// <summary>
    /// One dictionary shared by every request this component builds, and each call hands this same
    /// instance to ProcessNetwork. Each request method clears it first because Dictionary.Add
    /// throws on a key that is already present, and PorketGameData adds the same key names on every
    /// call.
    /// </summary>
    private Dictionary<string, object> sendData = new Dictionary<string, object>();

    #endregion
    
    #region Public Method

    // 게임데이터 로드
    public void GameLoad()
    {
        // Entry point of the load chain. It takes no parameters, so the account it loads is
        // whatever NetworkManagerEX.Instance.loginInfo holds at this moment. Login has to have
        // filled that object before this runs.
        Debug.Log("★ 게임 데이터 로드 ★");
        // 계정 정보
        acc_no = NetworkManagerEX.Instance.loginInfo.acc_no;
        acc_id = NetworkManagerEX.Instance.loginInfo.acc_id;

        // The two assignments above must come before this call. RequestGameInfo, and later
        // RequestGameDataLoad, read the cached acc_no and acc_id fields, not loginInfo.
        RequestGameInfo();
    }

    // 게임데이타를 처음 시작했을 경우 기본 데이터를 만들어준다.
    public void RequestGameInfo()
    {
        // First request of the load chain. It only starts the request; everything after it happens
        // in ReplyGameInfo once the reply comes back.
        Debug.Log("★ 게임을 처음 시작해서 등록된 데이터가 없는지 체크 ★ " + acc_no + "  " + acc_id);
        
        // Clearing is required. Without it, the keys left over from an earlier request would make
        // the Adds below throw on duplicate keys.
        sendData.Clear();
        // The contents value selects the kind of request. This component uses three values:
        // "game_info" here, "load" in RequestGameDataLoad and "save" in GameSave.
        sendData.Add("contents", "game_info");// 아무것도 입력하지 않을 시 기본데이터를 등록시킨다.
        sendData.Add("acc_no", acc_no);// 회원 가입시 등록된 번호
        sendData.Add("acc_id", acc_id);// 회원 가입시 등록된 아이디
        
        // Also adds the current in-memory GameManager values, so this request carries the full
        // local state together with the account keys. None of its keys are contents, acc_no or
        // acc_id, so it can come before or after those Adds, but it must come after the Clear.
        PorketGameData();
        // ProcessNetwork runs as a coroutine, so this method returns before any reply exists.
        // ReplyGameInfo is passed as the callback that receives the reply string, and the chain
        // continues only from that callback.
        StartCoroutine(NetworkManagerEX.Instance.ProcessNetwork(sendData, ReplyGameInfo));
    }

    // 게임데이타를 처음 시작했을 경우 기본 데이터를 만들어준다 : Callback
    public void ReplyGameInfo(string json)
    {
        // Parses the reply into the same SaveData type the load reply uses. Here only its message
        // is read, for logging.
        SaveData gameInfo = JsonReader.Deserialize<SaveData>(json);
        Debug.Log("★ 게임을 처음 시작해서 등록된 데이터가 없는지 체크 완료 ★ " + gameInfo.message);
        
        // Moves on to the actual load with no check of the message. In this code the "load"
        // request follows every reply to "game_info" that reaches this callback.
        RequestGameDataLoad();
    }
    
    // 게임데이타 로드
    public void RequestGameDataLoad()
    {
        // Second request of the load chain, normally reached through ReplyGameInfo. Like the
        // first, it reads the cached acc_no and acc_id fields.
        Debug.Log("★ 게임 데이터 로드!! ★" + acc_no + "  " + acc_id);
        
        // Cleared again because RequestGameInfo left its full set of keys in the shared
        // dictionary.
        sendData.Clear();
        // The "load" request differs from the "game_info" one only in this value. Both carry the
        // account keys and everything PorketGameData adds.
        sendData.Add("contents", "load");
        sendData.Add("acc_no", acc_no);// 회원 가입시 등록된 번호
        sendData.Add("acc_id", acc_id);// 회원 가입시 등록된 아이디
        
        // The local state is sent again here. As a result, the dictionary holds the same keys as
        // in the first request.
        PorketGameData();
        // ReplyGameDataLoad receives the reply. It is the only callback in this file that copies
        // reply values into GameManager.
        StartCoroutine(NetworkManagerEX.Instance.ProcessNetwork(sendData, ReplyGameDataLoad));
    }
    
    // 게임데이타 로드 : Callback
    public void ReplyGameDataLoad(string json)
    {
        // The parsed SaveData is expected to carry one field for each key PorketGameData writes,
        // such as dancerLevelList3 or buildingInfoList_buyChk_7.
        SaveData gameInfo = JsonReader.Deserialize<SaveData>(json);

        // Copies the whole reply into GameManager. It runs synchronously, so by the time the log
        // line below prints, every value has been applied.
        ActiveGameData(gameInfo);
        
        Debug.Log("★ 게임 데이터 로드완료!! ★");
    }

    /// <summary>
    /// 실제 게임에 Info List와 Level 값을 넣어주는 곳 
    /// </summary>
    public void ActiveGameData(SaveData gameInfo)
    {
        // "게임평가" 여부 확인.
        if (gameInfo.reviewFlag == 0)
        {
            // The reply stores flags as integers. Zero becomes false and any other value becomes
            // true, so 1 or 2 both turn on. PorketGameData sends only 0 or 1 back, so a value such
            // as 2 is saved as 1 the next time.
            GameManager.Instance.gameInfo.reviewFlag = false;
        }
        else
        {
            GameManager.Instance.gameInfo.reviewFlag = true;
        }

        // 이벤트 돈 받기, 광고횟수 확인
        GameManager.Instance.gameInfo.adChk = gameInfo.adChk;

        // 사운드, BGM, ON, OFF 확인
        if (gameInfo.firstSet == 0)
        {
            // Same rule as reviewFlag: 0 becomes false and any nonzero integer becomes true.
            // PorketGameData turns the bool back into 0 or 1 under the key "firstSet".
            GameManager.Instance.gameInfo.firstSet = false;
        }
        else
        {
            GameManager.Instance.gameInfo.firstSet = true;
        }

        // 사운드, BGM, ON, OFF 확인
        if (gameInfo.soundFlag == 0)
        {
            // Same 0/nonzero rule. The value goes back to the server under "soundFlag" as 0 or 1.
            GameManager.Instance.gameInfo.soundFlag = false;
        }
        else
        {
            GameManager.Instance.gameInfo.soundFlag = true;
        }
        
        // The remaining scalar values are copied as they arrive, with no range or null checks. A
        // negative money value or a null nickName from the reply lands in GameManager unchanged.
        // PorketGameData sends these under the same key names.
        GameManager.Instance.gameInfo.exp = gameInfo.exp;// 경험치
        GameManager.Instance.gameInfo.level = gameInfo.level;// 레벨
        GameManager.Instance.gameInfo.nickName = gameInfo.nickName;// 닉네임
        GameManager.Instance.gameInfo.money = gameInfo.money;// 돈
        GameManager.Instance.gameInfo.ruby = gameInfo.ruby;// 루비

        // These five values make the same trip. PorketGameData writes them under keys identical to
        // the field names, so a value saved as "piverPer" comes back in gameInfo.piverPer.
        GameManager.Instance.gameInfo.dancePriceMore = gameInfo.dancePriceMore;// 체험권 가격
        GameManager.Instance.gameInfo.danceSalaryMore = gameInfo.danceSalaryMore;// 댄서토탈 급여
        GameManager.Instance.gameInfo.danceSalaryTime = gameInfo.danceSalaryTime;// 급여 등록시간
        GameManager.Instance.gameInfo.piverPer = gameInfo.piverPer;// 이자율
        GameManager.Instance.gameInfo.piverPerMax = gameInfo.piverPerMax;// 총 획득 이자

        // 터치머니 레벨
        GameManager.Instance.TouchMoneyInfoLevel = gameInfo.TouchMoneyInfoLevel;

        // 댄서
        GameManager.Instance.dancerLevelList[0] = gameInfo.dancerLevelList0;
        // The dancer levels are written by fixed index 0 through 19, so dancerLevelList must
        // already hold at least 20 entries. If a reply omits a field, its slot gets the SaveData
        // field's default value. The matching save keys have no underscore, so index 5 is sent as
        // "dancerLevelList5".
        GameManager.Instance.dancerLevelList[1] = gameInfo.dancerLevelList1;
        GameManager.Instance.dancerLevelList[2] = gameInfo.dancerLevelList2;
        GameManager.Instance.dancerLevelList[3] = gameInfo.dancerLevelList3;
        GameManager.Instance.dancerLevelList[4] = gameInfo.dancerLevelList4;
        GameManager.Instance.dancerLevelList[5] = gameInfo.dancerLevelList5;
        GameManager.Instance.dancerLevelList[6] = gameInfo.dancerLevelList6;
        GameManager.Instance.dancerLevelList[7] = gameInfo.dancerLevelList7;
        GameManager.Instance.dancerLevelList[8] = gameInfo.dancerLevelList8;
        GameManager.Instance.dancerLevelList[9] = gameInfo.dancerLevelList9;
        GameManager.Instance.dancerLevelList[10] = gameInfo.dancerLevelList10;
        GameManager.Instance.dancerLevelList[11] = gameInfo.dancerLevelList11;
        GameManager.Instance.dancerLevelList[12] = gameInfo.dancerLevelList12;
        GameManager.Instance.dancerLevelList[13] = gameInfo.dancerLevelList13;
        GameManager.Instance.dancerLevelList[14] = gameInfo.dancerLevelList14;
        GameManager.Instance.dancerLevelList[15] = gameInfo.dancerLevelList15;
        GameManager.Instance.dancerLevelList[16] = gameInfo.dancerLevelList16;
        GameManager.Instance.dancerLevelList[17] = gameInfo.dancerLevelList17;
        GameManager.Instance.dancerLevelList[18] = gameInfo.dancerLevelList18;
        GameManager.Instance.dancerLevelList[19] = gameInfo.dancerLevelList19;
        
        // 강화
        GameManager.Instance.reinforceLevelList[0] = gameInfo.reinforceLevelList0;
        // The reinforce levels use fixed indexes 0 through 10, so reinforceLevelList must already
        // hold at least 11 entries. The save side builds keys the same way without an underscore,
        // so index 10 becomes "reinforceLevelList10".
        GameManager.Instance.reinforceLevelList[1] = gameInfo.reinforceLevelList1;
        GameManager.Instance.reinforceLevelList[2] = gameInfo.reinforceLevelList2;
        GameManager.Instance.reinforceLevelList[3] = gameInfo.reinforceLevelList3;
        GameManager.Instance.reinforceLevelList[4] = gameInfo.reinforceLevelList4;
        GameManager.Instance.reinforceLevelList[5] = gameInfo.reinforceLevelList5;
        GameManager.Instance.reinforceLevelList[6] = gameInfo.reinforceLevelList6;
        GameManager.Instance.reinforceLevelList[7] = gameInfo.reinforceLevelList7;
        GameManager.Instance.reinforceLevelList[8] = gameInfo.reinforceLevelList8;
        GameManager.Instance.reinforceLevelList[9] = gameInfo.reinforceLevelList9;
        GameManager.Instance.reinforceLevelList[10] = gameInfo.reinforceLevelList10;
        
        #region 빌딩 구매 정보
        // Building purchase flags for indexes 0 through 112 use the same 0/nonzero rule per
        // building, so buildingInfoList needs at least 113 entries. Each element is changed in
        // place through buildingInfoList[i].buyChk. The key names do contain an underscore, for
        // example index 7 ↔ "buildingInfoList_buyChk_7".
        if (gameInfo.buildingInfoList_buyChk_0 == 0)
        {
            GameManager.Instance.buildingInfoList[0].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[0].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_1 == 0)
        {
            GameManager.Instance.buildingInfoList[1].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[1].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_2 == 0)
        {
            GameManager.Instance.buildingInfoList[2].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[2].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_3 == 0)
        {
            GameManager.Instance.buildingInfoList[3].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[3].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_4 == 0)
        {
            GameManager.Instance.buildingInfoList[4].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[4].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_5 == 0)
        {
            GameManager.Instance.buildingInfoList[5].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[5].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_6 == 0)
        {
            GameManager.Instance.buildingInfoList[6].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[6].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_7 == 0)
        {
            GameManager.Instance.buildingInfoList[7].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[7].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_8 == 0)
        {
            GameManager.Instance.buildingInfoList[8].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[8].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_9 == 0)
        {
            GameManager.Instance.buildingInfoList[9].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[9].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_10 == 0)
        {
            GameManager.Instance.buildingInfoList[10].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[10].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_11 == 0)
        {
            GameManager.Instance.buildingInfoList[11].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[11].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_12 == 0)
        {
            GameManager.Instance.buildingInfoList[12].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[12].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_13 == 0)
        {
            GameManager.Instance.buildingInfoList[13].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[13].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_14 == 0)
        {
            GameManager.Instance.buildingInfoList[14].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[14].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_15 == 0)
        {
            GameManager.Instance.buildingInfoList[15].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[15].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_16 == 0)
        {
            GameManager.Instance.buildingInfoList[16].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[16].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_17 == 0)
        {
            GameManager.Instance.buildingInfoList[17].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[17].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_18 == 0)
        {
            GameManager.Instance.buildingInfoList[18].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[18].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_19 == 0)
        {
            GameManager.Instance.buildingInfoList[19].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[19].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_20 == 0)
        {
            GameManager.Instance.buildingInfoList[20].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[20].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_21 == 0)
        {
            GameManager.Instance.buildingInfoList[21].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[21].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_22 == 0)
        {
            GameManager.Instance.buildingInfoList[22].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[22].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_23 == 0)
        {
            GameManager.Instance.buildingInfoList[23].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[23].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_24 == 0)
        {
            GameManager.Instance.buildingInfoList[24].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[24].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_25 == 0)
        {
            GameManager.Instance.buildingInfoList[25].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[25].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_26 == 0)
        {
            GameManager.Instance.buildingInfoList[26].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[26].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_27 == 0)
        {
            GameManager.Instance.buildingInfoList[27].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[27].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_28 == 0)
        {
            GameManager.Instance.buildingInfoList[28].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[28].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_29 == 0)
        {
            GameManager.Instance.buildingInfoList[29].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[29].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_30 == 0)
        {
            GameManager.Instance.buildingInfoList[30].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[30].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_31 == 0)
        {
            GameManager.Instance.buildingInfoList[31].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[31].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_32 == 0)
        {
            GameManager.Instance.buildingInfoList[32].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[32].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_33 == 0)
        {
            GameManager.Instance.buildingInfoList[33].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[33].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_34 == 0)
        {
            GameManager.Instance.buildingInfoList[34].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[34].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_35 == 0)
        {
            GameManager.Instance.buildingInfoList[35].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[35].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_36 == 0)
        {
            GameManager.Instance.buildingInfoList[36].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[36].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_37 == 0)
        {
            GameManager.Instance.buildingInfoList[37].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[37].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_38 == 0)
        {
            GameManager.Instance.buildingInfoList[38].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[38].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_39 == 0)
        {
            GameManager.Instance.buildingInfoList[39].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[39].buyChk = true;
        }

        // Every block in this run has the same shape. For example, if the reply sets
        // buildingInfoList_buyChk_40 to 1, building 40 is marked as bought, and a 0 clears a
        // purchase the player had made locally.
        if (gameInfo.buildingInfoList_buyChk_40 == 0)
        {
            GameManager.Instance.buildingInfoList[40].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[40].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_41 == 0)
        {
            GameManager.Instance.buildingInfoList[41].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[41].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_42 == 0)
        {
            GameManager.Instance.buildingInfoList[42].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[42].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_43 == 0)
        {
            GameManager.Instance.buildingInfoList[43].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[43].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_44 == 0)
        {
            GameManager.Instance.buildingInfoList[44].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[44].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_45 == 0)
        {
            GameManager.Instance.buildingInfoList[45].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[45].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_46 == 0)
        {
            GameManager.Instance.buildingInfoList[46].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[46].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_47 == 0)
        {
            GameManager.Instance.buildingInfoList[47].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[47].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_48 == 0)
        {
            GameManager.Instance.buildingInfoList[48].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[48].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_49 == 0)
        {
            GameManager.Instance.buildingInfoList[49].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[49].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_50 == 0)
        {
            GameManager.Instance.buildingInfoList[50].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[50].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_51 == 0)
        {
            GameManager.Instance.buildingInfoList[51].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[51].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_52 == 0)
        {
            GameManager.Instance.buildingInfoList[52].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[52].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_53 == 0)
        {
            GameManager.Instance.buildingInfoList[53].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[53].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_54 == 0)
        {
            GameManager.Instance.buildingInfoList[54].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[54].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_55 == 0)
        {
            GameManager.Instance.buildingInfoList[55].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[55].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_56 == 0)
        {
            GameManager.Instance.buildingInfoList[56].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[56].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_57 == 0)
        {
            GameManager.Instance.buildingInfoList[57].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[57].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_58 == 0)
        {
            GameManager.Instance.buildingInfoList[58].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[58].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_59 == 0)
        {
            GameManager.Instance.buildingInfoList[59].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[59].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_60 == 0)
        {
            GameManager.Instance.buildingInfoList[60].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[60].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_61 == 0)
        {
            GameManager.Instance.buildingInfoList[61].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[61].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_62 == 0)
        {
            GameManager.Instance.buildingInfoList[62].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[62].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_63 == 0)
        {
            GameManager.Instance.buildingInfoList[63].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[63].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_64 == 0)
        {
            GameManager.Instance.buildingInfoList[64].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[64].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_65 == 0)
        {
            GameManager.Instance.buildingInfoList[65].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[65].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_66 == 0)
        {
            GameManager.Instance.buildingInfoList[66].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[66].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_67 == 0)
        {
            GameManager.Instance.buildingInfoList[67].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[67].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_68 == 0)
        {
            GameManager.Instance.buildingInfoList[68].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[68].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_69 == 0)
        {
            GameManager.Instance.buildingInfoList[69].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[69].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_70 == 0)
        {
            GameManager.Instance.buildingInfoList[70].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[70].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_71 == 0)
        {
            GameManager.Instance.buildingInfoList[71].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[71].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_72 == 0)
        {
            GameManager.Instance.buildingInfoList[72].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[72].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_73 == 0)
        {
            GameManager.Instance.buildingInfoList[73].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[73].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_74 == 0)
        {
            GameManager.Instance.buildingInfoList[74].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[74].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_75 == 0)
        {
            GameManager.Instance.buildingInfoList[75].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[75].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_76 == 0)
        {
            GameManager.Instance.buildingInfoList[76].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[76].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_77 == 0)
        {
            GameManager.Instance.buildingInfoList[77].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[77].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_78 == 0)
        {
            GameManager.Instance.buildingInfoList[78].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[78].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_79 == 0)
        {
            GameManager.Instance.buildingInfoList[79].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[79].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_80 == 0)
        {
            GameManager.Instance.buildingInfoList[80].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[80].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_81 == 0)
        {
            GameManager.Instance.buildingInfoList[81].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[81].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_82 == 0)
        {
            GameManager.Instance.buildingInfoList[82].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[82].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_83 == 0)
        {
            GameManager.Instance.buildingInfoList[83].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[83].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_84 == 0)
        {
            GameManager.Instance.buildingInfoList[84].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[84].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_85 == 0)
        {
            GameManager.Instance.buildingInfoList[85].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[85].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_86 == 0)
        {
            GameManager.Instance.buildingInfoList[86].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[86].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_87 == 0)
        {
            GameManager.Instance.buildingInfoList[87].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[87].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_88 == 0)
        {
            GameManager.Instance.buildingInfoList[88].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[88].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_89 == 0)
        {
            GameManager.Instance.buildingInfoList[89].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[89].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_90 == 0)
        {
            GameManager.Instance.buildingInfoList[90].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[90].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_91 == 0)
        {
            GameManager.Instance.buildingInfoList[91].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[91].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_92 == 0)
        {
            GameManager.Instance.buildingInfoList[92].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[92].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_93 == 0)
        {
            GameManager.Instance.buildingInfoList[93].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[93].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_94 == 0)
        {
            GameManager.Instance.buildingInfoList[94].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[94].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_95 == 0)
        {
            GameManager.Instance.buildingInfoList[95].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[95].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_96 == 0)
        {
            GameManager.Instance.buildingInfoList[96].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[96].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_97 == 0)
        {
            GameManager.Instance.buildingInfoList[97].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[97].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_98 == 0)
        {
            GameManager.Instance.buildingInfoList[98].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[98].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_99 == 0)
        {
            GameManager.Instance.buildingInfoList[99].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[99].buyChk = true;
        }

        // From index 100 on, the suffix has three digits, as in "buildingInfoList_buyChk_100".
        // PorketGameData builds the key by plain string concatenation of the index, so there is no
        // zero padding anywhere: index 5 is "_5", not "_005".
        if (gameInfo.buildingInfoList_buyChk_100 == 0)
        {
            GameManager.Instance.buildingInfoList[100].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[100].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_101 == 0)
        {
            GameManager.Instance.buildingInfoList[101].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[101].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_102 == 0)
        {
            GameManager.Instance.buildingInfoList[102].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[102].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_103 == 0)
        {
            GameManager.Instance.buildingInfoList[103].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[103].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_104 == 0)
        {
            GameManager.Instance.buildingInfoList[104].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[104].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_105 == 0)
        {
            GameManager.Instance.buildingInfoList[105].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[105].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_106 == 0)
        {
            GameManager.Instance.buildingInfoList[106].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[106].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_107 == 0)
        {
            GameManager.Instance.buildingInfoList[107].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[107].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_108 == 0)
        {
            GameManager.Instance.buildingInfoList[108].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[108].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_109 == 0)
        {
            GameManager.Instance.buildingInfoList[109].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[109].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_110 == 0)
        {
            GameManager.Instance.buildingInfoList[110].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[110].buyChk = true;
        }

        if (gameInfo.buildingInfoList_buyChk_111 == 0)
        {
            GameManager.Instance.buildingInfoList[111].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[111].buyChk = true;
        }

        // Index 112 is the last one read. Any entries beyond it in buildingInfoList keep their
        // current buyChk here, even though PorketGameData sends a key for every entry in the list.
        if (gameInfo.buildingInfoList_buyChk_112 == 0)
        {
            GameManager.Instance.buildingInfoList[112].buyChk = false;
        }
        else
        {
            GameManager.Instance.buildingInfoList[112].buyChk = true;
        }
        #endregion
        
        #region 회사주식 Current

         // Current prices go into investInfoList entries 0 through 24, so the list needs at least
         // 25 entries. Each price is changed in place on the existing element. The keys follow the
         // pattern "investInfoList_currentPrice_" plus the index, for example
         // "investInfoList_currentPrice_12".
         GameManager.Instance.investInfoList[0].currentPrice = gameInfo.investInfoList_currentPrice_0;
         GameManager.Instance.investInfoList[1].currentPrice = gameInfo.investInfoList_currentPrice_1;
         GameManager.Instance.investInfoList[2].currentPrice = gameInfo.investInfoList_currentPrice_2;
         GameManager.Instance.investInfoList[3].currentPrice = gameInfo.investInfoList_currentPrice_3;
         GameManager.Instance.investInfoList[4].currentPrice = gameInfo.investInfoList_currentPrice_4;
         GameManager.Instance.investInfoList[5].currentPrice = gameInfo.investInfoList_currentPrice_5;
         GameManager.Instance.investInfoList[6].currentPrice = gameInfo.investInfoList_currentPrice_6;
         GameManager.Instance.investInfoList[7].currentPrice = gameInfo.investInfoList_currentPrice_7;
         GameManager.Instance.investInfoList[8].currentPrice = gameInfo.investInfoList_currentPrice_8;
         GameManager.Instance.investInfoList[9].currentPrice = gameInfo.investInfoList_currentPrice_9;
         GameManager.Instance.investInfoList[10].currentPrice = gameInfo.investInfoList_currentPrice_10;
         GameManager.Instance.investInfoList[11].currentPrice = gameInfo.investInfoList_currentPrice_11;
         GameManager.Instance.investInfoList[12].currentPrice = gameInfo.investInfoList_currentPrice_12;
         GameManager.Instance.investInfoList[13].currentPrice = gameInfo.investInfoList_currentPrice_13;
         GameManager.Instance.investInfoList[14].currentPrice = gameInfo.investInfoList_currentPrice_14;
         GameManager.Instance.investInfoList[15].currentPrice = gameInfo.investInfoList_currentPrice_15;
         GameManager.Instance.investInfoList[16].currentPrice = gameInfo.investInfoList_currentPrice_16;
         GameManager.Instance.investInfoList[17].currentPrice = gameInfo.investInfoList_currentPrice_17;
         GameManager.Instance.investInfoList[18].currentPrice = gameInfo.investInfoList_currentPrice_18;
         GameManager.Instance.investInfoList[19].currentPrice = gameInfo.investInfoList_currentPrice_19;
         GameManager.Instance.investInfoList[20].currentPrice = gameInfo.investInfoList_currentPrice_20;
         GameManager.Instance.investInfoList[21].currentPrice = gameInfo.investInfoList_currentPrice_21;
         GameManager.Instance.investInfoList[22].currentPrice = gameInfo.investInfoList_currentPrice_22;
         GameManager.Instance.investInfoList[23].currentPrice = gameInfo.investInfoList_currentPrice_23;
         GameManager.Instance.investInfoList[24].currentPrice = gameInfo.investInfoList_currentPrice_24;
         #endregion
        
        #region 회사주식 First

         // First prices are a second pass over the same 25 entries and come from a separate key
         // family, "investInfoList_firstPrice_" plus the index. Current and first prices for one
         // entry are therefore independent values in the reply.
         GameManager.Instance.investInfoList[0].firstPrice = gameInfo.investInfoList_firstPrice_0;
         GameManager.Instance.investInfoList[1].firstPrice = gameInfo.investInfoList_firstPrice_1;
         GameManager.Instance.investInfoList[2].firstPrice = gameInfo.investInfoList_firstPrice_2;
         GameManager.Instance.investInfoList[3].firstPrice = gameInfo.investInfoList_firstPrice_3;
         GameManager.Instance.investInfoList[4].firstPrice = gameInfo.investInfoList_firstPrice_4;
         GameManager.Instance.investInfoList[5].firstPrice = gameInfo.investInfoList_firstPrice_5;
         GameManager.Instance.investInfoList[6].firstPrice = gameInfo.investInfoList_firstPrice_6;
         GameManager.Instance.investInfoList[7].firstPrice = gameInfo.investInfoList_firstPrice_7;
         GameManager.Instance.investInfoList[8].firstPrice = gameInfo.investInfoList_firstPrice_8;
         GameManager.Instance.investInfoList[9].firstPrice = gameInfo.investInfoList_firstPrice_9;
         GameManager.Instance.investInfoList[10].firstPrice = gameInfo.investInfoList_firstPrice_10;
         GameManager.Instance.investInfoList[11].firstPrice = gameInfo.investInfoList_firstPrice_11;
         GameManager.Instance.investInfoList[12].firstPrice = gameInfo.investInfoList_firstPrice_12;
         GameManager.Instance.investInfoList[13].firstPrice = gameInfo.investInfoList_firstPrice_13;
         GameManager.Instance.investInfoList[14].firstPrice = gameInfo.investInfoList_firstPrice_14;
         GameManager.Instance.investInfoList[15].firstPrice = gameInfo.investInfoList_firstPrice_15;
         GameManager.Instance.investInfoList[16].firstPrice = gameInfo.investInfoList_firstPrice_16;
         GameManager.Instance.investInfoList[17].firstPrice = gameInfo.investInfoList_firstPrice_17;
         GameManager.Instance.investInfoList[18].firstPrice = gameInfo.investInfoList_firstPrice_18;
         GameManager.Instance.investInfoList[19].firstPrice = gameInfo.investInfoList_firstPrice_19;
         GameManager.Instance.investInfoList[20].firstPrice = gameInfo.investInfoList_firstPrice_20;
         GameManager.Instance.investInfoList[21].firstPrice = gameInfo.investInfoList_firstPrice_21;
         GameManager.Instance.investInfoList[22].firstPrice = gameInfo.investInfoList_firstPrice_22;
         GameManager.Instance.investInfoList[23].firstPrice = gameInfo.investInfoList_firstPrice_23;
         GameManager.Instance.investInfoList[24].firstPrice = gameInfo.investInfoList_firstPrice_24;
        #endregion

        // The resource view is refreshed only after all values above are in place. Whatever
        // ViewInfo reads from GameManager then reflects the loaded data rather than the state from
        // before the load.
        GameManager.Instance.resourceView.ViewInfo();
        
        // Logs the first dancer level as a quick sign in the console that the list was filled from
        // the reply.
        Debug.Log("★★★★★ 김덕배 레벨 : " + GameManager.Instance.dancerLevelList[0]);

        // This is the last statement, so the flag becomes true only once every assignment and the
        // view refresh have finished. If an earlier line throws, for example on a list shorter
        // than the fixed indexes, the flag stays as it was.
        GameManager.Instance.NetworkLoadCompleteChk = true;
    }

    // 게임 저장
    public void GameSave()
    {
        // Unlike the load path, this reads the account straight from loginInfo into locals and
        // leaves the acc_no and acc_id fields alone. A save therefore does not depend on GameLoad
        // having run.
        Debug.Log("★ 게임 저장 ★");
        
        // Cleared for the same reason as in the load requests. The dictionary still holds every
        // key from the previous request, and Add would throw on the first repeated key.
        sendData.Clear();
        sendData.Add("contents", "save");
        
        int accNum = NetworkManagerEX.Instance.loginInfo.acc_no;
        string accID = NetworkManagerEX.Instance.loginInfo.acc_id;
        
        sendData.Add("acc_no", accNum);// 회원 가입시 등록된 번호
        sendData.Add("acc_id", accID);// 회원 가입시 등록된 아이디
        // Fills the request with the current GameManager state, which is the data actually being
        // saved. It must come after the Clear and the account Adds shown above.
        PorketGameData();

        // Reads the account number back out of the dictionary, confirming in the log what will be
        // sent.
        Debug.Log("acc_no " + sendData["acc_no"]);
        
        // The save request runs as a coroutine, so GameSave returns before the server answers.
        // ReplyGameSave is the callback for the reply.
        StartCoroutine(NetworkManagerEX.Instance.ProcessNetwork(sendData, ReplyGameSave));
    }

    // 게임 저장 : Callback
    public void ReplyGameSave(string json)
    {
        // The reply is parsed into SaveData, but nothing from it is written to GameManager, so a
        // save leaves the in-memory game state as it was.
        SaveData gameInfo = JsonReader.Deserialize<SaveData>(json);
    }

    // DB에 저장할 것들 Save porcket()
    //Inspector보이는 것들을 담아줌!!
    public void PorketGameData()
    {
        // "게임평가" 여부 확인.
        int reviewIntger = 0;
        // Turns the bool into the integer form the reply uses: false gives 0 and true gives 1. The
        // two branches cover both bool values, so the starting 0 is only ever overwritten with the
        // same or with 1. ActiveGameData reads it back with the 0/nonzero rule.
        if (GameManager.Instance.gameInfo.reviewFlag == false)
        {
            reviewIntger = 0;
        }
        else if (GameManager.Instance.gameInfo.reviewFlag == true)
        {
            reviewIntger = 1;
        }
        // The key names here must match the SaveData field names, because ActiveGameData reads the
        // load reply back through those fields.
        sendData.Add("reviewFlag", reviewIntger);   

        // 이벤트 돈 받기, 광고횟수 확인.
        sendData.Add("adChk", GameManager.Instance.gameInfo.adChk);   

        // 사운드, BGM, ON,OFF 확인.
        int firstSetIntger = 0;
        // Same conversion as reviewFlag: false is sent as 0 and true as 1 under "firstSet".
        if (GameManager.Instance.gameInfo.firstSet == false)
        {
            firstSetIntger = 0;
        }
        else if (GameManager.Instance.gameInfo.firstSet == true)
        {
            firstSetIntger = 1;
        }
        sendData.Add("firstSet", firstSetIntger); 

        // 사운드, BGM, ON,OFF 확인.
        int soundFlagIntger = 0;
        // Same conversion: soundFlag is sent as 0 or 1.
        if (GameManager.Instance.gameInfo.soundFlag == false)
        {
            soundFlagIntger = 0;
        }
        else if (GameManager.Instance.gameInfo.soundFlag == true)
        {
            soundFlagIntger = 1;
        }
        sendData.Add("soundFlag", soundFlagIntger); 
        
        
        // Scalar values are added as they are, with no conversion, under keys that match the
        // gameInfo field names. A null nickName is added as a null value, which Dictionary allows.
        sendData.Add("exp", GameManager.Instance.gameInfo.exp);// 경험치
        sendData.Add("level", GameManager.Instance.gameInfo.level);// 레벨
        sendData.Add("nickName", GameManager.Instance.gameInfo.nickName);// 닉네임
        sendData.Add("money", GameManager.Instance.gameInfo.money);// 돈
        sendData.Add("ruby", GameManager.Instance.gameInfo.ruby);// 루비
        
        // These five use the same key names that ActiveGameData reads back from SaveData.
        sendData.Add("dancePriceMore", GameManager.Instance.gameInfo.dancePriceMore);
        sendData.Add("danceSalaryMore", GameManager.Instance.gameInfo.danceSalaryMore);// 급여
        sendData.Add("danceSalaryTime", GameManager.Instance.gameInfo.danceSalaryTime);// 급여 시간등록
        sendData.Add("piverPer", GameManager.Instance.gameInfo.piverPer);// 이율
        sendData.Add("piverPerMax", GameManager.Instance.gameInfo.piverPerMax);// 이윤
        
        // 터치머니 레벨
        sendData.Add("TouchMoneyInfoLevel", GameManager.Instance.TouchMoneyInfoLevel);// 터치머니 레벨
        
        // 댄서 레벨
        for (int i = 0; i < GameManager.Instance.dancerLevelList.Count; i++)
        {
            // Adds one key per existing entry, with the index appended directly. A 20-entry list
            // gives dancerLevelList0 through dancerLevelList19. The number of keys follows the
            // list's size, while ActiveGameData reads exactly slots 0 through 19.
            sendData.Add("dancerLevelList" + i , GameManager.Instance.dancerLevelList[i]);
        }
        
        // 강화 레벨
        for (int i = 0; i < GameManager.Instance.reinforceLevelList.Count; i++)
        {
            // Same scheme for reinforce levels. An 11-entry list gives reinforceLevelList0 through
            // reinforceLevelList10, which are the slots ActiveGameData reads.
            sendData.Add("reinforceLevelList" + i , GameManager.Instance.reinforceLevelList[i]);
        }
        
        #region 빌딩 구매 여부
        // Building flags pass through a temporary list of 0/1 values. If only building 2 of four
        // is bought, the list becomes [0, 0, 1, 0].
        List<int> dataList = new List<int>();
        
        // Every bool takes exactly one of the two branches, so dataList ends with one entry per
        // building, in the same order as buildingInfoList.
        for (int i = 0; i < GameManager.Instance.buildingInfoList.Count; i++)
        {
            if (GameManager.Instance.buildingInfoList[i].buyChk == false)
            {
                dataList.Add(0);
            }
            else if (GameManager.Instance.buildingInfoList[i].buyChk == true)
            {
                dataList.Add(1);
            }
        }

        // Sends one key per building, with the index appended after an underscore. For [0, 0, 1,
        // 0], the keys are buildingInfoList_buyChk_0 through _3 and only _2 carries 1.
        for (int i = 0; i < dataList.Count; i++)
        {
            sendData.Add("buildingInfoList_buyChk_" + i , dataList[i]);
        }
        #endregion
        
        #region 회사주식 Current
        
        for (int i = 0; i < GameManager.Instance.investInfoList.Count; i++)
        {
            // Adds one current-price key per investInfoList entry. A 25-entry list gives
            // investInfoList_currentPrice_0 through investInfoList_currentPrice_24, matching the
            // indexes ActiveGameData reads.
            sendData.Add("investInfoList_currentPrice_" + i , GameManager.Instance.investInfoList[i].currentPrice);
        }
        #endregion
        
        #region 회사주식 First
        
        for (int i = 0; i < GameManager.Instance.investInfoList.Count; i++)
        {
            // Uses the same loop bound as the current prices, so both price key families always
            // have the same count as each other and as investInfoList.
            sendData.Add("investInfoList_firstPrice_" + i , GameManager.Instance.investInfoList[i].firstPrice);
        }
        #endregion
        
    }
    #endregion
}
