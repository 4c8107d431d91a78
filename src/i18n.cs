/*
 * Holds the current language index and returns strings from StringData.Strings by language and
 * key, switching to Chinese on the first lookup if no language was set.
 */
using UnityEngine;

/// <summary>
/// 游戏内国际化支持类
/// </summary>
public static class i18n
{
	private static int _iLangIndex = -1;

	public static int CurrentLanguage
	{
		get { return i18n._iLangIndex; }
		set
		{
			// Any value below 2 is accepted, including negatives. A negative index makes the next
			// GetString reset to Chinese, while 2 or more is ignored.
			if (value < 2)
			{
				i18n._iLangIndex = value;
			}
		}
	}

	/// <summary>
	/// 初始化当前语言环境为中文
	/// </summary>
	public static void InitCurrentLanguage()
	{
		i18n._iLangIndex = (int)LanguageEnum.Chinese;
	}

	/// <summary>
	/// 获得字符串
	/// </summary>
	/// <param name="key"></param>
	/// <returns></returns>
	public static string GetString(int key)
	{
		if (i18n._iLangIndex < 0)
		{
			i18n.InitCurrentLanguage();
		}
		return StringData.Strings[i18n._iLangIndex, key];
	}

	public enum LanguageEnum
	{
		Chinese = 0,
		English = 1,
		Default = Chinese
	}
}
