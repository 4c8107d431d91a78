/*
 * AI car that fires nitro at most once per lap. OnFireNitro sets the flag on both start and end,
 * and a new lap or Reset clears it.
 */
using UnityEngine;

public class WMCar_AI : WMCar
{
	bool lastNitroFired;

    public override void FireNitro()
    {
        if(lastNitroFired)
        {
			return;
		}

        base.FireNitro();
    }

    protected override void OnFireNitro(bool bFire)
    {
        lastNitroFired = true;
    }


	protected override void OnNewLap()
	{
		lastNitroFired = false;
	}

	public override void Reset()
	{
		base.Reset ();
		lastNitroFired = false;
	}
}
