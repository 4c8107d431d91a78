/// <summary>
/// Base class for race states. Each state holds its RaceManager, its own status and a successor,
/// and MoveStatusNext passes that successor to manager.SwitchStatus. Every hook does nothing until
/// a subclass overrides it.
/// </summary>
public class RaceStatusItem
{
    protected RaceManager manager;


	protected RaceStatus status;
	protected RaceStatus nextStatus;

	public RaceStatusItem(RaceManager r, RaceStatus s, RaceStatus next)
	{
		manager    			= r;
		nextStatus  		= next;
		status				= s;
	}

	public void MoveStatusNext()
	{
		manager.SwitchStatus( nextStatus);
	}

	public virtual void Enter( RaceStatus prev)
	{
	}
	
	public virtual void Leave( RaceStatus next)
	{
	}

	public virtual void Update()
	{
	}
	
	public virtual void Suspend()
	{
	}

    public virtual bool IsSuspended()
    {
        return false;
    }
	
	public virtual void Continue()
	{
	}


}
