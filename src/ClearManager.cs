/*
 * Records that the current stage is cleared, either as a local PlayerPrefs flag or by sending the
 * stage number to the server from a coroutine.
 */
using System.Collections;
using UnityEngine;

using ActTransmission;

public class ClearManager : MonoBehaviour {
	
	/// <summary>
	/// クリアデータをテキスト保存
	/// </summary>
	public void StageSave(){

		// The key carries the stage number, so stage 3 is stored under "ClearStage3" and the value
		// is only a marker string.
		PlayerPrefs.SetString("ClearStage"+GameEngine.stage_num,"Clear");

	}
	
	public IEnumerator ServerSend(){

		// クリアしたステージ番号を送信
		ActTransmission.PostData clearstage = new PostData("clearstage", GameEngine.stage_num);
		yield return StartCoroutine(ActTransmission.DataTransmission.LogToServer(new ActTransmission.PostData[]{clearstage}));

		yield return null;
	}
}
