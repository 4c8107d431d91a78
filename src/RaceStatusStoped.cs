/// <summary>
/// Final race state: on entry it forces a standings update, tells every car the race has stopped,
/// and shows the finished window.
/// </summary>
public class RaceStatusStoped : RaceStatusItem
{
	public RaceStatusStoped(RaceManager r, RaceStatus racestatus) : base(r, RaceStatus.Stoped, racestatus)
	{
	}

	public override void Enter(RaceStatus formerstatus)
	{
		this.manager.UpdateStandings(true);
		int racerNumber = this.manager.RacerNumber;
		WMCar[] cars = this.manager.m_cars;
		for (int i = 0; i < racerNumber; i++)
		{
			cars[i].OnRaceStoped();
		}
		this.manager.m_RaceUI.ShowFinishedWindow();
	}
}
