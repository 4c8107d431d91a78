/// <summary>
/// Holds one integer index, set by the constructor and read or replaced through mTipsIndex.
/// </summary>
public class TipInfo
{
	private int mTipsResourceIndex;

	public TipInfo(int index)
	{
		this.mTipsResourceIndex = index;
	}

	public int mTipsIndex
	{
		get
		{
			return this.mTipsResourceIndex;
		}
		set
		{
			this.mTipsResourceIndex = value;
		}
	}
}
