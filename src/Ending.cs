/*
 * Runs the ending scene. Start blocks the screen, sets the start location, initialises ads, plays
 * the ending music, fades in and then launches EndingEvent. EndingEvent shows the two characters,
 * fades in the bottom toolbar, sets clear_flg and opens the ending text. When that text is
 * dismissed, BackBtnAction sees clear_flg and runs ShowResult, which fades the characters out and
 * reveals the result panel, logo and buttons in timed steps. BtnHome leads back to the title scene
 * through GoTitle.
 */
using UnityEngine;
using System.Collections;

public class Ending : GameManager 
{
    //---------------------------------------------------------------

    public GameObject result_obj;
    public GameObject result_block;
    public GameObject result_text;
    public GameObject logo;

    public GameObject review;
    public GameObject report;
    public GameObject btnframe;

    public GameObject ending_sky;
    public GameObject ending_mountain;
    public GameObject ending_front;
    public GameObject ending_hero;
    public GameObject ending_girl;

    /// <summary>
    /// Set on the first BtnHome call so that repeated taps cannot start a second scene move;
    /// nothing in this class clears it again.
    /// </summary>
    public bool btn_limiter { get; set; }

    //---------------------------------------------------------------

    protected override IEnumerator Start()
    {
        screen.blocker.SetActive(true);

        StartLocationSet(GameEngine.stage_num);
        yield return new WaitForSeconds(1.0f);
        yield return StartCoroutine(AdsInit());

        AudioController.PlayMusic("bgm_ed");

        yield return StartCoroutine(MainFadeIn(2.0f));

        StartCoroutine(EndingEvent());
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

        // In this class clear_flg is set only at the end of EndingEvent, so a back press before
        // the ending text appears does not start the result sequence.
        if (clear_flg)
        {
            StartCoroutine(ShowResult());
        }
    }

    IEnumerator OpeningToolbar()
    {
        ImageFade bottom_fade = ui.tool.bottom.obj.GetComponent<ImageFade>();
        ui.tool.bottom.obj.SetActive(true);
        // The fade runs as its own coroutine and this method waits only 0.01 s after starting it;
        // EndingEvent does not yield on it, so it carries on at once.
        StartCoroutine(bottom_fade.FadeStart(0.01f));
        yield return new WaitForSeconds(0.01f);
    }

    public void BtnHome()
    {
        if (!btn_limiter)
        {
            btn_limiter = true;
            GoTitle();
        }
    }

    IEnumerator EndingEvent()
    {
        AudioController.Play("comm_step");
        yield return new WaitForSeconds(0.5f);
        ending_hero.SetActive(true);
        ending_girl.SetActive(true);

        StartCoroutine(OpeningToolbar());

        yield return new WaitForSeconds(2.0f);

        clear_flg = true;
        UpscreenShow("TextShow", "upscreen");
        TextShow("Ending", -1);
    }

    void GoTitle()
    {
        ui.tool.top.obj.SetActive(false);
        ui.tool.bottom.obj.SetActive(false);
        ScreenActive(false);
        AudioController.Play("btn_start");
        // Stops the result jingle that ShowResult started, fading it out over 2 s while the title
        // scene loads.
        AudioController.Stop("bgm_select", 2.0f);
        StartCoroutine(SceneMove("Title"));
    }

    IEnumerator ShowResult()
    {
        AudioController.Play("comm_step");
        yield return new WaitForSeconds(0.5f);

        ending_hero.GetComponent<TweenAlpha>().PlayReverse();
        ending_girl.GetComponent<TweenAlpha>().PlayReverse();

        // These two waits add up to 3.5 s between starting the character fade-out and fading in
        // the result panel.
        yield return new WaitForSeconds(2.0f);

        yield return new WaitForSeconds(1.5f);
        result_obj.GetComponent<TweenAlpha>().PlayForward();

        AudioController.Play("bgm_select");
        AudioController.StopMusic(2.0f);
        yield return new WaitForSeconds(4.2f);

        logo.SetActive(true);

        yield return new WaitForSeconds(2.0f);

        review.SetActive(true);
        report.SetActive(true);
        btnframe.SetActive(true);
        result_text.SetActive(true);
    }
}
