/// <summary>
/// Plain mutable record for one day of the sign-in cycle: an id, a reward type string, an icon
/// name, a SignInWords value and an amount. SignInController uses Type to choose which counter to
/// credit and Amount for how much, so Type must equal a GameData.ItemTypeEnum member name or the
/// day pays nothing.
/// </summary>
public class DailyInfo
{
    private int m_Id;
    private string m_Type;
    private string m_Icon;
    private int m_SignInWords;
    private int m_Amount;

    public DailyInfo(int p_Id, string p_Type, string p_Icon, int p_SignInWords, int p_Amount)
    {
        m_Id = p_Id;
        m_Type = p_Type;
        m_Icon = p_Icon;
        m_SignInWords = p_SignInWords;
        m_Amount = p_Amount;
    }

    public int ID
    {
        get { return m_Id; }
        set { m_Id = value; }
    }

    public string Type
    {
        get { return m_Type; }
        set { m_Type = value; }
    }

    public string Icon
    {
        get { return m_Icon; }
        set { m_Icon = value; }
    }

    public int SignInWords
    {
        get { return m_SignInWords; }
        set { m_SignInWords = value; }
    }

    public int Amount
    {
        get { return m_Amount; }
        set { m_Amount = value; }
    }
}
