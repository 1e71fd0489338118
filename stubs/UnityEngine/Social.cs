// Stand-in for the sign-in and leaderboard service: nobody is signed in, and no score is taken.
using System;

namespace UnityEngine
{
    public static class Social
    {
        public static readonly LocalUser localUser = new LocalUser();

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            Console.WriteLine("leaderboard " + board + ": score " + score);
            callback(false);
        }

        public static void ShowLeaderboardUI()
        {
            Console.WriteLine("leaderboard shown");
        }

        public class LocalUser
        {
            public void Authenticate(Action<bool> callback)
            {
                callback(false);
            }
        }
    }
}
