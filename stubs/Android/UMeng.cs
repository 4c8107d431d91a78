// Stands in for the phone's Java analytics wrapper com.om.umeng.UMeng: records each call; no online params.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace com.om.umeng
{
	public static class UMeng
	{
		// One "method arg1 arg2…" line a call; the player hooks onCall to print them.
		public static readonly List<string> calls = new List<string>();
		public static Action<string> onCall;

		static void Rec(string method, params object[] args) { PluginLog.Record(calls, onCall, method, args); }

		public static void onEvent(string eventId, string label) { Rec("onEvent", eventId, label); }
		public static void startLevel(string level) { Rec("startLevel", level); }
		public static void failLevel(string level) { Rec("failLevel", level); }
		public static void finishLevel(string level) { Rec("finishLevel", level); }
		public static void pay(double money, double coin, int source) { Rec("pay", money, coin, source); }
		public static void pay(double money, string item, int number, double price, int source) { Rec("pay", money, item, number, price, source); }
		public static void buy(string item, int number, double price) { Rec("buy", item, number, price); }
		public static void use(string item, int number, double price) { Rec("use", item, number, price); }
		public static void bonus(string item, int num, double price, int trigger) { Rec("bonus", item, num, price, trigger); }
		public static void flush() { Rec("flush"); }
		public static string getConfigParams(string key) { return ""; }
	}
}

static class PluginLog
{
	internal static void Record(List<string> calls, Action<string> onCall, string method, params object[] args)
	{
		string line = method;
		foreach (object a in args) line += " " + Convert.ToString(a, CultureInfo.InvariantCulture);
		calls.Add(line);
		if (onCall != null) onCall(line);
	}
}
