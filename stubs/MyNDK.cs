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
		public static bool VerifyPurchase(string receipt, string signature) { Record("VerifyPurchase"); return false; }
		public static void SendNotification(string smallText, string header, string text, int seconds, int id) { Record("SendNotification", header, text, seconds, id); }
		public static void CancelAllNotifications() { Record("CancelAllNotifications"); }
		public static void GetNoCheatTimer() { Record("GetNoCheatTimer"); }
		public static void GetSuperNoCheatTimer() { Record("GetSuperNoCheatTimer"); }
	}
}
