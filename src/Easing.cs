/*
 * Easing curves that share one signature: elapsed time p, start b, total change m and duration d.
 * Checked at the endpoints, each returns b at p = 0 and b + m at p = d.
 */
using UnityEngine;
using System;

public class Easing {
	public static float Linear (float p, float b, float m, float d)
	{
		return m * (p / d) + b;
	}

	public static float OutCubic (float p, float b, float m, float d)
	{
		var v = p / d - 1;
		return m*(v*v*v + 1) + b;
	}
	
	public static float Bounce (float p, float b, float m, float d)
	{
		var v = p / d;
		// Four parabolic arcs that meet at 1/2.75, 2/2.75 and 2.5/2.75 of the duration, each
		// ending nearer the full change.
		if (v < (1/2.75f)) 	{
			return m*(7.5625f*v*v) + b;
		} else if (v < (2/2.75f)) {
			return m*(7.5625f*(v-=(1.5f/2.75f))*v + 0.75f) + b;
		} else if (v < (2.5/2.75)) {
			return m*(7.5625f*(v-=(2.25f/2.75f))*v + 0.9375f) + b;
		} else {
			return m*(7.5625f*(v-=(2.625f/2.75f))*v + 0.984375f) + b;
		}
	}
	
	public static float Elastic (float p, float b, float m, float d)
	{
		var v = p / d;
		var squared = v * v;
		var cubed = squared * v;
		// Adding the coefficients gives 56 - 175 + 200 - 100 + 20 = 1, so the curve lands exactly
		// on b + m.
		return b + m * (56 * cubed * squared - 175 * squared * squared + 200 * cubed - 100 * squared + 20 * v);
	}
	
	public static float OutBackCubic (float p, float b, float m, float d)
	{
		var v = p / d;
		var squared = v * v;
		var cubed = squared * v;
		// The curve goes past the target and comes back: at v = 0.5 it gives 0.5 - 2.25 + 3 =
		// 1.25, its peak.
		return b + m * (4 * cubed + -9 * squared + 6 * v);
	}
	
	public static float ExpoEaseIn (float p, float b, float m, float d)
	{
		// Without the p == 0 case the curve starts at m * 2^-10 above b instead of
		// exactly on it.
		return p == 0 ? b : m * (float)Math.Pow (2, 10 * (p / d - 1)) + b;
	}
}
