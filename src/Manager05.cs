/*
 * Runs one escape stage. Gimmic sends each tapped 3D object, by its name, to a handler. Most
 * handlers let play go on only when item.item_state shows a given item number in its use or up
 * state. Progress runs from the knife to the two vines and the ladder, then a keypad box, whistle,
 * filter, root and bird, and ends with the feather that sets clear_flg. Keypad presses pass
 * through St05BtnInput to st05_input, and St05InputOk and St05InputNg are the public outcomes for
 * a right or wrong code.
 */
using UnityEngine;
using System.Collections;

public class Manager05 : GameManager
{
	public GameObject st05_knife;
	public GameObject st05_vine_01;
	public GameObject st05_vine_02;
	public GameObject[] sc02_vine;
	public GameObject[] sc03_ladder;
	public GameObject[] st05_hole;
	public GameObject[] st05_box;
	public GameObject[] st05_btn_input;
	public Gimmic_Tenkey st05_input;
	public GameObject st05_whistle;
	public GameObject st05_filter;
	public GameObject st06_root;
	public GameObject sc00_bird;
	public GameObject st05_feather;
	public Animation bird_anim;

	/// <summary>
	/// Waits for the shared setup in base.Start to finish, then shows the intro text over the ready
	/// stage.
	/// </summary>
	protected override IEnumerator Start ()
	{
		yield return StartCoroutine(base.Start());
		// Stays on until the first back press ends the intro in BackBtnAction.
		btn.top_limiter = true;
		UpscreenShow("TextShow", "upscreen");
		TextShow("Intro", -1);
	}
	
	protected override void StageUpdate ()
	{}

	protected override void Gimmic (Transform obj3d = null, Transform obj2d = null)
	{
		base.Gimmic (obj3d, obj2d);
		string name3d = string.Empty;
		string name2d = string.Empty;
		if (obj3d != null)
		{
			name3d = obj3d.name;
			switch(name3d)
			{
			case "St05_Knife":
				GetKnife();
				break;
			case "St05_Vine_01":
				GetVine_01();
				break;
			case "St05_Vine_02":
				GetVine_02();
				break;
			case "Up_Vine_01":
				GetLadder02();
				break;
			case "Up_Vine_02":
				GetLadder01();
				break;
			case "St05_Ladder":
				UseLadder();
				break;
			case "St05_Boxvine":
				TextShow("Stage", 8);
				break;
			case "St06_Whistle":
				GetWhistle();
				break;
			case "St06_Filter":
				RemoveFilter();
				break;
			case "St06_Root":
				GetRoot();
				break;
			case "Sc00_Bird":
				UseWhistle();
				break;
			case "St05_Box":
				TextClose();
				break;
			case "St05_Panel":
				TextClose();
				break;
			case "St05_Feather":
				GetFeather();
				break;
			case "Sc01_BoxIn":
				// Tapping the box answers only while item 10 is selected; with any other item
				// nothing is shown.
				if(item.item_state == "Item10_use" || item.item_state == "Item10_up")
				{
					TextShow("Stage", 20);
				}
				break;
			}
		}
		if (obj2d != null)
		{
			name2d = obj2d.name;
		}
	}
	
	public override void LocationEvent (int screen_num)
	{
		switch(screen_num)
		{
		}
	}

	public override void TapBtnAction ()
	{
		base.TapBtnAction ();
		switch(ui.text.text_gimmic)
		{
		}
	}
	
	public override void BackBtnAction ()
	{
		base.BackBtnAction ();
		// The first back press only ends the intro. Later presses start StageClear once GetFeather
		// has set clear_flg, and do nothing before that.
		if (intro_flg == false)
		{
			intro_flg = true;
			btn.top_limiter = false;
		}
		else if(clear_flg == true)
		{
			StartCoroutine(StageClear());
		}
	}

	#region Manager05 Method
	public void GetKnife()
	{
		ItemGet(10, "on");
		UpscreenShow("item_knife_01", "upscreen");
		TextShow("Item", 0);
		st05_knife.SetActive(false);
	}

	public void GetVine_01()
	{
		// A vine can only be cut while item 10 is the selected item; otherwise a hint text is
		// shown and the vine stays.
		if(item.item_state == "Item10_use" || item.item_state == "Item10_up")
		{
			ItemGet(11, "on");
			UpscreenShow("item_vine_01", "upscreen");
			TextShow("Item", 2);
			st05_vine_01.SetActive(false);
		}
		else
		{
			TextShow("Stage", 0);
		}
	}
	
	public void GetVine_02()
	{
		if(item.item_state == "Item10_use" || item.item_state == "Item10_up")
		{
			ItemGet(12, "on");
			UpscreenShow("item_vine_02", "upscreen");
			TextShow("Item", 4);
			st05_vine_02.SetActive(false);
			// Deactivates every sc02_vine element except the last. With five elements, indices 0
			// to 3 are deactivated and index 4 stays active with only its SpriteRenderer turned
			// off.
			for(var i = 0; i < sc02_vine.Length-1; i++)
			{
				sc02_vine[i].SetActive(false);
			}
			sc02_vine[4].GetComponent<SpriteRenderer>().enabled = false;
		}
		else
		{
			TextShow("Stage", 2);
		}
	}
	
	public void GetLadder01()
	{
		// Selecting vine item 11 on this target uses up both vines (11 and 12) and gives ladder
		// item 14. GetLadder02 is the same with item 12, so either vine gives the ladder.
		if(item.item_state == "Item11_use" || item.item_state == "Item11_up")
		{
			ItemUse(11);
			ItemUse(12);
			ItemGet(14, "on");
			// The current up-screen is closed before the ladder item picture is shown in its
			// place.
			UpscreenClose();
			UpscreenShow("item_ladder_01", "upscreen");
			TextShow("Item", 6);
		}
	}
	
