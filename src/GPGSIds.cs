/*
 * Holds one string constant that identifies a leaderboard.
 */
using UnityEngine;

public static class GPGSIds
{
	public const string leaderboard = "LEADERBOARD_ID";
}
