/*
 * Static helpers that format elapsed seconds as clock strings, build colors from text or packed
 * integers, bound an integer to a range, and space list items around zero.
 */
using UnityEngine;
using System;

public class Utils {

	public static string ConvertTime2String(float time){
		// Rounding to hundredths comes first: 75.678 becomes 75.68, which gives 75 whole seconds
		// and prints as 01:15.68.
		time = (float)Math.Round(time,2);
		int seconds = (int)time;
		// Minutes and Seconds are only parts of the TimeSpan, so in this method and the next one,
		// 3700 seconds shows as 01:40 and the hour is dropped.
		TimeSpan ts = new TimeSpan(0,0,0,seconds);
		return String.Format ("{0:00}", ts.Minutes) + ":" + String.Format ("{0:00}", ts.Seconds) + "." + 
			String.Format ("{0:00}", Math.Round ((time - seconds) * 100),0);
	}
	public static string ConvertTime2String(float time, string format){
		time = (float)Math.Round(time,2);
		int seconds = (int)time;
		TimeSpan ts = new TimeSpan(0,0,0,seconds);
		// The format gets minutes, seconds and hundredths as {0}, {1} and {2}.
		return String.Format(format, String.Format("{0:00}",ts.Minutes),String.Format ("{0:00}", ts.Seconds),
			String.Format ("{0:00}", Math.Round ((time - seconds) * 100),0));
	}

	public static string ConvertTime2String4HMS(float time, string format){
		time = (float)Math.Round(time,2);
		int seconds = (int)time;
		TimeSpan ts = new TimeSpan(0,0,0,seconds);
		// Here the hours come first as {0}, then minutes, seconds and hundredths. Whole days are
		// still left out.
		return String.Format(
			format,
			String.Format("{0:00}",ts.Hours),
			String.Format("{0:00}",ts.Minutes),
			String.Format ("{0:00}", ts.Seconds),
			String.Format ("{0:00}", Math.Round ((time - seconds) * 100),0));
	}
	
	public static bool IsTimeArrived(DateTime time){
		return DateTime.Now.CompareTo(time) >= 0;
	}
	
	public static Color String2Color(string str){
		string[] ss = str.Split('_');
		// Expects three 0–255 components separated by underscores, for example "255_128_0".
		return new Color(float.Parse(ss[0])/255,float.Parse(ss[1])/255,float.Parse(ss[2])/255);
	}
	
	public static Color Int2Color(int value){
		// Splits a packed 0xRRGGBB value, so 0xFF8000 gives red 255, green 128 and blue 0.
		int r = value/0x10000;
		int g = value%0x10000/0x100;
		int b = value%0x10000%0x100;
		return new Color((float)r/255,(float)g/255,(float)b/255);
	}
	
	public static int LimitValue(int val,int min,int max,bool isReverse){
		// With isReverse, an out-of-range value wraps to the opposite bound: -1 with bounds 0 to 4
		// becomes 4, where clamping would give 0.
		if(val < min){
			if(isReverse)
				val = max;
			else
				val = min;
		}else if(val > max){
			if(isReverse)
				val = min;
			else
				val = max;
		}
		return val;
	}
	
	public static float GetPositionOfList(int index,int count,int interval){
		// Items are centered on zero: 3 items 100 apart sit at -100, 0 and 100, and 4 items sit at
		// -150, -50, 50 and 150.
		float center = (count-1)/2f;
		return (index-center)*interval;
	}
	public static string FormatDoubleDigit(int value){
		// Pads to at least two digits, so 7 becomes "07", while 123 stays "123".
		return FormatDigit(value,"{0:D2}");
	}
	public static string FormatThreeDigit(int value){
		return FormatDigit(value,"{0:D3}");
	}
	public static string FormatDigit(int value,string format){
		return String.Format(format,value);
	}
}