	public void GetLadder02()
	{
		if(item.item_state == "Item12_use" || item.item_state == "Item12_up")
		{
			ItemUse(11);
			ItemUse(12);
			ItemGet(14, "on");
			UpscreenClose();
			UpscreenShow("item_ladder_01", "upscreen");
			TextShow("Item", 6);
		}
	}

	public void UseLadder()
	{
		// Needs ladder item 14 selected; it then places the ladder and swaps hole sprite 0 for
		// hole sprite 1.
		if(item.item_state == "Item14_use" || item.item_state == "Item14_up")
		{
			AudioController.Play("st03_vine");
			ItemUse(14);
			sc03_ladder[0].SetActive(true);
			sc03_ladder[1].SetActive(true);
			st05_hole[0].SetActive(false);
			st05_hole[1].SetActive(true);
			TextShow("Stage", 4);
		}
		else
		{
			TextShow("Stage", 6);
		}
	}

	public void St05BtnInput(int num)
	{
		AudioController.Play("st05_box");
		TextClose ();
		StartCoroutine(St05BtnPush(num));
	}

	IEnumerator St05BtnPush(int num)
	{
		// Shows the pressed key for 0.1 s, and turns its collider off so that key can't be tapped
		// again during the flash.
		st05_btn_input[num].GetComponent<SpriteRenderer>().enabled = true;
		st05_btn_input[num].GetComponent<Collider>().enabled = false;
		yield return new WaitForSeconds(0.1f);
		st05_btn_input[num].GetComponent<SpriteRenderer>().enabled = false;
		// A key pressed just before the right code opened the box stays locked and adds no digit.
		if(!st05_box[0].GetComponent<Collider>().enabled)
		{
			yield break;
		}
		// The key is enabled again before its digit goes to st05_input.
		st05_btn_input[num].GetComponent<Collider>().enabled = true;
		st05_input.TenkeyInput(num);
	}

	public void St05InputOk()
	{
		StartCoroutine(BoxOpen());
	}

	public void St05InputNg()
	{
		TextShow("Stage", 10);
	}

	IEnumerator BoxOpen()
	{
		// Every key is disabled first, so no further digits reach st05_input while the box opens.
		for(var i = 0; i < st05_btn_input.Length; i++)
		{
			st05_btn_input[i].GetComponent<Collider>().enabled = false;
		}
		UpscreenClose();
		UpscreenShow("Sc03_Tree", "upscreen");
		UpscreenShow("St05_Treehole", "upscreen");
		ui.tool.top.obj.SetActive(false);
		ui.tool.bottom.obj.SetActive(false);
		TextClose();
		st05_box[0].GetComponent<TweenAlpha>().PlayForward();
		// St05BtnPush checks this collider to tell that the box is already open.
		st05_box[0].GetComponent<Collider>().enabled = false;
		// The two waits add up to 2 s before box 0 is replaced by box 1 and the toolbars and
		// screen come back.
		yield return new WaitForSeconds(0.052f);
		ScreenActive(false);
		yield return new WaitForSeconds(1.948f);
		st05_box[0].SetActive(false);
		st05_box[1].SetActive(true);
		ui.tool.top.obj.SetActive(true);
		ui.tool.bottom.obj.SetActive(true);
		ScreenActive(true);
		TextShow("Stage", 12);
	}
	
	public void GetWhistle()
	{
		ItemGet(13, "on");
		UpscreenShow("item_whistle_01", "upscreen");
		TextShow("Item", 8);
		st05_whistle.SetActive(false);
		// The filter can only be tapped once the whistle is taken, and RemoveFilter in turn
		// enables the root.
		st05_filter.GetComponent<Collider>().enabled = true;
	}
	
	public void RemoveFilter()
	{
		TextShow("Stage", 14);
		st05_filter.SetActive(false);
		st06_root.GetComponent<Collider>().enabled = true;
	}
	
	public void GetRoot()
	{
		// This flag is saved so that Manager06 can give the root back when its stage starts.
		PlayerPrefs.SetString("item_root_01", "get");
		ItemGet(15, "on");
		UpscreenShow("item_root_01", "upscreen");
		TextShow("Item", 10);
		st06_root.SetActive(false);
	}

	public void UseWhistle()
	{
		// Does nothing unless whistle item 13 is selected, and shows no text otherwise.
		if(item.item_state == "Item13_use" || item.item_state == "Item13_up")
		{
			ItemUse(13);
			StartCoroutine(BirdFry());
		}
	}

	/// <summary>
	/// The screen is blocked for 7 s in all: 1 s, then the whistle sound, 2 s, then the bird
	/// animation and flap sound, then 4 s.
	/// </summary>
	IEnumerator BirdFry()
	{
		UpscreenClose();
		ui.tool.top.obj.SetActive(false);
		ui.tool.bottom.obj.SetActive(false);
		ScreenActive(false);
		sc00_bird.SetActive(false);
		yield return new WaitForSeconds(1f);
		AudioController.Play("st05_whistle");
		yield return new WaitForSeconds(2f);
		bird_anim.Play("BirdFry");
		AudioController.Play("st05_flap");
		yield return new WaitForSeconds(4f);
		ui.tool.top.obj.SetActive(true);
		ui.tool.bottom.obj.SetActive(true);
		ScreenActive(true);
		UpscreenShow("TextShow", "upscreen");
		TextShow("Stage", 16);
	}

	public void GetFeather()
	{
		// Locks the top button and sets clear_flg, so the next back press starts StageClear.
		btn.top_limiter = true;
		st05_feather.SetActive(false);
		clear_flg = true;
		TextShow("Clear", 0);
		AudioController.Stop("upscreen");
		AudioController.Play("item_get");
	}
	#endregion
}
