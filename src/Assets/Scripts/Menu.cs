/*
 * Keeps the chosen play mode and the option switches in static flags, set by the menu's button
 * handlers. Each mode handler writes a matching set of the three mode flags. It then raises
 * Animator bools that bring in that mode's buttons and the pause button.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Menu : MonoBehaviour
{
    /// <summary>
    /// After any mode handler, tekKisiSecildiyse is the opposite of twoPlayers: one player means
    /// true, two players means false.
    /// </summary>
    public static bool twoPlayers, twoButtons, tekKisiSecildiyse;

    /// <summary>
    /// Being static, these keep their values across YenidenBasla's scene reload, so the tests reset
    /// them by hand.
    /// </summary>
    public static bool endlessAcikmi, preventAcikmi, PauseDenetleme;

    public GameObject _tekKisiTekButon, _tekKisiCiftButon, _CiftKisiTekButonSag, _CiftKisiTekButonSol, _CiftKisiCiftButonSag, _CiftKisiCiftButonSol, _pauseButton;


    public void TekKisiTekButon()
    {
        twoPlayers = false;
        twoButtons = false;
        tekKisiSecildiyse = true;

        _tekKisiTekButon.GetComponent<Animator>().SetBool("tekKisiTek", true);
        _pauseButton.GetComponent<Animator>().SetBool("Pauss", true);
    }

    public void TekKisiCiftButon()
    {
        twoPlayers = false;
        twoButtons = true;
        tekKisiSecildiyse = true;

        _tekKisiCiftButon.GetComponent<Animator>().SetBool("1-2-sagg", true);
        _pauseButton.GetComponent<Animator>().SetBool("Pauss", true);
    }

    public void CiftKisiTekButon()
    {
        twoPlayers = true;
        twoButtons = false;
        tekKisiSecildiyse = false;

        _CiftKisiTekButonSol.GetComponent<Animator>().SetBool("2-1-S", true);
        _CiftKisiTekButonSag.GetComponent<Animator>().SetBool("2-1-Sa", true);
        _pauseButton.GetComponent<Animator>().SetBool("Pauss", true);
    }

    public void CiftKisiCiftButon()
    {
        twoPlayers = true;
        twoButtons = true;
        tekKisiSecildiyse = false;

        _CiftKisiCiftButonSag.GetComponent<Animator>().SetBool("2-2-sagg", true);
        _CiftKisiCiftButonSol.GetComponent<Animator>().SetBool("2-2-soll", true);
        _pauseButton.GetComponent<Animator>().SetBool("Pauss", true);
    }

    public void EndlessToggle(bool acik)
    {
        endlessAcikmi = acik;
    }

    public void PreventToggle(bool acik)
    {
        preventAcikmi = acik;
    }

    public void Pause()
    {
        PauseDenetleme = true;
        // A timeScale of 0 makes the scaled delta time zero and holds pending Invoke timers, so
        // anything timed in game time stops.
        Time.timeScale = 0f;
    }

    public void Devam()
    {
        // Only the flag is cleared; Time.timeScale is left at 0 here.
        PauseDenetleme = false;
    }

    public void YenidenBasla()
    {
        // This reloads build index 0; the static flags above are not reset by it.
        SceneManager.LoadScene(0);
    }
}
