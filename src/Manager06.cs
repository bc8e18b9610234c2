/*
 * Runs the next stage in the same pattern: Gimmic maps tapped object names to handlers that check
 * item.item_state for the selected item. When GameEngine.stage_num is not -1, Start does its own
 * setup without calling base.Start. ReGetRoot reads the PlayerPrefs flag that GetRoot writes, so a
 * root taken earlier comes back as an item and is not placed again. Play goes from root and seed
 * into a dish mix, then the mix onto the box grass. Item 2 then changes the grass, a keypad opens
 * the box, and taking the jewel sets clear_flg.
 */
using UnityEngine;
using System.Collections;

public class Manager06 : GameManager
{
	public GameObject st05_filter;
	public GameObject st06_root;
	public GameObject st06_seed;
	public GameObject st06_bird;
	public GameObject st06_dish;
	public GameObject st06_dish_root;
	public GameObject st06_dish_seed;
	public GameObject st06_mix;
	public GameObject st06_dirt;
	public GameObject[] st06_boxgrass;
	public GameObject st06_boxin;
	public GameObject sc01_boxin;
	public GameObject st06_boxopen;
	public GameObject[] st06_btn_input;
	public Gimmic_Tenkey st06_input;
	public GameObject st06_jewel;

	protected override IEnumerator Start ()
	{
		// When stage_num is -1, none of this setup runs and only the intro is shown.
		if(GameEngine.stage_num != -1)
		{
			ItemGet(1, "off");
			ItemGet(2, "off");
			ReGetRoot();
			GirlTalkInit();
			StartCoroutine(InsectAnimation());
			// The blocker is raised and the start location set before the one-second wait, the ads
			// and hint setup and the fade-ins, which run in that order.
			screen.blocker.SetActive(true);
			StartLocationSet(GameEngine.stage_num);
			yield return new WaitForSeconds(1f);
			yield return StartCoroutine(AdsInit());
			yield return StartCoroutine(HintTextInit(GameEngine.stage_num));
			yield return StartCoroutine(MainFadeIn(2f));
			yield return StartCoroutine(ToolbarFadeIn());
		}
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
			case "St06_Filter":
				RemoveFilter();
				break;
			case "St06_Root":
				GetRoot();
				break;
			case "St06_Seed":
				GetSeed();
				break;
			case "St06_Bird":
				UpscreenShow("TextUp", "upscreen");
				TextShow("Stage", 2);
				break;
			case "St06_Dish":
				MakeMix();
				break;
			case "St06_Mix":
				GetMix();
				break;
			case "Sc01_BoxIn":
				UseMix();
				break;
			case "St06_Up_MarkGrass_01":
				UseUpMix();
				break;
			case "St06_Up_MarkGrass_02":
				TextShow("Stage", 14);
				break;
			case "St06_BoxIn":
				TextClose();
				break;
			case "Sc01_Mark":
				TextClose();
				break;
			case "St06_Jewel":
				GetJewel();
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

	#region Manager06 Method
	void ReGetRoot()
	{
		// A missing key reads as "not", so only a saved "get" restores item 15. The filter and
		// root are then hidden so they can't be taken twice.
		if(PlayerPrefs.GetString("item_root_01","not") == "get")
		{
			ItemGet(15, "off");
			st05_filter.SetActive(false);
			st06_root.SetActive(false);
		}
	}

	public void RemoveFilter()
	{
		TextShow("Stage", 0);
		st05_filter.SetActive(false);
		st06_root.GetComponent<Collider>().enabled = true;
	}
	
	public void GetRoot()
	{
		PlayerPrefs.SetString("item_root_01", "get");
		ItemGet(15, "on");
		UpscreenShow("item_root_01", "upscreen");
		TextShow("Item", 0);
		st06_root.SetActive(false);
	}

	public void GetSeed()
	{
		ItemGet(16, "on");
		UpscreenShow("item_seed_01", "upscreen");
		TextShow("Item", 2);
		st06_bird.GetComponent<Collider>().enabled = true;
		st06_seed.SetActive(false);
	}

	public void MakeMix()
	{
		// Each tap puts in one ingredient, root (15) or seed (16). Example: root first turns on
		// dish_root only and nothing more happens; seed next turns on dish_seed, both are active,
		// and the mix starts.
		if(item.item_state == "Item15_use" || item.item_state == "Item15_up")
		{
			ItemUse(15);
			st06_dish_root.SetActive(true);
		}
		else if(item.item_state == "Item16_use" || item.item_state == "Item16_up")
		{
			ItemUse(16);
			st06_dish_seed.SetActive(true);
		}
		else
		{
			TextShow("Stage", 4);
		}

		if(st06_dish_root.activeSelf && st06_dish_seed.activeSelf)
		{
			StartCoroutine(SeedRootMix());
		}
	}

	IEnumerator SeedRootMix()
	{
		ui.tool.top.obj.SetActive(false);
		ui.tool.bottom.obj.SetActive(false);
		ScreenActive(false);
		yield return new WaitForSeconds(1f);
		AudioController.Play("st06_mix");
		st06_dish_root.GetComponent<TweenAlpha>().PlayForward();
		st06_dish_seed.GetComponent<TweenAlpha>().PlayForward();
		st06_dirt.GetComponent<TweenAlpha>().PlayForward();
		st06_mix.GetComponent<TweenAlpha>().PlayForward();
		// The dish is disabled, and the mix becomes tappable only after the 2 s fade.
		st06_dish.GetComponent<Collider>().enabled = false;
		yield return new WaitForSeconds(2f);
		ui.tool.top.obj.SetActive(true);
		ui.tool.bottom.obj.SetActive(true);
		ScreenActive(true);
		TextShow ("Stage", 6);
		st06_mix.GetComponent<Collider>().enabled = true;
	}

	public void GetMix()
	{
		ItemGet(17, "on");
		UpscreenShow("item_mix_01", "upscreen");
		TextShow("Item", 4);
		st06_mix.SetActive(false);
	}

	public void UseMix()
	{
		// Item 17 adds grass sprites 2 and 5. The later checks use boxgrass[5] being active as the
		// sign that the mix is already on the grass.
		if(item.item_state == "Item17_use" || item.item_state == "Item17_up")
		{
			ItemUse(17);
			TextClose();
			st06_boxgrass[2].SetActive(true);
			st06_boxgrass[5].SetActive(true);
		}
		else if((item.item_state == "Item2_use" || item.item_state == "Item2_up") && st06_boxgrass[5].activeSelf)
		{
			TextClose();
			StartCoroutine(GrassDeformation());
		}
		else if((item.item_state == "Item2_use" || item.item_state == "Item2_up") && !st06_boxgrass[5].activeSelf)
		{
			TextShow("Stage", 8);
		}
		else
		{
			TextShow("Stage", 12);
		}
	}
	
	/// <summary>
	/// Same rules as UseMix for the up-screen grass mark, except the change first swaps the
	/// up-screen to Sc01_Box.
	/// </summary>
	public void UseUpMix()
	{
		if(item.item_state == "Item17_use" || item.item_state == "Item17_up")
		{
			ItemUse(17);
			TextClose();
			st06_boxgrass[2].SetActive(true);
			st06_boxgrass[5].SetActive(true);
		}
		else if((item.item_state == "Item2_use" || item.item_state == "Item2_up") && st06_boxgrass[5].activeSelf)
		{
			UpscreenClose();
			UpscreenShow("Sc01_Box", "upscreen");
			StartCoroutine(GrassDeformation());
		}
		else if((item.item_state == "Item2_use" || item.item_state == "Item2_up") && !st06_boxgrass[5].activeSelf)
		{
			TextShow("Stage", 8);
		}
		else
		{
			TextShow("Stage", 12);
		}
	}

	IEnumerator GrassDeformation()
	{
		AudioController.Play("st02_bell");
		ui.tool.top.obj.SetActive(false);
		ui.tool.bottom.obj.SetActive(false);
		ScreenActive(false);
		st06_boxgrass[2].GetComponent<TweenAlpha>().PlayForward();
		yield return new WaitForSeconds(1.5f);
		AudioController.Play("st03_vine");
		st06_boxgrass[0].GetComponent<TweenAlpha>().PlayForward();
		// Setting from to 0 makes the reverse play fade sprite 2 out to alpha 0 instead of back to
		// its first start value.
		st06_boxgrass[2].GetComponent<TweenAlpha>().from = 0f;
		st06_boxgrass[2].GetComponent<TweenAlpha>().PlayReverse();
		st06_boxgrass[1].GetComponent<TweenAlpha>().PlayForward();
		yield return new WaitForSeconds(2f);
		st06_boxgrass[0].SetActive(false);
		st06_boxgrass[2].SetActive(false);
		st06_boxgrass[3].SetActive(false);
		st06_boxgrass[4].SetActive(true);
		// Turning off boxgrass[5] clears the mix sign, so item 2 used again afterwards gives text
		// 8.
		st06_boxgrass[5].SetActive(false);
		st06_boxin.SetActive(true);
		ui.tool.top.obj.SetActive(true);
		ui.tool.bottom.obj.SetActive(true);
		ScreenActive(true);
		TextShow("Stage", 10);
	}

	public void St06BtnInput(int num)
	{
		AudioController.Play("st05_box");
		TextClose ();
		StartCoroutine(St06BtnPush(num));
	}

	IEnumerator St06BtnPush(int num)
	{
		// All keys stay disabled for the 0.5 s fade in and out, so only one digit is taken at a
		// time.
		for(int i = 0; i < st06_btn_input.Length; i++)
		{
			st06_btn_input[i].GetComponent<Collider>().enabled = false;
		}
		st06_btn_input[num].GetComponent<TweenAlpha>().PlayForward();
		yield return new WaitForSeconds(0.25f);
		st06_btn_input[num].GetComponent<TweenAlpha>().PlayReverse();
		yield return new WaitForSeconds(0.25f);
		for(int i = 0; i < st06_btn_input.Length; i++)
		{
			st06_btn_input[i].GetComponent<Collider>().enabled = true;
		}
		st06_input.TenkeyInput(num);
	}
	
	public void St06InputOk()
	{
		StartCoroutine(BoxOpen());
	}
	
	public void St06InputNg()
	{
		TextShow("Stage", 16);
	}
	
	IEnumerator BoxOpen()
	{
		ui.tool.top.obj.SetActive(false);
		ui.tool.bottom.obj.SetActive(false);
		TextClose ();
		ScreenActive(false);
		for(int i = 0; i < st06_btn_input.Length; i++)
		{
			st06_btn_input[i].GetComponent<Collider>().enabled = false;
			// Each key's fade is set to 2 s, the same as the wait below, so the box is swapped
			// only once the keys have faded.
			st06_btn_input[i].GetComponent<TweenAlpha>().duration = 2f;
			st06_btn_input[i].GetComponent<TweenAlpha>().PlayForward();
		}
		AudioController.Play("st01_recovery");
		yield return new WaitForSeconds(2f);
		UpscreenClose();
		UpscreenShow("Sc01_Box", "upscreen");
		UpscreenShow("St06_BoxOpen", "upscreen");
		st06_boxin.SetActive(false);
		st06_boxopen.SetActive(true);
		ui.tool.top.obj.SetActive(true);
		ui.tool.bottom.obj.SetActive(true);
		ScreenActive(true);
		TextShow("Stage", 18);
	}
	
	public void GetJewel()
	{
		// Same ending as the feather stage: clear_flg is set, so the next back press starts
		// StageClear.
		AudioController.Stop("upscreen");
		AudioController.Play("item_get");
		btn.top_limiter = true;
		st06_jewel.SetActive(false);
		clear_flg = true;
		TextShow("Clear", 0);
	}
	#endregion
}
