/// <summary>
/// Holds the main channel ids that IsUCChannel in PlatformUtil compares against; a main id counts
/// only if it starts with "MM_" and exactly equals an entry.
/// </summary>
public static class PlatformConstant{
    /// <summary>
    /// 是UC的样本数组 如果有新的直接往后加
    /// </summary>
    public static readonly string[] UC_CHANNEL_IDS = { "MM_2200018292", "MM_2200123965", "MM_2200129408", "MM_2200128198", "MM_2200130971", 
                                                 "MM_2200127997", "MM_2200130729", "MM_2200130751", "MM_2200130773", "MM_2200127652", 
                                                 "MM_2200127629", "MM_2200126107", "MM_2200130839" };
}
