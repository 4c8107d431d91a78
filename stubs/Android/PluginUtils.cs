// Stands in for the phone's Java helper com.omp.utils.PluginUtils: plain answers of a China Mobile phone.
using System;
using System.Collections.Generic;

namespace com.omp.utils
{
	public static class PluginUtils
	{
		public static string model = "MI 2S";
		public static string versionName = "1.0.00";
		public static string imsi = "460001234567890";
		public static string phoneNumber = "13800138000";
		public static string clipboard = "";
		public static readonly List<string> calls = new List<string>();
		public static Action<string> onCall;

		public static string getModel() { return model; }
		public static string getVersionName() { return versionName; }
		public static string getIMSI() { return imsi; }
		public static string getPhoneNumber() { return phoneNumber; }
		public static void copyText(string text) { clipboard = text; }
		public static void callPhone(string phone) { PluginLog.Record(calls, onCall, "callPhone", phone); }
		public static void inputDialog(int id) { PluginLog.Record(calls, onCall, "inputDialog", id); }
	}
}
