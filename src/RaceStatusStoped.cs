public class RaceStatusStoped : RaceStatusItem
{
	public RaceStatusStoped(RaceManager r, RaceStatus racestatus) : base(r, RaceStatus.Stoped, racestatus)
	{
	}

	/// <summary>
	/// Standings are forced fresh here, skipping the 0.3 s throttle, so the finish window shows the
	/// final order.
	/// </summary>
	public override void Enter(RaceStatus formerstatus)
	{
		this.m_RaceManager.UpdateStandings(true);
		int racerNumber = this.m_RaceManager.RacerNumber;
		WMCar[] cars = this.m_RaceManager.m_cars;
		for (int i = 0; i < racerNumber; i++)
		{
			cars[i].OnRaceStoped();
		}
		this.m_RaceManager.m_RaceUI.ShowFinishedWindow();
	}
}
