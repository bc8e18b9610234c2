/*
 * Keeps a key-to-text dictionary that Awake loads from a JSON file in the persistent data path.
 * Start launches a loop that rewrites the whole file every 20 seconds, and SaveTSaveData writes it
 * once more on demand. AddItem inserts or overwrites entries between writes.
 */
using System.IO;
using Newtonsoft.Json;
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

namespace com.norriria.escapeInject
{
	public class TLocalizationManager : TMonoSingleton<TLocalizationManager>
	{
		public Dictionary<string, string> StringDict = new Dictionary<string, string>();

		/// <summary>
		/// Set in Awake, before LoadTSaveData runs: the engine gives no data path to a constructor
		/// or field initializer.
		/// </summary>
		public string jsonWritePATH;


		void Awake()
		{
			// Awake runs before Start, so the path is set and the file loaded before the save loop
			// first writes.
			jsonWritePATH = Application.persistentDataPath + "//languageData.json";
			LoadTSaveData();
		}

		public void Init()
		{
			Debug.Log("localization init");
		}


		public void AddItem(string m_key,string m_value)
		{
			// An existing key has its value replaced, because Dictionary.Add throws on a duplicate
			// key.
			if(StringDict.ContainsKey(m_key))
			{
				StringDict[m_key] = m_value;
				return;
			}
			Debug.Log(string.Format("adding item {0}",m_key));
			StringDict.Add(m_key, m_value);
		}


		//共用

		public void LoadTSaveData()
		{
			if(File.Exists(jsonWritePATH))
			{
				Debug.LogWarning(string.Format("reading localization data from:{0}", jsonWritePATH));
				string jsonData = "";
				StreamReader streamReader = File.OpenText(jsonWritePATH);
				jsonData = streamReader.ReadToEnd();
				streamReader.Close();
				// The loaded dictionary replaces the whole current one.
				StringDict = JsonConvert.DeserializeObject<Dictionary<string, string>>(jsonData);
			}
		}

		public void SaveTSaveData()
		{
			StartCoroutine(Save());
		}
		//把info改成json格式
		IEnumerator SaveLoop()
		{
			while (true)
			{
				string s = JsonConvert.SerializeObject(StringDict);
				// CreateText creates or truncates the file, so each pass replaces the contents
				// rather than appending.
				StreamWriter streamwriter = new FileInfo(jsonWritePATH).CreateText();
				streamwriter.Write(s);
				streamwriter.Close();
				yield return new WaitForSeconds(20f);
			}
		}


		IEnumerator Save()
		{
			string s = JsonConvert.SerializeObject(StringDict);
			StreamWriter streamwriter = new FileInfo(jsonWritePATH).CreateText();
			streamwriter.Write(s);
			streamwriter.Close();
			yield return null;
		}

 
		void Start()
		{
			StartCoroutine(SaveLoop());
		}
		IEnumerator Wait(float t)
		{
			yield return new WaitForSeconds(t);
		}
	}



}
