using UnityEngine;

/// <summary>
/// Returns one localized tip from TipInfoData.ms_Tips chosen at random. The integer Random.Range
/// excludes its upper bound, so any valid index can come up.
/// </summary>
public class TipInfoModel
{
	public static string GetRandomTip()
    {
		int i = Random.Range(0, TipInfoData.ms_Tips.Length);
		return i18n.GetString(TipInfoData.ms_Tips[i].mTipsIndex);
	}
}
