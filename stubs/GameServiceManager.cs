// Stand-in for Easy Mobile's game services (Google Play Games sign-in, leaderboards and
// achievements), not the service: each call prints what it was asked.
using System;

namespace EasyMobile
{
    public static class GameServiceManager
    {
        public static void ShowLeaderboardUI() => Console.WriteLine("GameServices ShowLeaderboardUI");
        public static void ShowAchievementsUI() => Console.WriteLine("GameServices ShowAchievementsUI");
        public static void UnlockAchievement(string name) => Console.WriteLine("GameServices UnlockAchievement " + name);
        public static void ReportScore(long score, string leaderboardName) =>
            Console.WriteLine("GameServices ReportScore " + score + " to " + leaderboardName);
    }
}
