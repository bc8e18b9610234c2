/*
 * Translates a display string through a lookup dictionary. Strings with no CJK characters pass
 * through unchanged, and any CJK string without an entry is recorded in TLocalizationManager.
 */
using System;
using Newtonsoft.Json;
using UnityEngine;
using System.Collections.Generic;

namespace com.norriria.escapeInject
{
	public class LanguageHack
	{
		private static bool UseDump = false;

		private static bool UseDebugLabel = false;

		public static string GetCNText(string text)
		{
			if(text == null)
			{
				return null;
			}

			// With UseDump set, lookups read the manager's own dictionary, so strings recorded by
			// AddItem below are found on later calls.
			Dictionary<string, string> dictToUse;
			if(UseDump)
			{
				dictToUse = TLocalizationManager.Instance.StringDict;
			}
			else
			{
				dictToUse = LanguageTable.Instance.defaultUserDictionary;
			}
				

			if (text != "" && CheckAscii(text) == true)
			{
				return text;
			}

			if(text == "")
			{
				return text;
			}

			// Carriage returns are stripped before lookup, so "a\r\nb" matches the key "a\nb".
			text = text.Replace("\r", "");

			if (dictToUse.ContainsKey(text))
			{
				return dictToUse[text];
			}
			else
			{
				Debug.LogWarning(text);
				// Unmatched text is stored mapped to itself.
				TLocalizationManager.Instance.AddItem(text, text);
				if (UseDebugLabel)
				{
					return "Z"+text;
				}

				return text;
			}
		}

		private static bool CheckAscii(string text)
		{
			if (text == null)
			{
				return true;
			}
			bool flag = true;
			// Any character from the ideographic comma through the CJK ideograph range marks the
			// text as not plain.
			if (new System.Text.RegularExpressions.Regex("[、-龻]+").IsMatch(text))
			{
				flag = false;
			}
			return flag;
		}
	}
}
