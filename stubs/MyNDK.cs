// Stand-in for the native iOS/Android bridge (zUnity.MyNDK: store, notifications, database writes,
// anti-cheat clock). Not a rebuild: it records each call so the host can print it, and calls
// nothing back. Billing answers unpaid: BuyItem credits nothing and VerifyPurchase always refuses.
using System.Collections.Generic;

namespace zUnity
{
	public static class MyNDK
	{
		/// <summary>Every call received, as "Name(arg, arg, ...)".</summary>
		public static readonly List<string> calls = new List<string>();

		static void Record(string name, params object[] args) { calls.Add(name + "(" + string.Join(", ", args) + ")"); }

		public static void BuyItem(string product, string key) { Record("BuyItem", product); }
		public static bool VerifyPurchase(string publicKey, string receipt, string signature) { Record("VerifyPurchase"); return false; }
		public static void SendNotification(string smallText, string header, string text, int seconds, int id) { Record("SendNotification", header, text, seconds, id); }
		public static void CancelAllNotifications() { Record("CancelAllNotifications"); }
		public static void GetNoCheatTimer() { Record("GetNoCheatTimer"); }
		public static void GetSuperNoCheatTimer() { Record("GetSuperNoCheatTimer"); }
		public static void SendTracker() { Record("SendTracker"); }
		public static void WriteToLevels(int levelsId, int playerID, string uniqueID, int level) { Record("WriteToLevels", levelsId, playerID, uniqueID, level); }
		public static void WriteToDatabase(int playerID, int gameTime, int gameSessions, int maxLevel, int mOL, int wAT, int currentPurchases, int averageFps, int dataBaseVersion, string deviceModel, int testFPS, int screenWidth, int screenHeight, int gender, string location,
			int hammersBought, int bucketsBought, int brushesBought, int movesBought, int livesBought,
			int hours0, int hours1, int hours2, int hours3, int hours4, int hours5, int hours6, int hours7, int hours8, int hours9, int hours10, int hours11, int hours12, int hours13, int hours14, int hours15, int hours16, int hours17, int hours18, int hours19, int hours20, int hours21, int hours22, int hours23,
			string debugString1, string debugString2, string sourceStore, string debugString, int gameTime1s, int maxLevel1s, long firstDate, string retention, string uniqueID, int maxDatabaseLevel, string installedApps, string vkID,
			int money, string moneyString, string starsString, int mapMoney, int nValues, int reserved, string data1String, string data2String, int firstLevelWasLoaded, int averageEvaluation, int evaluationTries, string strangeString,
			int firstDBVersion, int totalLooses, int totalShopLaunches, int totalBuyLaunches, int baseFarmLaunches, int baseTotalGold, int baseTotalFishes, int baseTotalBuildings, int gatesOpen)
		{ Record("WriteToDatabase", playerID, gameTime, gameSessions, maxLevel); }
		public static void WriteToGG(int ggID, int gameTime, int gameSessions, int maxLevel, int mOL, int wAT, int currentPurchases, int averageFps, int dataBaseVersion, string deviceModel, int testFPS, int screenWidth, int screenHeight, int gender, string location,
			int hammersBought, int bucketsBought, int brushesBought, int movesBought, int livesBought,
			int hours0, int hours1, int hours2, int hours3, int hours4, int hours5, int hours6, int hours7, int hours8, int hours9, int hours10, int hours11, int hours12, int hours13, int hours14, int hours15, int hours16, int hours17, int hours18, int hours19, int hours20, int hours21, int hours22, int hours23,
			string debugString1, string debugString2, string sourceStore, string debugString, int gameTime1s, int maxLevel1s, long firstDate, string retention, string uniqueID, int maxDatabaseLevel, string installedApps, string vkID,
			int money, string moneyString, string starsString, int mapMoney, int nValues, int reserved, string data1String, string data2String, int firstLevelWasLoaded, int averageEvaluation, int evaluationTries, string strangeString,
			int playerID, int firstDBVersion, int totalLooses, int totalShopLaunches, int totalBuyLaunches, int baseFarmLaunches, int baseTotalGold, int baseTotalFishes, int baseTotalBuildings, int gatesOpen)
		{ Record("WriteToGG", ggID, playerID, gameTime, gameSessions, maxLevel); }
	}
}
