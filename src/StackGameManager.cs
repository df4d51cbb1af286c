/*
 * Runs a turn-based block-stacking game in single-player or two-player mode over a real-time room
 * and sends each move to the peer. Blocks are spawned by prefab index, steered and rotated by
 * touch, then dropped into physics. Settled blocks are tracked in one shared list whose order
 * matches every position packet. FixedUpdate drives the loop: drop timer, settle check, next
 * spawn, and a fall check that ends the game when any block sinks below the limit. In two-player
 * mode a turn ends with a full position sync ('5'), then "syncComplete" and "endTurn" replies, and
 * the other side then starts its own turn.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using SA.Common.Models;
using SA.Common.Pattern;

public class StackGameManager : MonoBehaviour
{
    /// <summary>
    /// Block under player control. It is null between spawns and after the stack settles, and
    /// input, drop and rotate calls do nothing while it is null.
    /// </summary>
    private GameObject currentObject;

    [SerializeField]
    private GameObject objectPref;

    [SerializeField]
    private SsahSprite m_Sprite;

    [SerializeField]
    private SsahUI m_UI;

    private IntTriple master;
    private IntTriple guest;
    /// <summary>
    /// Seconds allowed per turn before the block is dropped automatically; turnTime counts down
    /// from this value.
    /// </summary>
    public float turnTimer = 15f;
    public float turnTime;
    /// <summary>
    /// Accumulates fixed timesteps so that '4' packets go out at most once per
    /// PLAYER_INFO_DURATION.
    /// </summary>
    public float sendTime;
    /// <summary>
    /// Countdown after a drop in two-player mode; when it runs out, CheckInterpolationTime freezes
    /// the rotation of every block.
    /// </summary>
    public float interpolationTime = 15f;
    public bool isGameStart;

    [SerializeField]
    private PhysicsMaterial2D colliderMat;
    /// <summary>
    /// True from the drop until the blocks settle or a sync arrives; it blocks steering, rotating
    /// and a second drop.
    /// </summary>
    private bool isUpdatePosition;
    private float PLAYER_INFO_DURATION = 0.02f;
    private Vector3 tapPointOld = Vector3.zero;
    private Vector3 tapPoint = Vector3.zero;
    private Vector3 feedObject = Vector3.zero;
    private bool allObjectsAreSleeping;
    [SerializeField]
    private List<Rigidbody2D> objects = new List<Rigidbody2D>();
    public int score;
    private float maxHeight;
    /// <summary>
    /// Any block whose y falls below this value ends the game in CheckGameOver.
    /// </summary>
    private float limit = -10f;
    private float interval = 1f;
    public bool isTurn;
    public bool isMulti;
    /// <summary>
    /// True while the turn's block is still held; FixedUpdate then runs CheckTurnTime instead of
    /// CheckInterpolationTime.
    /// </summary>
    public bool isDownTime;
    public bool isMaster;
    /// <summary>
    /// Set by SendSync so StopCheckAndAddObject does not send a second sync in the same turn;
    /// cleared at the next turn start.
    /// </summary>
    private bool isSyncTime;
    /// <summary>
    /// Set when both sides agree on versions during the "master"/"seed" handshake; RecieveSeed and
    /// SendSeed abort the match when it is false.
    /// </summary>
    public bool CheckVersion = false;

    /// <summary>
    /// Handle to the running zoom-out coroutine, kept so StopCameraZoom can cancel it.
    /// </summary>
    private IEnumerator gameOver;

    private void GetInput()
    {
        if (m_UI.MessageWinState == 1 && isMulti) // 멀티일 때 메세지창 떠있으면 넘어가기
            return;

        if (currentObject == null || isUpdatePosition)
            return;

        // Only the first touch steers. Began records the anchor, and Moved shifts the block by the
        // x distance moved since the previous frame.
        if (Input.touchCount > 0)
        {
            var touch = Input.GetTouch(0);
            switch (touch.phase)
            {
                case TouchPhase.Began:
                    // Touches in the bottom 15% of the screen are ignored and do not move the
                    // block.
                    if (Input.mousePosition.y > Screen.height * 0.15f)
                    {
                        tapPointOld = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                        tapPointOld.y = 0f;
                    }
                    break;
                case TouchPhase.Moved:
                    if (Input.mousePosition.y > Screen.height * 0.15f)
                    {
                        tapPoint = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                        tapPoint.y = 0f;
                        tapPoint.z = 0f;
                        // Example: anchor x = 1 and new x = 3 give a shift of 2. A jump larger
                        // than 5 units is dropped, and that return also skips the anchor update
                        // and the send.
                        feedObject.x = tapPoint.x - tapPointOld.x;
                        if (Mathf.Abs(feedObject.x) > 5f)
                            return;
                        currentObject.transform.position += feedObject;
                        // Keeps the block within x in [-12, 12].
                        if (currentObject.transform.position.x > 12f)
                        {
                            currentObject.transform.position = new Vector3(12f, currentObject.transform.position.y, currentObject.transform.position.z);
                        }
                        if (currentObject.transform.position.x < -12f)
                        {
                            currentObject.transform.position = new Vector3(-12f, currentObject.transform.position.y, currentObject.transform.position.z);
                        }
                    }
                    // The new point becomes the anchor, so the next Moved applies only the further
                    // change.
                    tapPointOld = tapPoint;
                    if (isMulti)
                        SendUserMove();
                    break;
                default: break;
            }
        }
    }

    public void SingleStart()
    {
        InputMgr.Instance.isMultiGame = true;
        // Spawns a random prefab at once, because single play has no turn exchange.
        CameraUpAndAddObject(UnityEngine.Random.Range(0, m_Sprite.ObjectPrefabs.Length));
        isGameStart = true;
        isMulti = false;
        maxHeight = 0;
        UnityAnalyticsIntegration.Instance.SendCustomEvent("SsahSinglePlay", "TotalPlay", "Mana");
    }

    /// <summary>
    /// Pre-counts the match as a loss. GameOver turns that into a win, and a disconnect or version
    /// mismatch undoes it.
    /// </summary>
    public void MultiStart()
    {
        InputMgr.Instance.isMultiGame = true;
        isGameStart = true;
        isMulti = true;
        maxHeight = 0;
        SendInfo();
        Debug.Log("MultiStart");
        DataMgr.Instance.Ssah.MultiTotalRecord++;
        DataMgr.Instance.Ssah.MultiLose++;
        DataMgr.Instance.Ssah.Save();
        // A 10-second watchdog; the seed exchange must stop it, or DisconnectedNetwork runs.
        ssahNetworkError = NetworkError();
        StartCoroutine(ssahNetworkError);
        UnityAnalyticsIntegration.Instance.SendCustomEvent("SsahPlay", "Multi", " ");
    }

    //턴 받아서 시작할 때, isTurn : 선턴 여부
    private void RecieveSeed(bool isTurn)
    {
        StopNetworkCoroutine();
        // Without a version match, the counters added by MultiStart are rolled back before the
        // room is left.
        if (!CheckVersion)
        {
            DataMgr.Instance.Ssah.MultiTotalRecord--;
            DataMgr.Instance.Ssah.MultiLose--;
            DataMgr.Instance.Ssah.Save();
            DifferentVersion();
            return;
        }
        // Only the side told it goes first starts a turn. The other waits for "startTurn".
        this.isTurn = isTurn;
        if (this.isTurn)
        {
            SendStartTurn();
        }
    }

    public void SetPlayerInfo(bool b, IntTriple c)
    {
        // Copies the three values field by field into the master triple when b is true, and into
        // the guest triple otherwise.
        if (b)
        {
            master.FirstValue = c.FirstValue;
            master.SecondValue = c.SecondValue;
            master.ThirdValue = c.ThirdValue;
        }
        else
        {
            guest.FirstValue = c.FirstValue;
            guest.SecondValue = c.SecondValue;
            guest.ThirdValue = c.ThirdValue;
        }

    }

    public void SetInfo(string info)
    {
        // Expects "name,<name>,<wins>,<losses>" as built by SendInfo and shows fields 1 to 3 as
        // the opponent's info.
        string[] split = info.Split(',');
        m_UI.SetEnemyInfo(split[1], split[2], split[3]);
    }

    public void ShowMessage(int index)
    {
        m_UI.ShowMessage(index);
    }

    public void GameReset()
    {
        // The count is taken once and index 0 is removed each pass, so every body is destroyed and
        // the list ends empty.
        for (int i = 0, count = objects.Count; i < count; ++i)
        {
            Destroy(objects[0].gameObject);
            objects.Remove(objects[0]);
        }
        // Restores the starting camera position and zoom that the climb and zoom-out coroutines
        // change.
        Camera.main.transform.position = new Vector3(0, 0, -1f);
        Camera.main.orthographicSize = 20f;
        StopCameraZoom();
        isUpdatePosition = false;
        score = 0;
        maxHeight = 0;
        allObjectsAreSleeping = false;
        limit = -10f;
        isTurn = false;
        isMulti = false;
        isMaster = false;
        isDownTime = false;
        isSyncTime = false;
    }

    //벽돌을 밑으로 내립니다.
    public void ObjectDown()
    {
        if (currentObject == null || isUpdatePosition)
            return;

        m_UI.SetActiveTurnTime(false);
        // Turning on simulation hands the block to physics. FixedUpdate then checks for settling
        // because isUpdatePosition is set.
        currentObject.GetComponent<Rigidbody2D>().simulated = true;
        isUpdatePosition = true;
        SoundMgr.Instance.PlayEffect(AchievementKind.ssah_buttonPress);

    }

    public void ObjectRotate()
    {
        if (currentObject == null || isUpdatePosition)
            return;

        // Each press turns the block 30 degrees clockwise, so 12 presses make a full turn.
        currentObject.transform.Rotate(new Vector3(0f, 0f, -30f));
    }

    private void AddObject(int index)
    {
        // Spawns at the horizontal center and three quarters up the screen, at a fixed 2.5 scale,
        // and registers the body so it is synced and checked.
        currentObject = Instantiate(m_Sprite.ObjectPrefabs[index], Camera.main.ScreenToWorldPoint(new Vector3(Screen.width * 0.5f, Screen.height * 0.75f, 250f)), Quaternion.identity);
        currentObject.transform.localScale = new Vector3(2.5f, 2.5f, 1);
        objects.Add(currentObject.GetComponent<Rigidbody2D>());

        // In two-player mode the score counts spawned blocks. Both clients spawn every block, so
        // both scores rise together.
        if (isMulti)
            score++;
    }

    /// <summary>
    /// Raises the camera by 15% of the screen height (from the center to the 65% mark), then
    /// spawns. endPos is computed once, before the move.
    /// </summary>
    private IEnumerator UpCameraAndAddObject(int index)
    {
        var targetpos = Vector3.zero;
        var endPos = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width * 0.5f, Screen.height * 0.65f, -1f));

        // Stops once the camera is within 0.01 units of the target (squared distance 0.0001).
        while ((Camera.main.transform.position - endPos).sqrMagnitude > 0.0001f)
        {
            Camera.main.transform.position = Vector3.SmoothDamp(Camera.main.transform.position, endPos, ref targetpos, 0.008f);
            yield return new WaitForSeconds(0.008f);
        }
        AddObject(index);
    }

    public void StopCameraZoom()
    {
        if (gameOver != null)
        {
            StopCoroutine(gameOver);
            gameOver = null;
        }
    }


    /// <summary>
    /// Sends the final position before a drop. It must run before ObjectDown, which sets
    /// isUpdatePosition and would make this return early.
    /// </summary>
    public void SendDown()
    {
        if (isUpdatePosition)
        {
            return;
        }

        // Ends the hold phase, so FixedUpdate switches from the turn timer to the interpolation
        // countdown.
        isDownTime = false;

        // Layout is a 2-byte char code, then x, y and z-rotation as 4-byte floats at offsets 2, 6
        // and 10, for 14 bytes.
        byte[] b = new byte[14];

        Buffer.BlockCopy(BitConverter.GetBytes('3'), 0, b, 0, 2);
        Buffer.BlockCopy(BitConverter.GetBytes(currentObject.transform.position.x), 0, b, 2, 4);
        Buffer.BlockCopy(BitConverter.GetBytes(currentObject.transform.position.y), 0, b, 6, 4);
        Buffer.BlockCopy(BitConverter.GetBytes(currentObject.transform.rotation.eulerAngles.z), 0, b, 10, 4);
        SendBuffData(b, true);
    }

    public void SendAllObjects()
    {
        // Example: with a 0.02 s fixed step each call sends; with 0.01 s, every second call sends.
        sendTime += Time.fixedDeltaTime;
        if (sendTime >= PLAYER_INFO_DURATION)
        {
            sendTime = 0;
        }
        else
        {
            return;
        }
        // Holds 12 bytes per block after the 2-byte code; 3 blocks give 38 bytes. The stream is
        // unreliable because each packet replaces the last.
        byte[] b = new byte[4 * objects.Count * 3 + 2];

        Buffer.BlockCopy(BitConverter.GetBytes('4'), 0, b, 0, 2);

        for (int i = 0; i < objects.Count; i++)
        {
            Buffer.BlockCopy(BitConverter.GetBytes(objects[i].transform.position.x), 0, b, i * 3 * 4 + 2, 4);
            Buffer.BlockCopy(BitConverter.GetBytes(objects[i].transform.position.y), 0, b, (1 + i * 3) * 4 + 2, 4);
            Buffer.BlockCopy(BitConverter.GetBytes(objects[i].transform.rotation.eulerAngles.z), 0, b, (2 + i * 3) * 4 + 2, 4);
        }

        SendBuffData(b, false);
    }

    /// <summary>
    /// Streams the held block's pose unreliably on every drag frame.
    /// </summary>
    private void SendUserMove()
    {
        byte[] b = new byte[14];

        Buffer.BlockCopy(BitConverter.GetBytes('2'), 0, b, 0, 2);
        Buffer.BlockCopy(BitConverter.GetBytes(currentObject.transform.position.x), 0, b, 2, 4);
        Buffer.BlockCopy(BitConverter.GetBytes(currentObject.transform.position.y), 0, b, 6, 4);
        Buffer.BlockCopy(BitConverter.GetBytes(currentObject.transform.rotation.eulerAngles.z), 0, b, 10, 4);
        SendBuffData(b, false);
    }

    //턴 시작
    public void SendStartTurn()
    {
        isSyncTime = false;
        isDownTime = true;
        turnTime = turnTimer;
        m_UI.SetActiveTurnTime(true);
        m_UI.SetActiveTurnText(true);
        // The prefab index is chosen here and sent, so the peer spawns the same block.
        var index = UnityEngine.Random.Range(0, m_Sprite.ObjectPrefabs.Length);
        string w = "startTurn," + index;
        SendData(w, true);

        CameraUpAndAddObject(index);
    }
    private void RecieveStartTurn(int index)
    {
        // An out-of-range index from the peer is ignored, so no block is spawned.
        if (index < 0 || index >= m_Sprite.ObjectPrefabs.Length)
            return;
        CameraUpAndAddObject(index);
        m_UI.SetActiveTurnText(true);
    }

    #region sync

    //턴 종료. 상태 동기화 후 턴을 바꿈.
    public void SendSync()
    {
        // Undoes the rotation freeze from CheckInterpolationTime. Only objects[0] is tested, as
        // all blocks are frozen together.
        if (objects[0].constraints != RigidbodyConstraints2D.None)
        {
            for (var i = 0; i < objects.Count; i++)
            {
                objects[i].constraints = RigidbodyConstraints2D.None;
            }
            Debug.Log("SendSync None");
        }

        isTurn = false;
        isSyncTime = true;
        interpolationTime = 15f;
        // Physics is paused so the positions sent here stay in place while the peer applies them.
        EnablePhysics(false);

        // Same layout as the '4' stream, but sent reliably because it closes the turn.
        byte[] b = new byte[4 * objects.Count * 3 + 2];

        Buffer.BlockCopy(BitConverter.GetBytes('5'), 0, b, 0, 2);

        for (int i = 0; i < objects.Count; i++)
        {
            Buffer.BlockCopy(BitConverter.GetBytes(objects[i].transform.position.x), 0, b, i * 3 * 4 + 2, 4);
            Buffer.BlockCopy(BitConverter.GetBytes(objects[i].transform.position.y), 0, b, (1 + i * 3) * 4 + 2, 4);
            Buffer.BlockCopy(BitConverter.GetBytes(objects[i].transform.rotation.eulerAngles.z), 0, b, (2 + i * 3) * 4 + 2, 4);
        }

        SendBuffData(b, true);
    }
    //동기화 패킷('5')을 받으면 실행
    public void RecieveSync(byte[] packet)
    {
        // Applies only as many slots as both the packet and the list hold. Example: 38 bytes and 5
        // local blocks give (38-2)/12 = 3 slots.
        int count = Mathf.Min(objects.Count, Mathf.Max(0, (packet.Length - 2) / 12));
        for (int i = 0; i < count; i++)
        {
            objects[i].transform.position = new Vector3(BitConverter.ToSingle(packet, 2 + i * 12), BitConverter.ToSingle(packet, 6 + i * 12), 250f);
            objects[i].transform.rotation = Quaternion.Euler(0, 0, BitConverter.ToSingle(packet, 10 + i * 12));
        } 

        // Clears the finished turn's state on the receiving side, then acknowledges so the sender
        // can end its turn.
        isUpdatePosition = false;
        currentObject = null;
        m_UI.SetTextwhenSuccessPillup(score);

        SendSyncComplete();
    }

    public void SendSyncComplete()
    {
        string str = "syncComplete,";

        SendData(str, true);
    }

    public void RecieveSyncComplete()
    {
        // The sync was applied by the peer, so the turn can be handed over.
        SendEndTurn();
    }

    #endregion
    #region sync coroutine

    public void CheckInterpolationTime()
    {
        // After 15 seconds without settling, every block is frozen against rotation, which helps
        // the stack come to rest.
        interpolationTime -= Time.fixedDeltaTime;
        if (interpolationTime < 0f)
        {
            interpolationTime = 15f;

            for (var i = 0; i < objects.Count; i++)
            {
                objects[i].constraints = RigidbodyConstraints2D.FreezeRotation;
            }

            Debug.Log("interpolation");
        }
    }
    #endregion

    //턴 종료, 나의 턴 동기화가 끝나고 메세지를 수신한 후 자신의 턴을 띄우는 과정
    public void SendEndTurn()
    {
        // Received by the peer's RecieveEndTurn, which starts that side's turn.
        string w = "endTurn,";
        SendData(w, true);
    }

    private void RecieveEndTurn()
    {
        // Restores the physics that SendSync or the peer's sync paused, then spawns the next block
        // for this side.
        isTurn = true;
        EnablePhysics(true);
        SendStartTurn();
    }

    private void EnablePhysics(bool b)
    {
        for (int i = 0, count = objects.Count; i < count; ++i)
        {
            objects[i].simulated = b;
        }
    }
    #region connect
    private void HackDetected()
    {
        Debug.Log("detected");
        Application.Quit();
    }
    #endregion
    //러프 포지션 동기화를 위한 replay 메세지.
    public void RecieveUserMove(byte[] packet)
    {
        // Packets shorter than 14 bytes are ignored. Received positions use a fixed z of 250.
        if (currentObject == null || packet.Length < 14)
            return;
        currentObject.transform.position = new Vector3(BitConverter.ToSingle(packet, 2), BitConverter.ToSingle(packet, 6), 250f);
        currentObject.transform.rotation = Quaternion.Euler(0, 0, BitConverter.ToSingle(packet, 10));
    }

    public void RecieveDown(byte[] packet)
    {
        // Applies the pose from the peer's drop packet to the local copy of its held block.
        if (currentObject == null || packet.Length < 14)
            return;
        currentObject.transform.position = new Vector3(BitConverter.ToSingle(packet, 2), BitConverter.ToSingle(packet, 6), 250f);
        currentObject.transform.rotation = Quaternion.Euler(0, 0, BitConverter.ToSingle(packet, 10));
    }

    public void RecieveAllObjects(byte[] packet)
    {
        // Same slot rule as RecieveSync, but leaves turn state unchanged.
        int count = Mathf.Min(objects.Count, Mathf.Max(0, (packet.Length - 2) / 12));
        for (int i = 0; i < count; i++)
        {
            objects[i].transform.position = new Vector3(BitConverter.ToSingle(packet, i * 3 * 4 + 2), BitConverter.ToSingle(packet, (1 + i * 3) * 4 + 2), 250f);
            objects[i].transform.rotation = Quaternion.Euler(0, 0, BitConverter.ToSingle(packet, (2 + i * 3) * 4 + 2));
        }
    }

    //해당 프레임에서 최대높이 체크 ( 카메라 팔로우 때문에 ) 최대높이인 벽돌을 체크하는 함수
    public void CheckHeight()
    {
        // maxHeight only rises during a game; it is reset to 0 at start and reset.
        for (int i = 0, count = objects.Count; i < count; ++i)
        {
            if (maxHeight < objects[i].position.y)
            {
                maxHeight = objects[i].position.y;
            }
        }
    }

    //게임 종료
    public void CheckGameOver()
    {
        // The first block found below limit ends the game, and the loop stops so GameOver runs
        // once.
        for (int i = 0, count = objects.Count; i < count; ++i)
        {
            if (objects[i].position.y < limit)
            {
                GameOver();
                break;
            }
        }
    }

    //게임 종료 처리, 종료하고 카메라 줌아웃

    public void GameOver()
    {
        // Cancels the watchdog and clears the version flag, so the next match must repeat the
        // handshake.
        StopNetworkCoroutine();
        CheckVersion = false;
        isGameStart = false;
        isMaster = false;

        gameOver = CameraZoomout();
        StartCoroutine(gameOver);

        if (isMulti)
        {

            // The side whose turn it was when a block fell loses. The other side turns the
            // pre-counted loss from MultiStart into a win.
            if (isTurn)
            {
                m_UI.GameOver(false, score, false);

                SoundMgr.Instance.PauseBG();
                SoundMgr.Instance.PlayEffect(AchievementKind.multi_lose);
            }
            else
            {
                DataMgr.Instance.Ssah.MultiWin++;
                DataMgr.Instance.Ssah.MultiLose--;

                m_UI.GameOver(false, score, true);

                SoundMgr.Instance.PauseBG();
                SoundMgr.Instance.PlayEffect(AchievementKind.multi_win);
            }

            DataMgr.Instance.Ssah.Save();
        }
        else
        {
            SoundMgr.Instance.PauseBG();
            SoundMgr.Instance.PlayEffect(AchievementKind.multi_win);

            // Single play shows whether the score beat the stored best.
            m_UI.GameOver(CheckBest(), score, false);
        }
    }

    //베스트 스코어 체크 후 액션은 넘김
    private bool CheckBest()
    {
        // Only a strictly higher score replaces the best; an equal score does not.
        if (score > DataMgr.Instance.Ssah.SingleBestScore)
        {
            DataMgr.Instance.Ssah.SetBestScore(score);

            return true;
        }
        return false;
    }

    //게임 오버 애니매이션(카메라줌아웃)
    private IEnumerator CameraZoomout()
    {
        float t = 0.0f;
        float timenow = 2f;
        float start = Camera.main.orthographicSize;
        // The zoom target adds the camera's height to the current size. Example: size 20 at y 30
        // zooms out to 50.
        float end = Camera.main.orthographicSize + Camera.main.transform.position.y;
        while (t < timenow)
        {
            // t rises by half the frame time, so the size reaches end after 2 seconds. Lerp clamps
            // t at 1, and the loop holds that size until t reaches 2, at about 4 seconds.
            t += Time.deltaTime / timenow;
            Camera.main.orthographicSize = Mathf.Lerp(start, end, t);
            yield return null;
        }

        gameOver = null;
    }

   
    public void CheckTurnTime()
    {
        // On expiry, the timer resets to turnTimer and the block is sent and dropped exactly as a
        // button drop would be.
        turnTime -= Time.fixedDeltaTime;

        if (turnTime < 0)
        {
            turnTime = turnTimer;
            SendDown();
            ObjectDown();
        }
    }

    #region Check Physics

    //모든 벽돌이 멈췄는지 체크
    public void CheckAllObjectStop()
    {
        // A single awake body keeps the flag false, so StopCheckAndAddObject waits.
        allObjectsAreSleeping = true;

        for (int i = 0, count = objects.Count; i < count; ++i)
        {
            if (!objects[i].IsSleeping())
            {
                allObjectsAreSleeping = false;
                break;
            }
        }

        if (allObjectsAreSleeping)
        {
            isUpdatePosition = false;
            currentObject = null;

            // Single play scores each settled drop; two-player play scores at spawn instead.
            if (!isMulti)
                score++;

            m_UI.SetTextwhenSuccessPillup(score);
        }
    }
    #endregion

    #region Camera zoom and add object

    //카메라 & 오브젝트 줌, 물리효과 체크,
    public void StopCheckAndAddObject()
    {
        if (allObjectsAreSleeping)
        {
            // Single play spawns the next block right away; two-player play ends the turn with one
            // sync.
            if (!isMulti)
            {
                CameraUpAndAddObject(UnityEngine.Random.Range(0, m_Sprite.ObjectPrefabs.Length));
            }
            else if (!isSyncTime)
            {
                SendSync();
            }
        }
    }

    private void CameraUpAndAddObject(int index)
    {
        // Clearing the flag stops StopCheckAndAddObject from spawning again on the next fixed
        // step.
        allObjectsAreSleeping = false;
        CheckHeight();

        //물체 높이가 바깥으로 넘어서면
        if (Camera.main.WorldToScreenPoint(new Vector3(0, maxHeight, 0)).y > Screen.height * 0.6f)
        {
            // The block appears only after the camera has finished rising above a stack past 60%
            // of screen height.
            StartCoroutine(UpCameraAndAddObject(index));
        }
        else
        {
            AddObject(index);
        }
    }
    #endregion

    #region Network

    public void Recieve(GP_RTM_Network_Package package)
    {
        // Binary packets start with a 2-byte char code: '2' move, '3' drop, '4' stream, '5' sync.
        // Text messages start with a letter, so they fall through to the text parser.
        if (package.buffer == null || package.buffer.Length < 2)
            return;

        char q = BitConverter.ToChar(package.buffer, 0);

        if (q == '2')
        {
            RecieveUserMove(package.buffer);
            return;
        }

        if (q == '3')
        {
            RecieveDown(package.buffer);
            return;
        }

        if (q == '4')
        {
            RecieveAllObjects(package.buffer);
            return;
        }

        if (q == '5')
        {
            RecieveSync(package.buffer);
            return;
        }

        //다른 플레이어의 입력값 수신 처리
        UTF8Encoding encoding = new UTF8Encoding();
        string receiveString = encoding.GetString(package.buffer);
        // Text messages are comma-separated, and field 0 names the message.
        string[] splitReceive = receiveString.Split(',');

        switch (splitReceive[0])
        {
            case "seed":
                Debug.Log(splitReceive.Length + " Length");
                // Field 2 of "seed" is the peer's version verdict; only "True" sets CheckVersion
                // here.
                if (splitReceive.Length > 2)
                {
                    Debug.Log(Convert.ToBoolean(splitReceive[2]));
                    if (Convert.ToBoolean(splitReceive[2]))
                    {
                        CheckVersion = true;
                    }
                }
                // Field 1 says whether this side goes first. It holds the sender's negated isTurn,
                // so the side that sent "master" takes the first turn.
                RecieveSeed(Convert.ToBoolean(splitReceive[1]));
                break;

            case "startTurn":
                RecieveStartTurn(Convert.ToInt32(splitReceive[1]));
                break;

            case "syncComplete":
                RecieveSyncComplete();
                break;

            case "endTurn":
                RecieveEndTurn();
                break;

            case "master":
                // A repeated "master" message is ignored.
                if (isMaster)
                    return;
                isMaster = true;
                if (splitReceive.Length > 1)
                {
                    Debug.Log(splitReceive[1]);
                    Debug.Log(Application.version);
                    
                    // The peer's version string passes unless it is empty or one of the listed
                    // values.
                    if (!splitReceive[1].Equals(string.Empty) && //Platform VersionNum
                        !splitReceive[1].Equals("1.5.8") &&
                        !splitReceive[1].Equals("1.6.0")&&
                    !splitReceive[1].Equals("1.6.1"))
                    {
                        CheckVersion = true;
                    }
                }
                // Replies with the first-turn flag and the version verdict.
                SendSeed();
                break;

            case "name":
                SetInfo(receiveString);
                break;

            case "ImOut":
                EnemyOut();
                break;

            case "message":
                ShowMessage(Convert.ToInt32(splitReceive[1]));
                break;
        }

    }

    void DisconnectedNetwork()
    {
        Debug.Log("Network Error");
        Debug.Log("isGameStart : " + isGameStart);
        Debug.Log("isMaster : " + isMaster);
        Debug.Log("isMulti : " + isMulti);
        Debug.Log("isTurn : " + isTurn);

        // GameReset clears the modes, and the pre-counted match from MultiStart is then removed
        // from the record before leaving the room.
        GameReset();
        isGameStart = false;
        isMulti = false;
        isMaster = false;
        isTurn = false;
        DataMgr.Instance.Ssah.MultiLose--;
        DataMgr.Instance.Ssah.MultiTotalRecord--;
        DataMgr.Instance.Ssah.Save();
        GooglePlayRTM.Instance.LeaveRoom();

        m_UI.OpenSceneMainAndSsahMulti();
        UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneTown.spriteArr[8], StackGameTexts.NetworkUnstableMessage[Localization.CurrentLanguageIndex]);
    }

    private string GetMasterID()
    {
        string[] ids = new string[2];
        for (int i = 0; i < 2; i++)
        {
            ids[i] = GooglePlayRTM.Instance.currentRoom.participants[i].id;
        }
        Array.Sort(ids);
        return ids[0];
    }

    private byte[] Combine(byte[] first, byte[] second)
    {
        byte[] result = new byte[first.Length + second.Length];
        Buffer.BlockCopy(first, 0, result, 0, first.Length);
        Buffer.BlockCopy(second, 0, result, first.Length, second.Length);
        return result;
    }

    #endregion
    #region Send Network Message

    /// <summary>
    /// Text is sent as UTF-8 bytes to all participants. Reliable delivery is used for turn control
    /// and unreliable delivery for frequent pose updates.
    /// </summary>
    public void SendData(string str, bool isReliable)
    {
        UTF8Encoding encoding = new UTF8Encoding();
        byte[] b = encoding.GetBytes(str);
        if (isReliable)
        {
            GooglePlayRTM.Instance.SendDataToAll(b, GP_RTM_PackageType.RELIABLE);
        }
        else
        {
            GooglePlayRTM.Instance.SendDataToAll(b, GP_RTM_PackageType.UNRELIABLE);
        }
    }

    public void SendBuffData(byte[] b, bool isReliable)
    {
        if (isReliable)
        {
            GooglePlayRTM.Instance.SendDataToAll(b, GP_RTM_PackageType.RELIABLE);
        }
        else
        {
            GooglePlayRTM.Instance.SendDataToAll(b, GP_RTM_PackageType.UNRELIABLE);
        }
    }

    /// <summary>
    /// Sends a message index that the peer shows through ShowMessage.
    /// </summary>
    public void SendMessage(int index)
    {
        string str = "message," + index.ToString();
        SendData(str, true);
    }

    public void SendUserData()
    {
        string str = "user,";
        SendData(str, true);
    }

    public void SendCallMaster()
    {
        // The participant in slot 0 takes isTurn and sends "master" with its version. The other
        // side answers with "seed".
        if (GooglePlayRTM.Instance.currentRoom.participants[0].playerId == GooglePlayManager.Instance.player.playerId)
        {
            isTurn = true;
        }

        if (isTurn)
        {
            string message = "master," + Application.version;//Platform VersionNum

            UTF8Encoding encoding = new UTF8Encoding();
            byte[] b = encoding.GetBytes(message);
            GooglePlayRTM.Instance.SendDataToAll(b, GP_RTM_PackageType.RELIABLE);
        }

        Debug.Log("SendCallMaster");
        m_UI.GameStart(true);
    }

    /// <summary>
    /// Stops the watchdog on the "master" receiver. The seed is still sent after a mismatch, so the
    /// peer can read the verdict.
    /// </summary>
    public void SendSeed()
    {
        StopNetworkCoroutine();
        if (!CheckVersion)
        {
            DataMgr.Instance.Ssah.MultiTotalRecord--;
            DataMgr.Instance.Ssah.MultiLose--;
            DataMgr.Instance.Ssah.Save();
            DifferentVersion();
        }

        // Example: this side has isTurn false and a matching version, so it sends "seed,True,True"
        // and the peer moves first.
        string str = "seed," + !isTurn + "," + CheckVersion;
        SendData(str, true);
    }

    /// <summary>
    /// Resets the game, leaves the room, returns to the menu and shows a popup with the fixed text
    /// below.
    /// </summary>
    private void DifferentVersion()
    {
        Debug.Log("DifferentVersion");

        StopNetworkCoroutine();

        GameReset();

        isGameStart = false;
        isMulti = false;
        isMaster = false;
        GooglePlayRTM.Instance.LeaveRoom();

        m_UI.OpenSceneMainAndSsahMulti();
        UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneTown.spriteArr[8], "상대방이 이전 버전 사용자입니다.\n현재 버전은 성능이 개선된 최신 버전이라,\n최신 버전 사용자 끼리만 매칭이 가능합니다.\n다시 한번 시도해주세요^^");
    }
    public void SendInfo()
    {
        // Parsed on the peer by SetInfo. Fields are name, wins and losses.
        string str = "name," + GooglePlayManager.Instance.player.name + "," + DataMgr.Instance.Ssah.MultiWin + "," + DataMgr.Instance.Ssah.MultiLose;

        SendData(str, true);
    }
    #endregion

    //상대가 나갔을 때 게임 종료 처리
    public void EnemyOut()
    {
        StopNetworkCoroutine();
        if (isGameStart)
        {
            // With isTurn cleared, GameOver counts this side as the winner.
            isTurn = false;
            m_UI.SetActiveTurnTime(false);

            GameOver();
            isUpdatePosition = false;
            allObjectsAreSleeping = false;
            isMulti = false;
            isDownTime = false;
            isSyncTime = false;
            isMaster = false;
        }
    }

    /// <summary>
    /// Same as EnemyOut except that isMaster is left unchanged.
    /// </summary>
    public void LeftEnemy()
    {
        StopNetworkCoroutine();
        if (isGameStart)
        {
            isTurn = false;
            m_UI.SetActiveTurnTime(false);

            GameOver();
            isUpdatePosition = false;
            allObjectsAreSleeping = false;
            isMulti = false;
            isDownTime = false;
            isSyncTime = false;
        }
    }

    //네트워크 에러에 대한 예외처리 코루틴
    private IEnumerator NetworkError()
    {
        // Counts frame time. If 10 seconds pass before StopNetworkCoroutine runs, the match is
        // torn down.
        var test = 0f;

        while (true)
        {
            test += Time.deltaTime;
            if (test > 10f)
            {
                DisconnectedNetwork();
                ssahNetworkError = null;
                yield break;
            }
            yield return null;
        }
    }

    /// <summary>
    /// Safe to call when no watchdog is running; the handle is cleared so a later stop does
    /// nothing.
    /// </summary>
    private void StopNetworkCoroutine()
    {
        if (ssahNetworkError != null)
        {
            StopCoroutine(ssahNetworkError);
            ssahNetworkError = null;
        }

    }

    #region 라이프 싸이클

    private void Awake()
    {
        // Keeps one instance; a later copy destroys its own GameObject.
        if (instance != null)
        {
            Destroy(gameObject);
            return;
        }

        instance = this;
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }

    private void OnEnable()
    {
        // Subscribes on enable and unsubscribes in OnDisable, so packets are handled only while
        // active and the handler is not added twice.
        GooglePlayRTM.ActionDataRecieved += Recieve;
        score = 0;
    }

    private void OnDisable()
    {
        GooglePlayRTM.ActionDataRecieved -= Recieve;
    }

    private void FixedUpdate()
    {
        if (isGameStart)
        {
            if (isMulti)
            {
                // Only the side whose turn it is runs timers, settle checks, spawning and input.
                // Both sides check for game over.
                if (isTurn)
                {
                    if (isUpdatePosition)
                    {
                        CheckAllObjectStop();
                        SendAllObjects();
                    }

                    if (isDownTime)
                    {
                        CheckTurnTime();
                    }
                    else
                    {
                        CheckInterpolationTime();
                    }

                    StopCheckAndAddObject();
                    GetInput();

                }
                CheckGameOver();
            }
            else
            {
                if (isUpdatePosition)
                {
                    CheckAllObjectStop();
                }

                StopCheckAndAddObject();
                GetInput();
                CheckGameOver();
            }
        }
    }

    private void OnApplicationPause (bool pause)
    {
        if (isMulti && pause)
        {
            // Marking this side's turn makes GameOver record a loss here. "ImOut" lets the peer
            // record the win through EnemyOut.
            isTurn = true;
            m_UI.SetActiveTurnTime(false);

            string issueMessage = "ImOut,";

            System.Text.UTF8Encoding encoding = new System.Text.UTF8Encoding();
            byte[] b = encoding.GetBytes(issueMessage);
            SA.Common.Pattern.Singleton<GooglePlayRTM>.Instance.SendDataToAll(b, GP_RTM_PackageType.RELIABLE);
            if (isGameStart)
            {
                GameOver();
            }
        }
    }

    #endregion

    #region public and private variables
    /// <summary>
    /// Handle to the watchdog coroutine started by MultiStart; null when it is not running.
    /// </summary>
    System.Collections.IEnumerator ssahNetworkError;

    static StackGameManager instance;

    public static StackGameManager Instance
    {
        get
        {
            return instance;
        }
    }

    static Dictionary<string, int> scene;
    #endregion
}
