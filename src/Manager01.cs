/*
 * Drives stage 1: Gimmic sends taps on 3D objects, by object name, to handlers that give items,
 * check the selected item and change the scene. The puzzle runs in order: take the stick and use
 * it on the bridge, which reveals the tree, the water and a clickable bowl; take the bowl and fill
 * it at the water to get item 4; pour it on the damaged tree, whose coroutine swaps in the
 * recovered scene; then take the flower, which sets clear_flg. Item checks read item.item_state,
 * which must name the item with a _use or _up suffix.
 */
using System.Collections;
using UnityEngine;

public class Manager01 : GameManager
{
    public GameObject st01_stick;
    public GameObject st01_bridge;
    public GameObject sc01_bridge;
    public GameObject sc01_side;
    public GameObject sc01_box;

    public GameObject st01_tree;
    public GameObject st01_water;
    public GameObject st01_bowl;
    public TweenAlpha[] st01_branch;
    public TweenAlpha st01_damage;
    public TweenAlpha st01_recovery;

    public GameObject[] sc01_light;
    public GameObject sc01_tree;
    public GameObject sc01_water;
    public GameObject sc01_flower;

    //---------------------------------------------------------------

    protected override IEnumerator Start()
    {
        yield return StartCoroutine(base.Start());

        // Top toolbar buttons stay locked through the intro text; BackBtnAction unlocks them on
        // the first dismissal.
        btn.top_limiter = true;

        UpscreenShow("TextShow", "upscreen");
        TextShow("Intro", -1);
    }

    protected override void StageUpdate()
    {
    }

    protected override void Gimmic(Transform obj3d = null, Transform obj2d = null)
    {
        base.Gimmic(obj3d, obj2d);

        string name_3d = string.Empty;
        string name_2d = string.Empty;

        if (obj3d != null)
        {
            name_3d = obj3d.name;
        }
        if (obj2d != null)
        {
            name_2d = obj2d.name;
        }

        switch (name_3d)
        {        
            case "St01_Stick": GetStick(); break;
            case "St01_Bridge": UseStick(); break;
            case "St01_Bowl": GetBowl(); break;
            case "St01_Up_Water": GetSpiritWater(); break;
            case "St01_Up_Damage": UseSpiritWater(); break;
            case "St01_Flower": GetFlower(); break;
            // Taps on an object with this stage 2 name are also answered here, with a wolf sound
            // and text.
            case "St02_Up_Wolf_01":
                AudioController.Play("st02_wolf");
                TextShow("Stage", 12);
                break;
            default: break;
        }
    }

    public override void LocationEvent(int screen_num)
    {
        switch (screen_num)
        {
            default: break;
        }
    }

    public override void TapBtnAction()
    {
        base.TapBtnAction();

        switch (ui.text.text_gimmic)
        {
            default: break;
        }
    }

    public override void BackBtnAction()
    {
        base.BackBtnAction();

        // The first back press after Start only ends the intro; later presses start StageClear
        // once GetFlower has set clear_flg.
        if (!intro_flg)
        {
            intro_flg = true;
            btn.top_limiter = false;
        }
        else if (clear_flg)
        {
            StartCoroutine(StageClear());
        }
    }

    public void GetStick()
    {
        ItemGet(5, "on");

        UpscreenShow("item_stick_01", "upscreen");
        TextShow("Item", 0);
        st01_stick.SetActive(false);
    }

    public void UseStick()
    {
        // Item 5 counts only when it is selected in either the _use or the _up state; any other
        // state, including another item being selected, falls through to the hint text.
        if (item.item_state == "Item5_use" || item.item_state == "Item5_up")
        {
            ItemUse(5);

            UpscreenShow("TextUp", "upscreen");
            TextShow("Stage", 2);

            st01_bridge.SetActive(false);
            sc01_bridge.SetActive(true);
            sc01_side.SetActive(true);
            st01_tree.SetActive(true);
            st01_water.SetActive(true);
            sc01_box.SetActive(true);
            // The bowl cannot be tapped until the stick has been used on the bridge, because its
            // collider is switched on only here.
            st01_bowl.GetComponent<Collider>().enabled = true;
        }
        else
        {
            UpscreenShow("TextUp", "upscreen");
            TextShow("Stage", 0);
        }
    }

    public void GetBowl()
    {
        ItemGet(3, "on");

        UpscreenShow("item_bowl_01", "upscreen");
        TextShow("Item", 2);
        st01_bowl.SetActive(false);
    }

    public void GetSpiritWater()
    {
        if (item.item_state == "Item3_use" || item.item_state == "Item3_up")
        {
            // Item 3 is used and item 4 is given in its place.
            ItemUse(3);
            ItemGet(4, "on");

            UpscreenShow("item_bowl_02", "upscreen");
            TextShow("Item", 4);
        }
        else
        {
            TextShow("Stage", 4);
        }
    }

    public void UseSpiritWater()
    {
        if (item.item_state == "Item4_use" || item.item_state == "Item4_up")
        {
            ItemUse(4);
            ItemGet(3, "off");
            StartCoroutine(RecoveryTree());
        }
        else
        {
            TextShow("Stage", 6);
        }
    }

    IEnumerator RecoveryTree()
    {
        // Toolbars and screen input stay off for the whole sequence, about 6 s of waits, and come
        // back only after the recovered scene is shown.
        ui.tool.top.obj.SetActive(false);
        ui.tool.bottom.obj.SetActive(false);
        ScreenActive(false);

        // Turning off the damaged tree's collider first keeps a second tap from running
        // UseSpiritWater again during the animation.
        st01_damage.GetComponent<Collider>().enabled = false;

        AudioController.Play("st01_recovery");
        st01_recovery.PlayForward();

        yield return new WaitForSeconds(2.0f);

        st01_damage.PlayForward();

        yield return new WaitForSeconds(2.0f);

        AudioController.Play("st01_wind");
        st01_branch[0].PlayForward();
        st01_branch[1].PlayForward();
        yield return new WaitForSeconds(2.0f);

        st01_water.SetActive(false);
        st01_tree.SetActive(false);
        sc01_light[0].GetComponent<SpriteRenderer>().enabled = true;
        sc01_light[1].GetComponent<SpriteRenderer>().enabled = true;
        sc01_water.SetActive(true);
        sc01_tree.SetActive(true);

        ui.tool.top.obj.SetActive(true);
        ui.tool.bottom.obj.SetActive(true);
        ScreenActive(true);

        TextShow("Stage", 8);
    }

    public void GetFlower()
    {
        // The top toolbar is locked again and clear_flg is set, so the next back press after the
        // Clear text goes to StageClear.
        btn.top_limiter = true;

        ItemUse(3);
        ItemGet(4, "off");
        
        clear_flg = true;
        sc01_flower.SetActive(true);

        UpscreenShow("item_bowl_02", "upscreen");
        // Silences the "upscreen" sound so that only item_get is heard.
        AudioController.Stop("upscreen");
        AudioController.Play("item_get");
        TextShow("Clear", -1);
    }
}
