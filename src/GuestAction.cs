/*
 * Drives one spectator through the scene with a NavMeshAgent. OnEnable rolls a random start,
 * finish, speed and watch count, then UpdateCoru runs a per-frame state machine. The guest either
 * claims a free viewer slot and watches a dancer, or walks past to the finish and deactivates
 * itself. While watching it plays random reactions until ViewCount runs out, then CalAnimPlay
 * frees its slot and sends it away. DancePriceGiveCoru shows the guest's entry in
 * guestManager.guestUiList once viewflag turns true. Slot flags, UI entries and top UI counters
 * live in GameManager and are shared by all guests.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;

public class GuestAction : MonoBehaviour
{
    /// <summary>
    /// Current step of UpdateCoru; within this class it is also changed by CalAnimPlay,
    /// ActivePiverEffParticle and DIsablePiverEffParticle.
    /// </summary>
    public State state;
    public enum State
    {
        시작,
        걷기_출발,
        뛰기_출발,
        관람여부체크,
        관람할댄서_정하기,
        관람위치로가기,
        댄서바라보기,
        흔들거리기,
        박수치기,
        손흔들기,
        환호하기,
        비난하기,
        돈주기,
        애니메이션후대기,//애니메이션 끝날떄까지 기달리기
        피버타임애니메이션,
        피버타임애니메이션대기,
        걷기_지나감,
        뛰기_지나감,
        도착,
    }

    public NavMeshAgent navAgent;
    public Animator anim;

    public Vector3 startPos;
    /// <summary>
    /// Target handed to the agent every frame; it starts as finishPos and becomes a viewer slot
    /// position while the guest watches.
    /// </summary>
    public Vector3 currentPos;
    public Vector3 finishPos;

    /// <summary>
    /// slotNum selects this guest's entry in guestUiList, and viewPosNum is the index of the
    /// claimed viewer slot that CalAnimPlay frees again.
    /// </summary>
    public int slotNum;
    public int viewPosNum;
    /// <summary>
    /// True only from the first frame of watching until CalAnimPlay sends the guest away.
    /// </summary>
    public bool viewflag;

    /// <summary>
    /// Base agent speed for this visit; running phases set navAgent.speed to three times this
    /// value, and walking phases reset it.
    /// </summary>
    public float speed;
    /// <summary>
    /// Index into DancerCharacterList of the dancer this guest turns toward.
    /// </summary>
    public int viewDancer;

    /// <summary>
    /// tempTimer accumulates Time.deltaTime in the watching and waiting states, and waitTimer is
    /// the threshold for the current reaction.
    /// </summary>
    public float tempTimer;
    public float waitTimer;

    public GameObject PiverEffParticle;

    /// <summary>
    /// Reactions left before the guest leaves; CalAnimPlay decrements it and exits at exactly zero.
    /// </summary>
    public int ViewCount;

    private void OnEnable()
    {
        // Components are looked up only on the first enable and are reused on later ones.
        if (navAgent == null)
        {
            navAgent = gameObject.GetComponent<NavMeshAgent>();
        }

        if (anim == null)
        {
            anim = gameObject.GetComponent<Animator>();
        }

        if (PiverEffParticle == null)
        {
            // Transform.Find returns null when no child has this name, so the .gameObject access
            // throws in that case.
            PiverEffParticle = gameObject.transform.Find("GiveDancePriceParticleEff").gameObject;
        }

        int randNum = UnityEngine.Random.Range(0, GameManager.Instance.guestManager.startPosList.Count);
        startPos = GameManager.Instance.guestManager.startPosList[randNum];
        gameObject.transform.position = startPos;
        viewPosNum = 0;
        // The int overload excludes its maximum, so ViewCount is 5 to 9.
        ViewCount = UnityEngine.Random.Range(5, 10);

        navAgent.enabled = true;
        viewflag = false;

        randNum = UnityEngine.Random.Range(0, GameManager.Instance.guestManager.finishPosList.Count);
        finishPos = GameManager.Instance.guestManager.finishPosList[randNum];
        // The finish point takes the spawn height, so only x and z differ from it.
        finishPos.y = gameObject.transform.position.y;
        currentPos = finishPos;
        // The float overload includes both ends, giving a speed from 1.5 to 2.
        speed = UnityEngine.Random.Range(1.5f, 2f);
        navAgent.speed = speed;

        state = State.시작;

        // Deactivating the object stops both coroutines, and the next OnEnable re-rolls every
        // value above and starts them again.
        StartCoroutine("UpdateCoru");
        StartCoroutine("DancePriceGiveCoru");
    }

    IEnumerator UpdateCoru()
    {
        while (true)
        {
            switch (state)
            {
                case State.시작:
                    // Range(0, 5) yields 0 to 4, so one guest in five starts running at triple
                    // speed.
                    int randNum2 = UnityEngine.Random.Range(0, 5);

                    if (randNum2 == 0)
                    {
                        navAgent.speed *= 3;
                        state = State.뛰기_출발;
                    }
                    else
                    {
                        state = State.걷기_출발;
                    }
                    break;

                case State.걷기_출발:
                    anim.Play("Walking");
                    state = State.관람여부체크;
                    break;

                case State.뛰기_출발:
                    anim.Play("Running");
                    state = State.관람여부체크;
                    break;

                case State.관람여부체크:
                    bool viewChk = false;
                    // viewChk ends true only when every slot flag is true. Any free slot makes it
                    // false, and an empty list also leaves it false.
                    for (int i = 0; i < GameManager.Instance.guestManager.ViewerPosFlagList.Count; i++)
                    {
                        if (GameManager.Instance.guestManager.ViewerPosFlagList[i] == false)
                        {
                            viewChk = false;
                            break;
                        }
                        viewChk = true;
                    }

                    if (viewChk == false)
                    {
                        int reinforceLevel = GameManager.Instance.reinforceLevelList[2];
                        List<ReinforceInfo> reinforceInfoList = GameManager.Instance.reinforceInfoDic[2];
                        // Rolls 1 to 100 against the value at the current level of reinforcement
                        // entry 2. For example, a value of 30 lets rolls 1 to 30 through, a 30
                        // percent chance to stay and watch.
                        int value = UnityEngine.Random.Range(1, 101);
                        if (value <= reinforceInfoList[reinforceLevel].value)
                        {
                            List<bool> ViewerPosFlagList = GameManager.Instance.guestManager.ViewerPosFlagList;

                            for (int i = 0; i < ViewerPosFlagList.Count; i++)
                            {
                                // A taken slot undoes i and retries, so the loop keeps drawing
                                // until it lands on a free slot, which the check above guarantees
                                // exists.
                                int position = UnityEngine.Random.Range(0, ViewerPosFlagList.Count);

                                if (ViewerPosFlagList[position] == true)
                                {
                                    i--;
                                    continue;
                                }
                                else
                                {
                                    viewPosNum = position;
                                    GameManager.Instance.guestManager.ViewerPosFlagList[position] = true;
                                    currentPos = GameManager.Instance.guestManager.ViewerPosList[position];
                                    state = State.관람할댄서_정하기;
                                    break;
                                }
                            }

                            // Speed is reset from the base first because the start step may
                            // already have tripled it; during fever time the guest runs to its
                            // slot.
                            if (GameManager.Instance.touchMoneyPiver.piverFlag)
                            {
                                navAgent.speed = speed;
                                navAgent.speed *= 3;
                                anim.Play("Running");
                            }
                            else
                            {
                                navAgent.speed = speed;
                                anim.Play("Walking");
                            }
                        }
                        else
                        {
                            // A passing guest keeps currentPos as finishPos and again has a one in
                            // five chance to run.
                            randNum2 = UnityEngine.Random.Range(0, 5);

                            if (randNum2 == 0)
                            {
                                navAgent.speed = speed;
                                navAgent.speed *= 3;
                                anim.CrossFadeInFixedTime("Running", 0.3f);
                                state = State.뛰기_지나감;
                            }
                            else
                            {

                                navAgent.speed = speed;
                                anim.CrossFadeInFixedTime("Walking", 0.3f);
                                state = State.걷기_지나감;
                            }
                        }
                    }
                    else
                    {
                        randNum2 = UnityEngine.Random.Range(0, 5);

                        if (randNum2 == 0)
                        {
                            navAgent.speed = speed;
                            navAgent.speed *= 3;
                            anim.CrossFadeInFixedTime("Running", 0.3f);
                            state = State.뛰기_지나감;
                        }
                        else
                        {

                            navAgent.speed = speed;
                            anim.CrossFadeInFixedTime("Walking", 0.3f);
                            state = State.걷기_지나감;
                        }
                    }
                    break;

                case State.관람할댄서_정하기:
                    int dancerCount = 0;
                    List<GameObject> DancerCharacterList = GameManager.Instance.dancerManager.DancerCharacterList;
                    for (int i = 0; i < DancerCharacterList.Count; i++)
                    {
                        if (DancerCharacterList[i].activeSelf == true)
                        {
                            dancerCount++;
                        }
                    }

                    // Picks an index below the number of active dancers; with no dancer active,
                    // Range(0, 0) gives 0.
                    viewDancer = UnityEngine.Random.Range(0, dancerCount);

                    state = State.관람위치로가기;
                    break;

                case State.관람위치로가기:
                    // Becomes true once the guest reaches the claimed viewer slot position.
                    if (AtCurrentPos())
                    {
                        int randNum = UnityEngine.Random.Range(0, 2);
                        if (randNum == 0)
                        {
                            anim.CrossFadeInFixedTime("Clapping", 0.3f);
                        }
                        else
                        {
                            anim.CrossFadeInFixedTime("HappyIdle", 0.3f);
                        }
                        state = State.댄서바라보기;
                    }
                    break;

                case State.댄서바라보기:
                    viewflag = true;
                    // These UI refreshes run on every frame spent in this state, not just once.
                    GameManager.Instance.topUi.CalGuestCount();
                    GameManager.Instance.topUi.ViewTraningValue();
                    // posX is a signed x offset from the slot, so any position left of the slot,
                    // or less than 5 units right of it, turns toward the dancer.
                    float posX = gameObject.transform.localPosition.x - currentPos.x;
                    if (posX < 5f)
                    {
                        DancerCharacterList = GameManager.Instance.dancerManager.DancerCharacterList;
                        Vector3 targetDir = DancerCharacterList[viewDancer].transform.position - this.transform.position;
                        targetDir.Normalize();
                        Quaternion lookAtRot = Quaternion.LookRotation(targetDir);
                        // Slerp by 5 * deltaTime closes part of the remaining angle each frame,
                        // about 8 percent at 60 frames per second.
                        this.transform.rotation = Quaternion.Slerp(this.transform.rotation, lookAtRot, 5f * Time.deltaTime);
                    }

                    tempTimer = tempTimer + Time.deltaTime;
                    // After just over 2 seconds, fever time switches the guest to the fever
                    // animation; otherwise it waits 2 more seconds before its first reaction.
                    if (tempTimer > 2f)
                    {
                        waitTimer = 2f;

                        if (GameManager.Instance.touchMoneyPiver.piverFlag)
                        {
                            ActivePiverEffParticle();
                        }
                        else
                        {
                            state = State.애니메이션후대기;
                        }
                        tempTimer = 0f;
                    }
                    break;

                case State.흔들거리기:
                    anim.CrossFadeInFixedTime("Excited", 0.5f);
                    waitTimer = 5f;
                    state = State.애니메이션후대기;
                    break;

                case State.박수치기:
                    anim.CrossFadeInFixedTime("Clapping", 0.5f);
                    waitTimer = 5f;
                    state = State.애니메이션후대기;
                    break;

                case State.손흔들기:
                    anim.CrossFadeInFixedTime("HappyIdle", 0.5f);
                    waitTimer = 5f;
                    state = State.애니메이션후대기;
                    break;

                case State.환호하기:
                    anim.CrossFadeInFixedTime("Cheering2", 0.5f);
                    waitTimer = 3f;
                    state = State.애니메이션후대기;
                    break;

                case State.돈주기:
                    anim.CrossFadeInFixedTime("Victory Idle", 0.3f);
                    waitTimer = 1.15f;
                    state = State.애니메이션후대기;
                    break;

                case State.애니메이션후대기:
                    tempTimer = tempTimer + Time.deltaTime;
                    if (tempTimer > waitTimer)
                    {
                        tempTimer = 0f;
                        // Range(0, 7) gives 0 to 6. Values 0 to 3 map to one reaction each and 4
                        // to 6 all fall to 흔들거리기, so that reaction is picked 3 times in 7.
                        int randNum = UnityEngine.Random.Range(0, 7);
                        switch (randNum)
                        {
                            case 0:
                                state = State.박수치기;
                                break;

                            case 1:
                                state = State.손흔들기;
                                break;

                            case 2:
                                state = State.환호하기;
                                break;

                            case 3:
                                state = State.돈주기;
                                break;

                            default:
                                state = State.흔들거리기;
                                break;
                        }
                        // Runs after the choice above and, when ViewCount reaches zero, overrides
                        // that choice with 걷기_지나감.
                        CalAnimPlay();
                    }
                    break;

                case State.피버타임애니메이션:
                    anim.CrossFadeInFixedTime("Cheering2", 0.3f);
                    state = State.피버타임애니메이션대기;
                    break;

                case State.피버타임애니메이션대기:
                    // Nothing advances this state here; the guest stays in it until
                    // DIsablePiverEffParticle or another caller changes state.
                    break;

                case State.걷기_지나감:
                    // 목적지까지 거리
                    float distance = Vector3.Distance(transform.position, currentPos);

                    if (distance < 5)
                    {
                        state = State.도착;
                    }
                    break;

                case State.뛰기_지나감:
                    // 목적지까지 거리
                    distance = Vector3.Distance(transform.position, currentPos);

                    // Runners get a wider arrival radius of 8, against 5 for walkers.
                    if (distance < 8)
                    {
                        state = State.도착;
                    }
                    break;

                case State.도착:
                    // Setting currentPos to the current position makes AtCurrentPos true, so the
                    // code after the switch leaves the agent disabled.
                    currentPos = transform.position;
                    if (navAgent.enabled == true)
                    {
                        navAgent.enabled = false;
                    }
                    // This stops both coroutines, but the current pass still runs on to the yield
                    // below.
                    gameObject.SetActive(false);

                    break;
            }

            // The agent is driven until AtCurrentPos and is switched off on arrival so the guest
            // stays put.
            if (!AtCurrentPos())
            {
                // SetDestination needs an enabled agent, so the agent is switched back on before
                // each call.
                if (navAgent.enabled == false)
                {
                    navAgent.enabled = true;
                }
                navAgent.SetDestination(currentPos);
            }
            else
            {
                if (navAgent.enabled == true)
                {
                    navAgent.enabled = false;
                }
            }

            yield return null;
        }
    }

    /// <summary>
    /// Arrival compares truncated x and z. For example, 3.1 and 3.9 both give 3, and -0.5 and 0.5
    /// both give 0.
    /// </summary>
    bool AtCurrentPos()
    {
        // Only x and z are compared, so a height difference never blocks arrival.
        return (int)gameObject.transform.localPosition.x == (int)currentPos.x && (int)gameObject.transform.localPosition.z == (int)currentPos.z;
    }

    IEnumerator DancePriceGiveCoru()
    {
        while (true)
        {
            // Checks once per second, so the UI entry appears up to a second after viewflag turns
            // true, and only once per enable because of the yield break.
            yield return new WaitForSeconds(1f);
            if (viewflag)
            {
                GiveDancePrice();
                yield break;
            }
        }
    }

    public void GiveDancePrice()
    {
        List<GameObject> guestUiList = GameManager.Instance.guestManager.guestUiList;

        // The world position passes through the main camera's viewport into the UI camera's world
        // space, so the entry appears over the guest; z is then set to 0.
        Vector3 uiPosition = UICamera.mainCamera.ViewportToWorldPoint(Camera.main.WorldToViewportPoint(this.gameObject.transform.position));
        uiPosition.z = 0f;

        guestUiList[slotNum].transform.position = uiPosition;
        guestUiList[slotNum].SetActive(true);
    }

    public void CalAnimPlay()
    {
        // ViewCount starts at 5 to 9, so a guest with 5 leaves on the fifth call.
        ViewCount--;

        if (ViewCount == 0)
        {
            currentPos = finishPos;
            navAgent.enabled = true;
            navAgent.SetDestination(currentPos);
            viewflag = false;

            GameManager.Instance.topUi.CalGuestCount();
            GameManager.Instance.topUi.ViewTraningValue();
            List<GameObject> guestUiList = GameManager.Instance.guestManager.guestUiList;

            guestUiList[slotNum].GetComponent<GuestUi>().StopCoroutine("DancePriceGiveCoru");
            guestUiList[slotNum].GetComponent<GuestUi>().StartCoroutine("DiableObj");

            // Freeing the viewer slot lets a later guest's slot check claim it.
            GameManager.Instance.guestManager.ViewerPosFlagList[viewPosNum] = false;

            // DIsablePiverEffParticle sets state to 애니메이션후대기, so it must run before the assignment
            // below, or the guest would stay instead of leaving.
            DIsablePiverEffParticle();
            anim.CrossFadeInFixedTime("Walking", 0.3f);
            state = State.걷기_지나감;

            navAgent.speed = speed;
        }
    }

    /// <summary>
    /// Called from the watching state during fever time; moves the guest to the fever animation and
    /// shows the particle child.
    /// </summary>
    public void ActivePiverEffParticle()
    {
        state = State.피버타임애니메이션;
        PiverEffParticle.SetActive(true);
    }

    public void DIsablePiverEffParticle()
    {
        state = State.애니메이션후대기;
        PiverEffParticle.SetActive(false);
    }
}
