// Does Unity's part for the game, and no more: builds in code the scene that Hareket's and Menu's
// Inspector fields expect (engine scenes are not written; each field is bound to the object of its
// name), and runs the engine's loop, with contacts and trigger entries as its input.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Sahne
{
    /// <summary>
    /// Seconds per frame: Kare scales it by Time.timeScale and Bekle counts in it, so Bekle(2.5f)
    /// runs about 125 frames, give or take one because of float rounding.
    /// </summary>
    const float Adim = 0.02f;

    public static Sahne Aktif;

    readonly List<GameObject> nesneler = new();

    public readonly Hareket top;
    public readonly Menu menu;

    public static Sahne Ac()
    {
        // The builder ignores the index, so any LoadScene call builds a new Sahne and stores it in
        // Aktif; LoadScene clears pending Invokes first.
        SceneManager.sceneBuilder = _ => Aktif = new Sahne();
        SceneManager.LoadScene(0);
        return Aktif;
    }

    Sahne()
    {
        var oyunAlani = Nesne("oyunAlani", null);
        var skorGosterge = Nesne("skorGosterge", null);
        var yer = Nesne("Yer", oyunAlani, typeof(Collider2D)).GetComponent<Collider2D>();

        // These numbers are set directly; the binding below overwrites a field only when an object
        // has the same name.
        top = Nesne("top", oyunAlani, typeof(Rigidbody2D), typeof(Collider2D), typeof(Hareket)).GetComponent<Hareket>();
        top.transform.position = new Vector3(0, 1, 0);
        top.minSpeed = -6; top.maxSpeed = 7; top.minHeight = 4; top.maxHeight = 9;
        top.katsayi = 400; top.katsayi2 = 600; top.minHiz = -2; top.maxHiz = 3;
        top.ilkVurusMinHiz = -8; top.ilkVurusMaxHiz = -4; top.solilkvurusMinHiz = 4; top.solilkvurusMaxHiz = 8;

        for (int i = 1; i <= 4; i++)
        {
            var adam = Nesne("adam" + i, oyunAlani, typeof(Rigidbody2D), typeof(Collider2D), typeof(Animation));
            // While the bool SutAdam{i} is true, this Animator reports state Adam{i}anim, for
            // example SutAdam1 and Adam1anim.
            Nesne("adam" + i + "Govde", adam, typeof(Animator)).GetComponent<Animator>().states["SutAdam" + i] = "Adam" + i + "anim";
            Nesne("ayak" + i, adam, typeof(Collider2D));
            // Each player starts touching Yer's collider, so IsTouching on Yer is true until a
            // host call removes it.
            adam.GetComponent<Rigidbody2D>().touching.Add(yer);
            // Players and their spawn points share x = 3i − 7.5: i = 1 gives −4.5, i = 4 gives
            // 4.5.
            adam.transform.position = Nesne("adam" + i + "Spawn", oyunAlani).transform.position = new Vector3(i * 3 - 7.5f, -3, 0);
        }
        Nesne("topSpawnSol", oyunAlani).transform.position = new Vector3(-1, 1, 0);
        Nesne("topSpawnSag", oyunAlani).transform.position = new Vector3(1, 1, 0);

        foreach (var etiket in new[] { "kaleSol", "kaleSag", "disari", "aiAdam1", "aiAdam2" })
        {
            // Gir finds these areas by tag; the object names end in Alani.
            Nesne(etiket + "Alani", oyunAlani, typeof(Collider2D)).tag = etiket;
        }
        Nesne("SagCizgi", oyunAlani);
        Nesne("SolCizgi", oyunAlani);
        foreach (var ad in new[] { "sariGol", "laciGol", "disari" })
        {
            Nesne(ad, null, typeof(Animation));
        }
        Nesne("golSes", null, typeof(AudioSource));
        Nesne("vurusSes", null, typeof(AudioSource));
        foreach (var ad in new[] { "skorSag", "skorSol" })
        {
            Nesne(ad, skorGosterge, typeof(Text)).GetComponent<Text>().text = "0";
        }
        foreach (var ad in new[] { "LaciWin", "SarıWin", "Restart" })
        {
            Nesne(ad, null).SetActive(false);
        }
        foreach (var ad in new[] { "_tekKisiTekButon", "_tekKisiCiftButon", "_CiftKisiTekButonSag", "_CiftKisiTekButonSol", "_CiftKisiCiftButonSag", "_CiftKisiCiftButonSol", "_pauseButton" })
        {
            Nesne(ad, null, typeof(Animator));
        }
        menu = Nesne("Menu", null, typeof(Menu)).GetComponent<Menu>();

        // Each public field of top and menu gets the first object whose name equals the field's
        // name. A GameObject field gets the object itself, any other field gets that object's
        // first component of the field's type (null if it has none), and a field with no match
        // keeps its value.
        foreach (var davranis in new MonoBehaviour[] { top, menu })
        {
            foreach (var alan in davranis.GetType().GetFields())
            {
                var nesne = nesneler.FirstOrDefault(n => n.name == alan.Name);
                if (nesne != null)
                {
                    alan.SetValue(davranis, alan.FieldType == typeof(GameObject) ? nesne : nesne.GetComponent(alan.FieldType));
                }
            }
        }
        // Awake runs on every object, in creation order, only after all fields are bound.
        foreach (var nesne in nesneler.ToList())
        {
            nesne.SendMessage("Awake");
        }
    }

    GameObject Nesne(string ad, GameObject ust, params Type[] parcalar)
    {
        var nesne = new GameObject(ad);
        nesne.transform.parent = ust?.transform;
        foreach (var parca in parcalar)
        {
            nesne.AddComponent(parca);
        }
        nesneler.Add(nesne);
        return nesne;
    }

    // One frame: the clock steps, the Invokes that fall due run, then Update on what is active.
    public void Kare()
    {
        Time.deltaTime = Adim * Time.timeScale;
        Time.time += Time.deltaTime;
        // Invokes due now run before any Update, and none come due while timeScale is 0.
        MonoBehaviour.RunDueInvokes();
        // The active filter is evaluated before any Update runs, so a SetActive call made during
        // this frame first takes effect in the next frame.
        foreach (var nesne in nesneler.Where(n => n.activeInHierarchy).ToList())
        {
            nesne.SendMessage("Update");
        }
    }

    public void Bekle(float saniye)
    {
        for (float gecen = 0; gecen < saniye; gecen += Adim)
        {
            Kare();
        }
    }

    public void Gir(string etiket)
    {
        // Throws if no object carries the tag.
        top.gameObject.SendMessage("OnTriggerEnter2D", nesneler.First(n => n.tag == etiket).GetComponent<Collider2D>());
    }

    public static void Temas(GameObject govde, GameObject diger, bool var)
    {
        var temaslar = govde.GetComponent<Rigidbody2D>().touching;
        var carpisici = diger.GetComponent<Collider2D>();
        // touching is a set, so adding twice keeps one entry, and removing an absent collider
        // changes nothing.
        if (var) temaslar.Add(carpisici); else temaslar.Remove(carpisici);
    }
}
