// Stand-ins for the Unity engine, game services, device, statistics, saves, progress and the game's server.
using System;
using System.Collections;
using UnityEngine;

namespace UnityEngine
{
    public class MonoBehaviour
    {
        /// <summary>
        /// Runs the routine through at once and returns null; Unity steps it over frames and
        /// returns a Coroutine.
        /// </summary>
        public object StartCoroutine(IEnumerator routine) { while (routine.MoveNext()) { } return null; }
    }

    public static class Debug
    {
        /// <summary>
        /// Prints to standard output; Unity writes to its own console and log.
        /// </summary>
        public static void Log(object message) { Console.WriteLine(message); }
    }
}

public class LeaderboardAchievementService
{
    public static LeaderboardAchievementService instance = new LeaderboardAchievementService();
    public static string player;
    public static void Init(Action<bool> onReady) { onReady(player != null); }
    public static bool IsAuthenticated() { return player != null; }
    public static string GetUserId() { return player; }
    public static void ShowLeaderboard(string id) { Debug.Log("leaderboard " + id); }
    public static void PublishScore(string campaign, int levelIndex, int score) { Debug.Log("score " + score + " on " + campaign + levelIndex); }
    public string GetLeaderboardId(string campaign, int levelIndex) { return campaign + "_" + levelIndex; }
}

public static class FCMBridge
{
    public static void GetGoogleAdId(Action<string> callback) { callback(Guid.NewGuid().ToString()); }
}

public static class DeviceUniqueIdentifier
{
    public static string Get() { return Environment.MachineName; }
}

public static class StatisticCollector
{
    public static void SetUserId(string userId) { }
}

public static class Integration
{
    public static void OnAuthorizationSuccessSaveReady() { }
}

public static class OnlineSaves
{
    public static void Reinit() { Debug.Log("saves reinitialised"); }
}

public static class ProgressLogic
{
    public static int score;
    public static int GetLeaderboardScore() { return score; }
}

public static class GameServer
{
    public static IEnumerator Send(AuthRequest request) { Debug.Log("server: " + request.type + " " + request.id); yield break; }
}
