/*
 * Drives the game the way play would: Menu handlers, button messages sent by name, held keys,
 * contacts reported with Sahne.Temas, and time advanced with Kare or Bekle. Each test builds a
 * fresh scene in the constructor. Helpers read fields and Animator bools by name, so InlineData
 * can name players and buttons as strings.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// Each test plays through Hareket and Menu in the example's scene; the tests of one class run in turn.
public class OyunTestleri
{
    readonly Sahne s;
    readonly Hareket top;
    /// <summary>
    /// Marker position: a test moves an object here, then checks whether a reset has moved it back
    /// yet.
    /// </summary>
    static readonly Vector3 uzak = new Vector3(9, 9, 0);

    /// <summary>
    /// Menu's flags, Input.keysHeld and Time.timeScale are static, so a value such as a paused
    /// timeScale of 0 would otherwise carry over from an earlier test.
    /// </summary>
    public OyunTestleri()
    {
        Menu.twoPlayers = Menu.twoButtons = Menu.tekKisiSecildiyse = false;
        Menu.endlessAcikmi = Menu.preventAcikmi = Menu.PauseDenetleme = false;
        Input.keysHeld.Clear();
        Time.timeScale = 1f;
        s = Sahne.Ac();
        top = s.top;
    }

    /// <summary>
    /// Reads a public field by name through reflection; an unknown name makes GetField return null
    /// and the call throw.
    /// </summary>
    static T Alan<T>(object nesne, string ad) => (T)nesne.GetType().GetField(ad).GetValue(nesne);

    GameObject Adam(int n) => Alan<GameObject>(top, "adam" + n);

    /// <summary>
    /// For example, n = 3 reads the "SutAdam3" bool from the first Animator on adam3 or its
    /// children.
    /// </summary>
    bool Sut(int n) => Adam(n).GetComponentInChildren<Animator>().GetBool("SutAdam" + n);

    Vector2 Hiz(int n) => Adam(n).GetComponent<Rigidbody2D>().velocity;

    // "button field:Animator bool", as the mode buttons slide in and out
    bool ButonAcik(string anim) => Alan<GameObject>(top, anim.Split(':')[0]).GetComponent<Animator>().GetBool(anim.Split(':')[1]);

    /// <summary>
    /// Each goal is followed by 2.5 s, long enough for the post-goal reset to finish before the
    /// next goal.
    /// </summary>
    void Goller(string kale, int kac)
    {
        for (int i = 0; i < kac; i++)
        {
            s.Gir(kale);
            s.Bekle(2.5f);
        }
    }

    /// <summary>
    /// Each mode handler must set its flag triple and raise its buttons' bools plus "Pauss". For
    /// example, CiftKisiTekButon gives (true, false, false), "2-1-S" on the left button and
    /// "2-1-Sa" on the right.
    /// </summary>
    [Theory]
    [InlineData("TekKisiTekButon", false, false, true, "_tekKisiTekButon:tekKisiTek")]
    [InlineData("TekKisiCiftButon", false, true, true, "_tekKisiCiftButon:1-2-sagg")]
    [InlineData("CiftKisiTekButon", true, false, false, "_CiftKisiTekButonSol:2-1-S", "_CiftKisiTekButonSag:2-1-Sa")]
    [InlineData("CiftKisiCiftButon", true, true, false, "_CiftKisiCiftButonSag:2-2-sagg", "_CiftKisiCiftButonSol:2-2-soll")]
    public void Mod_butonu_bayraklari_kurar_ve_butonlarini_getirir(string buton, bool ikiOyuncu, bool ikiButon, bool tekKisi, params string[] animler)
    {
        // Sent by name; if no method has that name, Call finds nothing and nothing happens, so the
        // flag check fails.
        s.menu.gameObject.SendMessage(buton);

        Assert.Equal((ikiOyuncu, ikiButon, tekKisi), (Menu.twoPlayers, Menu.twoButtons, Menu.tekKisiSecildiyse));
        Assert.All(animler.Append("_pauseButton:Pauss"), anim => Assert.True(ButonAcik(anim)));
    }

    /// <summary>
    /// Lists the players each kick button must move. For example, TekKisiButon kicks adam3 and
    /// adam4, and adam1 and adam2 must stay idle.
    /// </summary>
    [Theory]
    [InlineData("TekKisiButon", 3, 4)]
    [InlineData("TekKisiCiftButonSag", 4)]
    [InlineData("TekKisiCiftButonSol", 3)]
    [InlineData("IkıKisiSol", 1, 2)]
    [InlineData("IkıKisiSag", 3, 4)]
    [InlineData("CiftKisiCiftButonSagSag", 4)]
    [InlineData("CiftKisiCiftButonSagSol", 3)]
    [InlineData("CiftKisiCiftButonSolSol", 2)]
    [InlineData("CiftKisiCiftButonSolSag", 1)]
    public void Vurus_butonu_adindaki_oyunculari_vurdurur(string buton, params int[] adamlar)
    {
        top.gameObject.SendMessage(buton);

        for (int n = 1; n <= 4; n++)
        {
            Assert.Equal(adamlar.Contains(n), Sut(n));
            // A kick shows as an upward jump, so a positive y marks a kicking player.
            Assert.Equal(adamlar.Contains(n), Hiz(n).y > 0);
        }
        // The kick bools must fall back to false within 0.16 s.
        s.Bekle(0.16f);
        Assert.DoesNotContain(adamlar, Sut);
    }

    /// <summary>
    /// IkıKisiSol at kick-off gives adam1 an x between 4 and 7, while adam2 gets an ordinary x
    /// within ±2 and both first-kick flags end false. With adam3 reported off the ground, its
    /// velocity stays zero.
    /// </summary>
    [Fact]
    public void Ilk_vurus_araligi_vuruslamada_bir_kez_kullanilir_havadaki_oyuncu_ziplamaz()
    {
        top.IkıKisiSol();
        Assert.InRange(Hiz(1).x, 4, 7);
        Assert.InRange(Hiz(2).x, -2, 2);
        Assert.False(top.sagİlkVurus || top.solİlkVurus);

        Sahne.Temas(top.adam3, top.Yer, false);
        top.IkıKisiSag();
        Assert.Equal(default, Hiz(3));
        Assert.InRange(Hiz(4).x, -2, 2);

        // After TopHareket, adam4 is expected to get the wide x again (-8 to -5), while airborne
        // adam3 still does not move.
        top.TopHareket();
        top.TekKisiButon();
        Assert.Equal(default, Hiz(3));
        Assert.InRange(Hiz(4).x, -8, -5);
    }

    [Fact]
    public void Tuslar_dort_oyuncuyu_normal_aralikla_vurdurur()
    {
        // Holding a, s, d and f for one frame must make all four players kick with an ordinary x
        // within ±2 and leave both first-kick flags set.
        foreach (var tus in new[] { "a", "s", "d", "f" })
        {
            Input.keysHeld.Add(tus);
        }
        s.Kare();

        for (int n = 1; n <= 4; n++)
        {
            Assert.True(Sut(n));
            Assert.InRange(Hiz(n).x, -2, 2);
            Assert.True(Hiz(n).y > 0);
        }
        Assert.True(top.sagİlkVurus && top.solİlkVurus);
    }

    [Fact]
    public void Ayak_topa_yalniz_oyuncusu_vurus_durumundayken_vurur()
    {
        // If the foot touches the ball while its player is not kicking, the ball stays still and
        // no side is marked as the last to strike.
        var topGovde = top.GetComponent<Rigidbody2D>();
        Sahne.Temas(top.gameObject, top.ayak1, true);
        s.Kare();
        Assert.Equal(default, topGovde.velocity);
        Assert.False(top.solVurdu);

        // This is preset to 4 so the check can show that a strike resets it to 0.
        top.besSaniyeDenetleme = 4f;
        top.CiftKisiCiftButonSolSag();
        s.Kare();
        // With a kick, the strike gives the ball x within ±6 and y from 4 to 8. It plays one kick
        // sound and marks the left side as last to strike.
        Assert.InRange(topGovde.velocity.x, -6, 6);
        Assert.InRange(topGovde.velocity.y, 4, 8);
        Assert.Equal(1, top.vurusSes.timesPlayed);
        Assert.Equal((true, false, 0f), (top.solVurdu, top.sagVurdu, top.besSaniyeDenetleme));

        // A right-side foot striking next flips the marks to sagVurdu.
        Sahne.Temas(top.gameObject, top.ayak1, false);
        Sahne.Temas(top.gameObject, top.ayak4, true);
        top.CiftKisiCiftButonSagSag();
        s.Kare();
        Assert.Equal((false, true), (top.solVurdu, top.sagVurdu));
    }

    [Fact]
    public void Bilgisayar_tek_butonda_ikisini_de_ve_bes_saniyede_bir_vurdurur()
    {
        // In one-player, one-button mode, neither computer player jumps in the first 3.2 s, and
        // both have jumped by 3.5 s. Entering "aiAdam2" makes both kick at once.
        s.menu.TekKisiTekButon();
        s.Bekle(3.2f);
        Assert.Equal(default, Hiz(1));
        s.Bekle(0.3f);
        Assert.True(Hiz(1).y > 0 && Hiz(2).y > 0);

        s.Gir("aiAdam2");
        Assert.True(Sut(1) && Sut(2));
    }

    [Fact]
    public void Bilgisayar_iki_butonda_adini_vurdurur_iki_oyuncuda_durur()
    {
        // In one-player, two-button mode, "aiAdam1" kicks only adam1. With the ball touching
        // adam2, entering "disari" kicks only adam2.
        s.menu.TekKisiCiftButon();
        s.Gir("aiAdam1");
        Assert.Equal((true, false), (Sut(1), Sut(2)));

        s.Bekle(0.2f);
        Sahne.Temas(top.gameObject, top.adam2, true);
        s.Gir("disari");
        Assert.Equal((false, true), (Sut(1), Sut(2)));

        s.Bekle(0.2f);
        // Once two players are chosen, the computer stays idle: the trigger kicks no one and no
        // jump comes within 3.5 s.
        s.menu.CiftKisiTekButon();
        s.Gir("aiAdam1");
        Assert.Equal((false, false), (Sut(1), Sut(2)));
        // The velocity is cleared so the later check sees only a new jump.
        top.adam1.GetComponent<Rigidbody2D>().velocity = default;
        s.Bekle(3.5f);
        Assert.Equal(default, Hiz(1));
    }

    [Theory]
    [InlineData("kaleSol", 1, 0, "laciGol", "topSpawnSol")]
    [InlineData("kaleSag", 0, 1, "sariGol", "topSpawnSag")]
    public void Gol_bir_kez_sayilir_ve_top_yiyen_tarafin_yerinden_baslar(string kale, int sag, int sol, string golYazisi, string topYeri)
    {
        // Entering the goal twice must still score once. For example, kaleSol adds 1 to sagSkor,
        // hides both lines and plays "laciGol".
        top.IkıKisiSol();
        top.transform.position = top.adam1.transform.position = uzak;
        s.Gir(kale);
        s.Gir(kale);

        Assert.Equal((sag, sol), (top.sagSkor, top.solSkor));
        Assert.Equal((sag.ToString(), sol.ToString()), (top.skorSag.text, top.skorSol.text));
        Assert.False(top.SagCizgi.activeSelf || top.SolCizgi.activeSelf);
        Assert.Equal("Goal,OutAnim", Alan<GameObject>(top, golYazisi).GetComponent<Animation>().lastPlayed);
        Assert.Equal(1, top.golSes.timesPlayed);

        // The reset comes between 1.9 s and 2.5 s. The ball goes to the spawn on the conceding
        // side (kaleSol leads to topSpawnSol), and adam1 returns to its spawn.
        s.Bekle(1.9f);
        Assert.Equal(uzak, top.transform.position);
        s.Bekle(0.6f);
        Assert.Equal(Alan<Transform>(top, topYeri).position, top.transform.position);
        Assert.Equal(top.adam1Spawn.position, top.adam1.transform.position);
        Assert.False(top.GetComponent<Rigidbody2D>().isKinematic || top.adam1.GetComponent<Rigidbody2D>().isKinematic);
        Assert.True(top.SagCizgi.activeSelf && top.SolCizgi.activeSelf && top.sagİlkVurus && top.solİlkVurus);
    }

    [Theory]
    [InlineData("CiftKisiCiftButonSagSol", "ayak3", "topSpawnSol")]
    [InlineData("CiftKisiCiftButonSolSag", "ayak1", "topSpawnSag")]
    public void Disari_cikan_top_son_vurmayan_tarafin_yerinden_baslar(string buton, string ayak, string topYeri)
    {
        // The ball is struck, then goes out. For example, adam3 striking last sends the ball to
        // topSpawnSol, the side that did not strike last. adam2 returns to its spawn.
        top.gameObject.SendMessage(buton);
        Sahne.Temas(top.gameObject, Alan<GameObject>(top, ayak), true);
        s.Kare();
        Sahne.Temas(top.gameObject, Alan<GameObject>(top, ayak), false);

        s.Gir("disari");
        Assert.Equal("Goal,OutAnim", top.disari.GetComponent<Animation>().lastPlayed);
        top.adam2.transform.position = uzak;
        s.Bekle(2.5f);
        Assert.Equal(Alan<Transform>(top, topYeri).position, top.transform.position);
        Assert.Equal(top.adam2Spawn.position, top.adam2.transform.position);
        Assert.False(top.GetComponent<Rigidbody2D>().isKinematic);
    }

    [Theory]
    [InlineData("kaleSag", "SarıWin", "LaciWin", "CiftKisiCiftButon", "_CiftKisiCiftButonSag:2-2-sagg", "_CiftKisiCiftButonSol:2-2-soll")]
    [InlineData("kaleSol", "LaciWin", "SarıWin", "TekKisiTekButon", "_tekKisiTekButon:tekKisiTek")]
    [InlineData("kaleSol", "LaciWin", "SarıWin", "TekKisiCiftButon", "_tekKisiCiftButon:1-2-sagg")]
    [InlineData("kaleSag", "SarıWin", "LaciWin", "CiftKisiTekButon", "_CiftKisiTekButonSol:2-1-S", "_CiftKisiTekButonSag:2-1-Sa")]
    public void Bes_gol_kazanani_gosterir_reklam_ister_ve_maci_durdurur(string kale, string kazanan, string kaybeden, string mod, params string[] animler)
    {
        Advertisement.placementsAsked.Clear();
        Advertisement.Banner.placementsAsked.Clear();
        // On the fifth goal, the mode and pause buttons slide out by the next frame. Within 5 s,
        // the winner panel and Restart appear, the loser panel, pitch and score are hidden, and
        // one "video" and one "banner" ad are asked for.
        s.menu.gameObject.SendMessage(mod);
        Goller(kale, 4);
        s.Gir(kale);
        s.Kare();
        Assert.DoesNotContain(animler.Append("_pauseButton:Pauss"), ButonAcik);
        Assert.False(Alan<GameObject>(top, kazanan).activeSelf);

        s.Bekle(5f);
        Assert.True(Alan<GameObject>(top, kazanan).activeSelf && top.Restart.activeSelf);
        Assert.False(Alan<GameObject>(top, kaybeden).activeSelf || top.oyunAlani.activeSelf || top.skorGosterge.activeSelf);
        Assert.Equal(new[] { "video" }, Advertisement.placementsAsked);
        Assert.Equal(new[] { "banner" }, Advertisement.Banner.placementsAsked);
    }

    [Fact]
    public void Sonsuz_modda_kazanan_olmaz()
    {
        // With endless mode on, six goals count but no winner panel appears and the pitch stays
        // shown.
        s.menu.EndlessToggle(true);
        Goller("kaleSol", 6);
        s.Bekle(3f);

        Assert.Equal(6, top.sagSkor);
        Assert.False(top.LaciWin.activeSelf);
        Assert.True(top.oyunAlani.activeSelf);
    }

    [Fact]
    public void Dusmeyi_onleme_donmeyi_dondurur_kapaninca_birakir()
    {
        // Each switch takes effect on the next frame, setting all four bodies to FreezeRotation or
        // back to None.
        s.menu.PreventToggle(true);
        s.Kare();
        Assert.All(Enumerable.Range(1, 4), n => Assert.Equal(RigidbodyConstraints2D.FreezeRotation, Adam(n).GetComponent<Rigidbody2D>().constraints));

        s.menu.PreventToggle(false);
        s.Kare();
        Assert.All(Enumerable.Range(1, 4), n => Assert.Equal(RigidbodyConstraints2D.None, Adam(n).GetComponent<Rigidbody2D>().constraints));
    }

    /// <summary>
    /// Each case gives a player, a tilt and the angle expected once grounded. For example, player 3
    /// at 89 becomes 75, and any player at 280 becomes 282.
    /// </summary>
    [Theory]
    [InlineData(1, 280, 282)]
    [InlineData(1, 79, 78)]
    [InlineData(2, 280, 282)]
    [InlineData(2, 76, 75)]
    [InlineData(3, 280, 282)]
    [InlineData(3, 89, 75)]
    [InlineData(4, 280, 282)]
    [InlineData(4, 80, 78)]
    public void Yerdeki_devrik_oyuncu_bandinin_acisina_kalkar(int n, float egim, float aci)
    {
        var adam = Adam(n);
        // The x and y values of 30 are there to show that an airborne player has them cleared: y
        // becomes 0 for players 1 and 2 and 180 for players 3 and 4, while z stays unchanged.
        adam.transform.eulerAngles = new Vector3(30, 30, egim);
        Sahne.Temas(adam, top.Yer, false);
        s.Kare();
        Assert.Equal(new Vector3(0, n > 2 ? 180 : 0, egim), adam.transform.eulerAngles);

        Sahne.Temas(adam, top.Yer, true);
        s.Kare();
        Assert.Equal(aci, adam.transform.eulerAngles.z);
        // The animation played is named from the player and the angle, for example "adam3-75".
        Assert.Equal($"adam{n}-{aci}", adam.GetComponent<Animation>().lastPlayed);
    }

    [Fact]
    public void Duraklatma_zamani_ve_bekleyen_isleri_durdurur_devam_surdurur()
    {
        // While paused, a goal's pending reset never runs, even after 5 s.
        s.menu.Pause();
        Assert.Equal(0f, Time.timeScale);
        s.Gir("kaleSol");
        top.transform.position = uzak;
        s.Bekle(5f);
        Assert.Equal(uzak, top.transform.position);

        // One frame after Devam, the timeScale is expected to be 1.5, and the ball reset then
        // completes within 2.5 s.
        s.menu.Devam();
        s.Kare();
        Assert.Equal(1.5f, Time.timeScale);
        s.Bekle(2.5f);
        Assert.Equal(top.topSpawnSol.position, top.transform.position);
    }

    [Fact]
    public void Yeniden_basla_sahneyi_sifirdan_yukler()
    {
        // After a won match, YenidenBasla must give a new Hareket through Sahne.Aktif, with zero
        // scores, the pitch shown and no winner panel.
        Goller("kaleSol", 5);
        s.Bekle(1f);
        Assert.True(top.Restart.activeSelf);

        s.menu.YenidenBasla();
        var yeni = Sahne.Aktif.top;
        Assert.NotSame(top, yeni);
        Assert.Equal((0, 0, "0"), (yeni.sagSkor, yeni.solSkor, yeni.skorSag.text));
        Assert.True(yeni.oyunAlani.activeSelf);
        Assert.False(yeni.LaciWin.activeSelf);
    }
}
