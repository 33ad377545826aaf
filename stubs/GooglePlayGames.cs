// Stand-in for the Google Play Games plugin's namespace; its sign-in and leaderboards stand behind Social in UnityEngine.cs.
namespace GooglePlayGames;
