/*
 * Checks the Japanese-to-Chinese text lookup and the dictionary that collects unknown Japanese
 * strings into languageData.json under persistentDataPath. Known keys return Chinese text whether
 * their lines end in \r\n or \n. Text without Japanese, including null and empty strings, comes
 * back unchanged and is not collected. Unknown text comes back as it is and is stored. It reaches
 * the file only after engine time passes or when SaveTSaveData is called.
 */
using System.Collections.Generic;
using System.IO;
using com.norriria.escapeInject;
using Newtonsoft.Json;
using UnityEngine;
using Xunit;

public class TranslationTests : EngineTest
{
	string SavedFile { get { return Path.Combine(Application.persistentDataPath, "languageData.json"); } }

	Dictionary<string, string> Saved()
	{
		return JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(SavedFile));
	}

	[Fact]
	public void JapaneseKeyComesBackInChineseWithEitherLineEnd()
	{
		Assert.Equal("得到了结实的木棒", LanguageHack.GetCNText("頑丈な木の棒を入手した"));
		Assert.Equal("在昆虫的照明下明亮多了。", LanguageHack.GetCNText("虫たちのおかげで明るくなった。"));
		Assert.Equal("虫子太多，碰不到。\n得把它们引到别处去…", LanguageHack.GetCNText("虫たちが多くて触れない。\r\n彼らを別の場所に誘導できれば…"));
	}

	[Fact]
	public void TextWithoutJapaneseIsUntouchedAndNotCollected()
	{
		Assert.Equal("Stage 1\r\nOK", LanguageHack.GetCNText("Stage 1\r\nOK"));
		Assert.Null(LanguageHack.GetCNText(null));
		Assert.Equal("", LanguageHack.GetCNText(""));
		Assert.Empty(TLocalizationManager.Instance.StringDict);
	}

	[Fact]
	public void UnknownJapaneseIsCollectedSavedByTheLoopAndReadBack()
	{
		TLocalizationManager.Instance.Init();
		Engine.Step();
		Assert.Equal("知らない言葉", LanguageHack.GetCNText("知らない言葉"));
		Assert.Equal("知らない言葉", TLocalizationManager.Instance.StringDict["知らない言葉"]);
		Assert.False(Saved().ContainsKey("知らない言葉"));

		// 20.5 seconds of engine time must pass before the file holds the new key. A freshly added
		// manager then reads the key back.
		Engine.Run(20.5f);
		Assert.Equal("知らない言葉", Saved()["知らない言葉"]);

		Assert.Equal("知らない言葉", new GameObject("again").AddComponent<TLocalizationManager>().StringDict["知らない言葉"]);
	}

	[Fact]
	public void SaveTSaveDataWritesAtOnce()
	{
		LanguageHack.GetCNText("もう一つの言葉");
		TLocalizationManager.Instance.SaveTSaveData();
		Assert.Equal("もう一つの言葉", Saved()["もう一つの言葉"]);
	}
}
