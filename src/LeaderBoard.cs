/*
 * Reports the player's level as a leaderboard score through Unity's Social API and opens
 * leaderboard screens; the report callback only logs the outcome.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;

public class LeaderBoard : MonoBehaviour
{
    private string m_strLeaderBoard = "YOUR_LEADERBOARD_ID";

    public void SendBoardScore()
    {
        Social.ReportScore(GameManager.Instance.gameInfo.level, m_strLeaderBoard, (bool success) => {
            if (success)
            {
                Debug.Log("랭킹 등록 성공 : " + GameManager.Instance.gameInfo.level);
            }
            else
            {
                Debug.Log("랭킹 등록 실패");
            }
        });
    }

    public void ShowLeaderBoard()
    {
        Debug.Log("리드보드 로드");
        Social.ShowLeaderboardUI();
    }

    /// <summary>
    /// Casts Social.Active to PlayGamesPlatform, so it throws InvalidCastException when another
    /// platform is active. Unlike ShowLeaderBoard, it opens only the board m_strLeaderBoard.
    /// </summary>
    public void SpecialShowLeaderBoard()
    {
        Debug.Log("리드보드 로드");
        ((PlayGamesPlatform)Social.Active).ShowLeaderboardUI(m_strLeaderBoard);
    }
}
