/*
 * Runs the opening scene as a two-step text sequence counted by opening_cnt. Start fades in with
 * the opening music, shows the bottom toolbar and then the first opening text. The first back
 * press runs CharacterIn, which brings in the two characters and shows later opening text. The
 * second back press calls GoStage01, which hides the UI, fades the music out and loads Stage01.
 */
using UnityEngine;
using System.Collections;

public class Opening : GameManager 
{
    //---------------------------------------------------------------

    int opening_cnt = 0;

    public GameObject opening_hero;
    public GameObject opening_bba;

    protected override IEnumerator Start()
    {
        screen.blocker.SetActive(true);
        StartLocationSet(GameEngine.stage_num);
        yield return new WaitForSeconds(1.0f);
        yield return StartCoroutine(AdsInit());

        AudioController.PlayMusic("bgm_op");
        yield return StartCoroutine(MainFadeIn(2.0f));

        yield return StartCoroutine(OpeningToolbar());
        UpscreenShow("TextShow", "upscreen");

        TextShow("Opening", 0);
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

        // opening_cnt goes up at the start of CharacterIn and in GoStage01, so each press moves
        // the scene one step; once it reaches 2, further presses do nothing here.
        if (opening_cnt == 0)
        {
            StartCoroutine(CharacterIn());
        }
        else if (opening_cnt == 1)
        {
            GoStage01();
        }
    }

    IEnumerator OpeningToolbar()
    {
        ImageFade bottom_fade = ui.tool.bottom.obj.GetComponent<ImageFade>();
        ui.tool.bottom.obj.SetActive(true);
        StartCoroutine(bottom_fade.FadeStart(0.5f));
        // Waits the same 0.5 s that was passed to FadeStart, so Start continues and shows the text
        // only after that time.
        yield return new WaitForSeconds(0.5f);
    }

    IEnumerator CharacterIn()
    {
        opening_cnt++;
        AudioController.Play("comm_step");
        yield return new WaitForSeconds(0.5f);
        opening_hero.SetActive(true);
        opening_bba.SetActive(true);
        yield return new WaitForSeconds(2.0f);

        UpscreenShow("TextShow", "upscreen");
        TextShow("Opening", 4);
    }

    void GoStage01()
    {
        ui.tool.top.obj.SetActive(false);
        ui.tool.bottom.obj.SetActive(false);
        ScreenActive(false);
        opening_cnt++;
        AudioController.StopMusic(1.0f);
        StartCoroutine(SceneMove("Stage01"));
    }
}
