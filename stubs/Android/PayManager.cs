// Stands in for the phone's Java billing bridge com.omp.common.PayManager (reached through AndroidJavaClass.CallStatic).
using System;
using System.Collections.Generic;
using UnityEngine;

namespace com.omp.common
{
	public static class PayManager
	{
		// Payment.PayWayEnum.ANDROID_MM (China Mobile MM), a real carrier channel: Payment then pays through the
		// game's PayAnd_MM plug-in. The editor's default, 0 (ANDROID_FREE), would not be a carrier channel.
		const int PluginId = 1;
		// MM answers: 102 is ORDER_OK, 401 is BILL_CANCEL_FAIL (the player backed out), which PayAnd_MM reads as Cancelled.
		public const string PaidAnswer = "success#102";
		public const string NotPaidAnswer = "fail#401";

		public static bool settingMoreGames;
		public static string mainChannelId = "mm";
		public static string channelId = "mm_0001";
		public static readonly List<string> calls = new List<string>();
		public static Action<string> onCall;
		static bool mPaidOnce;

		// For tests only: the next payUnity answers that the player paid.
		public static void AnswerPaidOnce() { mPaidOnce = true; }

		public static int getPluginID() { return PluginId; }
		public static int getActivePluginID() { return PluginId; }

		// Answers as the phone's plug-in does, by sending onPayResult to the ObjPay object: the player did not pay.
		public static void payUnity(string itemIndex, string currency, string payCode, string propId)
		{
			string answer = mPaidOnce ? PaidAnswer : NotPaidAnswer;
			mPaidOnce = false;
			PluginLog.Record(calls, onCall, "payUnity", itemIndex, currency, payCode, propId, answer);
			GameObject obj = GameObject.FindGameObjectWithTag("ObjPay");
			if (obj != null) obj.SendMessage("onPayResult", answer);
		}

		public static bool getSettingMoreGames() { return settingMoreGames; }
		public static void showMoreGames() { PluginLog.Record(calls, onCall, "showMoreGames"); }

		// False: the plug-in shows no exit prompt of its own, so the game asks.
		public static bool onApplicationExit()
		{
			PluginLog.Record(calls, onCall, "onApplicationExit");
			return false;
		}

		public static string getUMengMainChannelID() { return mainChannelId; }
		public static string getUMengChannelID() { return channelId; }
	}
}
