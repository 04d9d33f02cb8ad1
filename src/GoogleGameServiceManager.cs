/*
 * Reports a score to one fixed leaderboard and ignores whether the report succeeds.
 */
using UnityEngine;

public class GoogleGameServiceManager : MonoBehaviour
{
    public string leaderboardId = "CgkIcolorcircle_best_score";

    public void AddScore(long score)
    {
        Social.ReportScore(score, leaderboardId, (bool success) => { });
    }
}
