/*
 * Runs a two-sided, four-player ball game from the ball's own object: it detects goals,
 * out-of-bounds and kicks, keeps score, and resets the field between rallies. A goal or out
 * trigger hides the lines and, after three seconds, calls Gol or disariBekle, which freeze every
 * body, move everything to its spawn point and then call TopHareket to unfreeze play and clear the
 * per-rally flags. Update turns held keys, UI buttons and a five-second idle timer into player
 * jumps, and it launches the ball when a foot touches it during a kick animation. It also queues a
 * win screen once a side reaches five. Static flags are shared with other scripts, and Menu's
 * static settings pick the control layout.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Rendering;

public class Hareket : MonoBehaviour
{
    /// <summary>
    /// Four player objects. adam1 and adam2 are driven by keys a/s, the single-player AI and the
    /// left-side handlers. adam3 and adam4 are driven by keys d/f and the right-side handlers.
    /// </summary>
    public GameObject adam1, adam2, adam3, adam4;

    /// <summary>
    /// The ball's own body, cached in Awake. Update tests it against the four foot colliders every
    /// frame.
    /// </summary>
    private Rigidbody2D topRigidbody;

    /// <summary>
    /// Foot colliders. When the ball touches one while that player's animator is in its kick state,
    /// the ball is launched.
    /// </summary>
    private Collider2D ayakCollider1, ayakCollider2, ayakCollider3, ayakCollider4;

    private Collider2D topCollider;

    /// <summary>
    /// Ball launch ranges passed to the int overload of Random.Range, which excludes the upper
    /// bound. For example, minSpeed 5 and maxSpeed 8 give an x velocity of 5, 6 or 7.
    /// </summary>
    public int minSpeed, maxSpeed, minHeight, maxHeight;

    public GameObject ayak1, ayak2, ayak3, ayak4;

    private Rigidbody2D adam1Rigidbody, adam2Rigidbody, adam3Rigidbody, adam4Rigidbody;

    /// <summary>
    /// Player jump ranges. The x velocity is drawn from minHiz to maxHiz, and the y velocity is an
    /// int from katsayi to katsayi2 multiplied by Time.deltaTime * 2. For example, 300 at a
    /// deltaTime of 0.02 gives 300 * 0.02 * 2 = 12.
    /// </summary>
    public int katsayi, katsayi2, minHiz, maxHiz;


    public GameObject Yer;

    /// <summary>
    /// Ground collider. Every jump is applied only while that player's body is touching it, so an
    /// airborne player just plays the kick animation.
    /// </summary>
    private Collider2D YerCollider;

    public Text skorSag, skorSol;

    /// <summary>
    /// Running scores. sagSkor rises when the ball enters the left goal and solSkor when it enters
    /// the right one. Outside endless mode, five ends the match.
    /// </summary>
    public int sagSkor, solSkor;

    /// <summary>
    /// Field lines. They are hidden during the goal pause and shown again by TopHareket.
    /// </summary>
    public GameObject SagCizgi, SolCizgi;

    public Transform topSpawnSag, topSpawnSol, adam1Spawn, adam2Spawn, adam3Spawn, adam4Spawn;

    /// <summary>
    /// Which goal was last scored in. Gol uses these to choose the ball's respawn point, and
    /// TopHareket clears them. They are static, so Awake resets them on each load.
    /// </summary>
    public static bool sagdanDog, soldanDog;


    public GameObject LaciWin, SarıWin, Restart, oyunAlani, skorGosterge;

    public AudioSource golSes;
    public AudioSource vurusSes;

    public GameObject sariGol, laciGol, disari;
    public GameObject _tekKisiTekButon, _tekKisiCiftButon, _CiftKisiTekButonSag, _CiftKisiTekButonSol, _CiftKisiCiftButonSag, _CiftKisiCiftButonSol, _pauseButton;

    private Animator tekKisiTekButon, tekKisiCiftButon, CiftKisiTekButonSag, CiftKisiTekButonSol, CiftKisiCiftButonSag, CiftKisiCiftButonSol, PausAnim;
    /// <summary>
    /// Side of the last foot-to-ball hit. solVurdu is set by adam1/adam2 and sagVurdu by
    /// adam3/adam4. disariBekle respawns the ball on the side opposite the last kicker.
    /// </summary>
    public bool sagVurdu, solVurdu;
    /// <summary>
    /// Seconds since the last kick or restart, counted only in single-player mode. At 5 or more it
    /// makes the left players jump.
    /// </summary>
    public float besSaniyeDenetleme;

    /// <summary>
    /// Goal guard. It blocks a second goal from counting until TopHareket clears it.
    /// </summary>
    public static bool golOldu;

    /// <summary>
    /// First-jump flags, set again on every restart. The first grounded jump by any player uses the
    /// special range below and clears both flags, whichever side jumped.
    /// </summary>
    public bool sagİlkVurus, solİlkVurus;

    /// <summary>
    /// First-jump x ranges: ilkVurus* for adam3/adam4 and solilkvurus* for adam1/adam2.
    /// </summary>
    public int ilkVurusMinHiz, ilkVurusMaxHiz, solilkvurusMinHiz, solilkvurusMaxHiz;

    private Animator adam1Animasyon, adam2Animasyon, adam3Animasyon, adam4Animasyon;


    /// <summary>
    /// Caches components and resets the static flags, because static values outlive the object and
    /// would otherwise carry over from an earlier game. Player animators are looked up with
    /// GetComponentInChildren, so each Animator may sit on a child of its player object.
    /// </summary>
    private void Awake()
    {
        sagİlkVurus = true;
        solİlkVurus = true;

        sagdanDog = false;
        soldanDog = false;

        golOldu = false;

        YerCollider = Yer.GetComponent<Collider2D>();
       

        ayakCollider1 = ayak1.GetComponent<Collider2D>();
        ayakCollider2 = ayak2.GetComponent<Collider2D>();
        ayakCollider3 = ayak3.GetComponent<Collider2D>();
        ayakCollider4 = ayak4.GetComponent<Collider2D>();

        topRigidbody = GetComponent<Rigidbody2D>();

        adam1Rigidbody = adam1.GetComponent<Rigidbody2D>();
        adam2Rigidbody = adam2.GetComponent<Rigidbody2D>();
        adam3Rigidbody = adam3.GetComponent<Rigidbody2D>();
        adam4Rigidbody = adam4.GetComponent<Rigidbody2D>();

        adam1Animasyon = adam1.GetComponentInChildren<Animator>();
        adam2Animasyon = adam2.GetComponentInChildren<Animator>();
        adam3Animasyon = adam3.GetComponentInChildren<Animator>();
        adam4Animasyon = adam4.GetComponentInChildren<Animator>();


        PausAnim = _pauseButton.GetComponent<Animator>();
        tekKisiTekButon = _tekKisiTekButon.GetComponent<Animator>();
        tekKisiCiftButon = _tekKisiCiftButon.GetComponent<Animator>();
        CiftKisiTekButonSag = _CiftKisiTekButonSag.GetComponent<Animator>();
        CiftKisiTekButonSol = _CiftKisiTekButonSol.GetComponent<Animator>();
        CiftKisiCiftButonSag = _CiftKisiCiftButonSag.GetComponent<Animator>();
        CiftKisiCiftButonSol = _CiftKisiCiftButonSol.GetComponent<Animator>();

        

    
    }


    /// <summary>
    /// Handles every trigger the ball enters. The tag decides between a goal, an out, or an AI
    /// reaction to a left player. The tag checks are separate ifs, so in principle one collider
    /// could match several.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "kaleSol")
        {
            // The goal trigger can fire again during the three-second wait, for example when the
            // ball bounces inside the goal. golOldu makes the goal count once: 0 to 1, not 0 to 2.
            if (golOldu == false)
            {
                golOldu = true;
                sagSkor = sagSkor + 1;
                skorSag.text = sagSkor.ToString();
                SagCizgi.SetActive(false);
                SolCizgi.SetActive(false);

                // Invoke and CancelInvoke find methods by name string, so renaming Gol,
                // disariBekle, TopHareket, Animasyoniptal or the win methods breaks these calls
                // without a compile error.
                Invoke("Gol", 3f);
                // Tells Gol to put the ball on the left spawn point, the side of the goal it
                // entered.
                soldanDog = true;
                laciGol.GetComponent<Animation>().Play("Goal,OutAnim");
                golSes.Play();
            }

        }
        if (other.gameObject.tag == "kaleSag")
        {
            if (golOldu == false)
            {
                golOldu = true;
                solSkor = solSkor + 1;
                skorSol.text = solSkor.ToString();

                SagCizgi.SetActive(false);
                SolCizgi.SetActive(false);

                Invoke("Gol", 3f);
                // A right-goal goal respawns the ball on the right spawn point.
                sagdanDog = true;
                sariGol.GetComponent<Animation>().Play("Goal,OutAnim");
                golSes.Play();
            }



        }

        // An out scores nothing and does not set golOldu, so another out trigger before the reset
        // queues another disariBekle.
        if (other.gameObject.tag == "disari")
        {
            disari.GetComponent<Animation>().Play("Goal,OutAnim");
            Invoke("disariBekle", 3);
        }
        // One-button layout in single-player mode: an AI-tagged trigger, or the ball touching
        // either left player's body, makes both left players kick and jump together.
        if (Menu.twoButtons == false)
        {
            if (other.gameObject.tag == "aiAdam1" || other.gameObject.tag == "aiAdam2")
            {
                if (Menu.tekKisiSecildiyse == true)
                {
                    adam1Animasyon.SetBool("SutAdam1", true);
                    Invoke("Animasyoniptal", 0.16f);
                    if (adam1Rigidbody.IsTouching(YerCollider))
                    {
                        adam1Rigidbody.velocity = new Vector2(Random.Range(minHiz, maxHiz), Random.Range(katsayi, katsayi2) * Time.deltaTime * 2);
                    }

                    adam2Animasyon.SetBool("SutAdam2", true);
                    Invoke("Animasyoniptal", 0.16f);
                    if (adam2Rigidbody.IsTouching(YerCollider))
                    {
                        adam2Rigidbody.velocity = new Vector2(Random.Range(minHiz, maxHiz), Random.Range(katsayi, katsayi2) * Time.deltaTime * 2);
                    }
                }

            }

            // This is tested on body contact rather than on the trigger's tag, so it runs on
            // whatever trigger the ball entered, as long as the ball is also touching adam1 or
            // adam2 at that moment.
            if (GetComponent<Rigidbody2D>().IsTouching(adam1.GetComponent<Collider2D>()) || GetComponent<Rigidbody2D>().IsTouching(adam2.GetComponent<Collider2D>()))
            {
                if (Menu.tekKisiSecildiyse == true)
                {
                    adam1Animasyon.SetBool("SutAdam1", true);
                    Invoke("Animasyoniptal", 0.16f);
                    if (adam1Rigidbody.IsTouching(YerCollider))
                    {
                        adam1Rigidbody.velocity = new Vector2(Random.Range(minHiz, maxHiz), Random.Range(katsayi, katsayi2) * Time.deltaTime * 2);
                    }

                    adam2Animasyon.SetBool("SutAdam2", true);
                    Invoke("Animasyoniptal", 0.16f);
                    if (adam2Rigidbody.IsTouching(YerCollider))
                    {
                        adam2Rigidbody.velocity = new Vector2(Random.Range(minHiz, maxHiz), Random.Range(katsayi, katsayi2) * Time.deltaTime * 2);
                    }
                }
            }

        }

        // Two-button layout: each left player reacts only to its own tag or its own contact, so
        // just one of them jumps.
        if (Menu.twoButtons == true)
        {
            if (other.gameObject.tag == "aiAdam1" && Menu.tekKisiSecildiyse == true)
            {
                adam1Animasyon.SetBool("SutAdam1", true);
                Invoke("Animasyoniptal", 0.16f);
                if (adam1Rigidbody.IsTouching(YerCollider))
                {
                    adam1Rigidbody.velocity = new Vector2(Random.Range(minHiz, maxHiz), Random.Range(katsayi, katsayi2) * Time.deltaTime * 2);
                }

            }

            if (other.gameObject.tag == "aiAdam2" && Menu.tekKisiSecildiyse == true)
            {
                adam2Animasyon.SetBool("SutAdam2", true);
                Invoke("Animasyoniptal", 0.16f);
                if (adam2Rigidbody.IsTouching(YerCollider))
                {
                    adam2Rigidbody.velocity = new Vector2(Random.Range(minHiz, maxHiz), Random.Range(katsayi, katsayi2) * Time.deltaTime * 2);
                }
            }

            if (this.GetComponent<Rigidbody2D>().IsTouching(adam1.GetComponent<Collider2D>()) && Menu.tekKisiSecildiyse == true )
            {
                adam1Animasyon.SetBool("SutAdam1", true);
                Invoke("Animasyoniptal", 0.16f);
                if (adam1Rigidbody.IsTouching(YerCollider))
                {
                    adam1Rigidbody.velocity = new Vector2(Random.Range(minHiz, maxHiz), Random.Range(katsayi, katsayi2) * Time.deltaTime * 2);
                }
            }

            if (this.GetComponent<Rigidbody2D>().IsTouching(adam2.GetComponent<Collider2D>()) && Menu.tekKisiSecildiyse == true)
            {
                adam2Animasyon.SetBool("SutAdam2", true);
                Invoke("Animasyoniptal", 0.16f);
                if (adam2Rigidbody.IsTouching(YerCollider))
                {
                    adam2Rigidbody.velocity = new Vector2(Random.Range(minHiz, maxHiz), Random.Range(katsayi, katsayi2) * Time.deltaTime * 2);
                }
            }
        }

    }
    /// <summary>
    /// Out-of-bounds reset, reached three seconds after the out trigger. Every body is made
    /// kinematic so physics cannot move it while it is teleported. Then players and ball return to
    /// their spawn points, and play restarts through TopHareket.
    /// </summary>
    public void disariBekle()
    {
        GetComponent<Rigidbody2D>().isKinematic = true;
        adam1Rigidbody.isKinematic = true;
        adam2Rigidbody.isKinematic = true;
        adam3Rigidbody.isKinematic = true;
        adam4Rigidbody.isKinematic = true;
        adam1.transform.eulerAngles = new Vector3(adam1Spawn.rotation.x, adam1Spawn.rotation.y, adam1Spawn.rotation.z);
        adam2.transform.eulerAngles = new Vector3(adam2Spawn.rotation.x, adam2Spawn.rotation.y, adam2Spawn.rotation.z);
        adam3.transform.eulerAngles = new Vector3(adam3Spawn.rotation.x, adam3Spawn.rotation.y, adam3Spawn.rotation.z);
        adam4.transform.eulerAngles = new Vector3(adam4Spawn.rotation.x, adam4Spawn.rotation.y, adam4Spawn.rotation.z);
        transform.eulerAngles = Vector3.zero;
        adam1.transform.position = adam1Spawn.position;
        adam2.transform.position = adam2Spawn.position;
        adam3.transform.position = adam3Spawn.position;
        adam4.transform.position = adam4Spawn.position;

        // The ball respawns on the side opposite the last kicker: a right-side hit sends it to the
        // left spawn. If nobody has kicked since the restart, both flags are false and the ball
        // stays where it went out.
        if (sagVurdu == true)
        {
            transform.position = topSpawnSol.position;
        }
        if (solVurdu == true)
        {
            transform.position = topSpawnSag.position;
        }


        // Unfreezing happens through this delayed call rather than inline, so the bodies are still
        // kinematic when the teleport above is applied.
        Invoke("TopHareket", 0.001f);
    }

    /// <summary>
    /// Goal reset, queued three seconds after a goal. It does the same freeze, rotation and
    /// position reset as disariBekle, but picks the ball's spawn from the goal flags instead of the
    /// last kicker.
    /// </summary>
    public void Gol()
    {
        GetComponent<Rigidbody2D>().isKinematic = true;
        adam1Rigidbody.isKinematic = true;
        adam2Rigidbody.isKinematic = true;
        adam3Rigidbody.isKinematic = true;
        adam4Rigidbody.isKinematic = true;
        adam1.transform.eulerAngles = new Vector3(adam1Spawn.rotation.x, adam1Spawn.rotation.y, adam1Spawn.rotation.z);
        adam2.transform.eulerAngles = new Vector3(adam2Spawn.rotation.x, adam2Spawn.rotation.y, adam2Spawn.rotation.z);
        adam3.transform.eulerAngles = new Vector3(adam3Spawn.rotation.x, adam3Spawn.rotation.y, adam3Spawn.rotation.z);
        adam4.transform.eulerAngles = new Vector3(adam4Spawn.rotation.x, adam4Spawn.rotation.y, adam4Spawn.rotation.z);
        transform.eulerAngles = Vector3.zero;
        adam1.transform.position = adam1Spawn.position;
        adam2.transform.position = adam2Spawn.position;
        adam3.transform.position = adam3Spawn.position;
        adam4.transform.position = adam4Spawn.position;

        if (soldanDog == true)
        {
            transform.position = topSpawnSol.position;
        }
        if (sagdanDog == true)
        {
            transform.position = topSpawnSag.position;
        }

        // Drops any other queued Gol calls.
        CancelInvoke("Gol");



        Invoke("TopHareket", 0.001f);

    }

    /// <summary>
    /// Restarts play after either reset. It clears the goal guard, the goal and kicker flags and
    /// the idle timer, re-arms the first-jump flags, shows the lines and makes all five bodies
    /// dynamic again. Until it runs, Gol and disariBekle leave everything kinematic.
    /// </summary>
    public void TopHareket()
    {
        golOldu = false;
        besSaniyeDenetleme = 0f;
        sagdanDog = false;
        soldanDog = false;

        solVurdu = false;
        sagVurdu = false;
        sagİlkVurus = true;
        solİlkVurus = true;

        SolCizgi.SetActive(true);
        SagCizgi.SetActive(true);


        GetComponent<Rigidbody2D>().isKinematic = false;
        adam1Rigidbody.isKinematic = false;
        adam2Rigidbody.isKinematic = false;
        adam3Rigidbody.isKinematic = false;
        adam4Rigidbody.isKinematic = false;





        CancelInvoke("TopHareket");
    }

    /// <summary>
    /// Navy side's win screen, queued by Update once sagSkor reaches five. It calls the ad methods,
    /// shows the win and restart objects and hides the field and scoreboard.
    /// </summary>
    public void LaciKazandi()
    {
        ReklamScript.InterstitialGoster();
        ReklamScript.BannerGoster();

        LaciWin.SetActive(true);
        Restart.SetActive(true);
        oyunAlani.SetActive(false);
        skorGosterge.SetActive(false);

        // Update queues this call again on every frame while the score stays at five or more, so
        // the copies still pending are cancelled here.
        CancelInvoke("LaciKazandi");
    }

    /// <summary>
    /// Yellow side's counterpart, queued when solSkor reaches five.
    /// </summary>
    public void SariKazandi()
    {
        ReklamScript.InterstitialGoster();
        ReklamScript.BannerGoster();

        SarıWin.SetActive(true);
        Restart.SetActive(true);
        oyunAlani.SetActive(false);
        skorGosterge.SetActive(false);

        CancelInvoke("SariKazandi");
    }

    /// <summary>
    /// Runs every frame. In order, it handles time scale, rotation locks, the AI timer, the win
    /// check, rotation constraints, the recovery snaps for fallen players, keyboard jumps, and
    /// finally ball launches from the feet.
    /// </summary>
    void Update()
    {
        if (Menu.PauseDenetleme == false)
        {
            // Runs the game at 1.5 times normal speed whenever Menu does not report a pause.
            // Pausing itself is left to other code.
            Time.timeScale = 1.5f;
        }
    
        // Keeps players turned only about z. adam3 and adam4 are held at y = 180, so they face the
        // other way.
        adam1.transform.eulerAngles = new Vector3(0, 0, adam1.transform.eulerAngles.z);
        adam2.transform.eulerAngles = new Vector3(0, 0, adam2.transform.eulerAngles.z);
        adam3.transform.eulerAngles = new Vector3(0, 180, adam3.transform.eulerAngles.z);
        adam4.transform.eulerAngles = new Vector3(0, 180, adam4.transform.eulerAngles.z);

        // Single-player AI. Time.deltaTime already includes the 1.5 time scale, so the 5-second
        // threshold is about 3.3 real seconds without a kick. Any foot hit resets the timer, so
        // the AI jumps only when play stalls.
        if (Menu.tekKisiSecildiyse == true)
        {
            
            besSaniyeDenetleme += Time.deltaTime;
            if (besSaniyeDenetleme >= 5f)
            {
                besSaniyeDenetleme = 0f;
                adam1Animasyon.SetBool("SutAdam1", true);
                Invoke("Animasyoniptal", 0.16f);
                if (adam1Rigidbody.IsTouching(YerCollider))
                {
                    adam1Rigidbody.velocity = new Vector2(Random.Range(minHiz, maxHiz), Random.Range(katsayi, katsayi2) * Time.deltaTime * 2);
                }

                adam2Animasyon.SetBool("SutAdam2", true);
                Invoke("Animasyoniptal", 0.16f);
                if (adam2Rigidbody.IsTouching(YerCollider))
                {
                    adam2Rigidbody.velocity = new Vector2(Random.Range(minHiz, maxHiz), Random.Range(katsayi, katsayi2) * Time.deltaTime * 2);
                }


            }
        }

        // The match ends at five only when endless mode is off. This branch releases the control
        // buttons' animator bools for the active layout, then queues the win screen 3.1 s later,
        // just after the 3 s goal reset.
        if (Menu.endlessAcikmi == false)
        {
            if (sagSkor >= 5)
            {
                PausAnim.SetBool("Pauss", false);

                // The four twoPlayers/twoButtons combinations each pick exactly one control
                // layout, and only that layout's button animators are touched.
                if (Menu.twoPlayers == false && Menu.twoButtons == false)
                {
                    tekKisiTekButon.SetBool("tekKisiTek", false);
                }
                if (Menu.twoPlayers == false && Menu.twoButtons == true)
                {
                    tekKisiCiftButon.SetBool("1-2-sagg", false);
                }
                if (Menu.twoPlayers == true && Menu.twoButtons == false)
                {
                    CiftKisiTekButonSol.SetBool("2-1-S", false);
                    CiftKisiTekButonSag.SetBool("2-1-Sa", false);
                }
                if (Menu.twoPlayers == true && Menu.twoButtons == true)
                {
                    CiftKisiCiftButonSag.SetBool("2-2-sagg", false);
                    CiftKisiCiftButonSol.SetBool("2-2-soll", false);
                }

                Invoke("LaciKazandi", 3.1f);
            }

            if (solSkor >= 5)
            {
                PausAnim.SetBool("Pauss", false);


                if (Menu.twoPlayers == false && Menu.twoButtons == false)
                {
                    tekKisiTekButon.SetBool("tekKisiTek", false);
                }
                if (Menu.twoPlayers == false && Menu.twoButtons == true)
                {
                    tekKisiCiftButon.SetBool("1-2-sagg", false);
                }
                if (Menu.twoPlayers == true && Menu.twoButtons == false)
                {
                    CiftKisiTekButonSol.SetBool("2-1-S", false);
                    CiftKisiTekButonSag.SetBool("2-1-Sa", false);
                }
                if (Menu.twoPlayers == true && Menu.twoButtons == true)
                {
                    CiftKisiCiftButonSag.SetBool("2-2-sagg", false);
                    CiftKisiCiftButonSol.SetBool("2-2-soll", false);
                }

                Invoke("SariKazandi", 3.1f);
            }
        }
        // The rotation constraint is reapplied every frame from the menu option, so switching the
        // option takes effect at once. Setting None also clears any position constraints on the
        // player bodies.
        if (Menu.preventAcikmi == true)
        {
            adam1.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeRotation;
            adam2.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeRotation;
            adam3.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeRotation;
            adam4.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeRotation;
        }
        if (Menu.preventAcikmi == false)
        {
            adam1.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.None;
            adam2.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.None;
            adam3.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.None;
            adam4.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.None;
        }
        // A player resting on the ground with z inside a narrow band is snapped to the band's edge
        // and given a clip by name. Bands differ per player: adam1 and adam4 use 279–282 and
        // 78–81, adam2 uses 75–77, and adam3 uses 75–90. For example, adam1 at z = 280 is set to
        // 282 and plays "adam1-282".
        if (adam1.transform.eulerAngles.z > 279 && adam1.transform.eulerAngles.z < 282)
        {
            if (adam1Rigidbody.IsTouching(YerCollider))
            {
                adam1.transform.eulerAngles = new Vector3(adam1.transform.rotation.x, adam1.transform.rotation.y, 282);
                adam1.GetComponent<Animation>().Play("adam1-282");
            }
        }
        if (adam1.transform.eulerAngles.z > 78 && adam1.transform.eulerAngles.z < 81)
        {
            if (adam1Rigidbody.IsTouching(YerCollider))
            {
                adam1.transform.eulerAngles = new Vector3(adam1.transform.rotation.x, adam1.transform.rotation.y, 78);
                adam1.GetComponent<Animation>().Play("adam1-78");
            }
        }
        if (adam2.transform.eulerAngles.z > 279 && adam2.transform.eulerAngles.z < 282)
        {
            if (adam2Rigidbody.IsTouching(YerCollider))
            {
                adam2.transform.eulerAngles = new Vector3(adam2.transform.rotation.x, adam2.transform.rotation.y, 282);
                adam2.GetComponent<Animation>().Play("adam2-282");
            }
        }
        if (adam2.transform.eulerAngles.z > 75 && adam2.transform.eulerAngles.z < 77)
        {
            if (adam2Rigidbody.IsTouching(YerCollider))
            {
                adam2.transform.eulerAngles = new Vector3(adam2.transform.rotation.x, adam2.transform.rotation.y, 75);
                adam2.GetComponent<Animation>().Play("adam2-75");
            }
        }
        if (adam3.transform.eulerAngles.z > 279 && adam3.transform.eulerAngles.z < 282)
        {
            if (adam3Rigidbody.IsTouching(YerCollider))
            {
                adam3.transform.eulerAngles = new Vector3(adam3.transform.rotation.x, adam3.transform.rotation.y, 282);
                adam3.GetComponent<Animation>().Play("adam3-282");
            }
        }
        if (adam3.transform.eulerAngles.z > 75 && adam3.transform.eulerAngles.z < 90)
        {
            if (adam3Rigidbody.IsTouching(YerCollider))
            {
                adam3.transform.eulerAngles = new Vector3(adam3.transform.rotation.x, adam3.transform.rotation.y, 75);
                adam3.GetComponent<Animation>().Play("adam3-75");
            }
        }
        if (adam4.transform.eulerAngles.z > 279 && adam4.transform.eulerAngles.z < 282)
        {
            if (adam4Rigidbody.IsTouching(YerCollider))
            {
                adam4.transform.eulerAngles = new Vector3(adam4.transform.rotation.x, adam4.transform.rotation.y, 282);
                adam4.GetComponent<Animation>().Play("adam4-282");
            }
        }
        if (adam4.transform.eulerAngles.z > 78 && adam4.transform.eulerAngles.z < 81)
        {
            if (adam4Rigidbody.IsTouching(YerCollider))
            {
                adam4.transform.eulerAngles = new Vector3(adam4.transform.rotation.x, adam4.transform.rotation.y, 78);
                adam4.GetComponent<Animation>().Play("adam4-78");
            }
        }



        // GetKey is true on every frame a key is held, so holding a key keeps re-setting the kick
        // bool. While that player stays on the ground, each frame also sets a new random jump
        // velocity.
        if (Input.GetKey("a"))
        {
            adam1Animasyon.SetBool("SutAdam1", true);
            Invoke("Animasyoniptal", 0.16f);
            if (adam1Rigidbody.IsTouching(YerCollider))
            {
                adam1Rigidbody.velocity = new Vector2(Random.Range(minHiz, maxHiz), Random.Range(katsayi, katsayi2) * Time.deltaTime * 2);
            }
        }

        if (Input.GetKey("s"))
        {
            adam2Animasyon.SetBool("SutAdam2", true);
            Invoke("Animasyoniptal", 0.16f);
            if (adam2Rigidbody.IsTouching(YerCollider))
            {
                adam2Rigidbody.velocity = new Vector2(Random.Range(minHiz, maxHiz), Random.Range(katsayi, katsayi2) * Time.deltaTime * 2);
            }


        }

        if (Input.GetKey("d"))
        {
            adam3Animasyon.SetBool("SutAdam3", true);
            Invoke("Animasyoniptal", 0.16f);
            if (adam3Rigidbody.IsTouching(YerCollider))
            {
                adam3Rigidbody.velocity = new Vector2(Random.Range(minHiz, maxHiz), Random.Range(katsayi, katsayi2) * Time.deltaTime * 2);
            }
        }

        if (Input.GetKey("f"))
        {
            adam4Animasyon.SetBool("SutAdam4", true);
            Invoke("Animasyoniptal", 0.16f);
            if (adam4Rigidbody.IsTouching(YerCollider))
            {
                adam4Rigidbody.velocity = new Vector2(Random.Range(minHiz, maxHiz), Random.Range(katsayi, katsayi2) * Time.deltaTime * 2);
            }
        }


        // A launch needs both contact and the kick animation state, so a foot that is merely
        // resting against the ball does nothing. A launch plays the hit sound, records the kicking
        // side for out-of-bounds respawn and resets the AI idle timer.
        if (topRigidbody.IsTouching(ayakCollider1))
        {
            {
                if (adam1Animasyon.GetCurrentAnimatorStateInfo(0).IsName("Adam1anim"))
                {
                    topRigidbody.velocity = new Vector2(Random.Range(minSpeed, maxSpeed), Random.Range(minHeight, maxHeight));
                    vurusSes.Play();
                    solVurdu = true;
                    sagVurdu = false;
                    besSaniyeDenetleme = 0f;
                }
            }

        }

        if (topRigidbody.IsTouching(ayakCollider2))
        {
            {
                if (adam2Animasyon.GetCurrentAnimatorStateInfo(0).IsName("Adam2anim"))
                {
                    topRigidbody.velocity = new Vector2(Random.Range(minSpeed, maxSpeed), Random.Range(minHeight, maxHeight));
                    vurusSes.Play();
                    solVurdu = true;
                    sagVurdu = false;
                    besSaniyeDenetleme = 0f;
                }
            }

        }

        // Right-side feet record sagVurdu, so an out after their hit respawns the ball on the
        // left.
        if (topRigidbody.IsTouching(ayakCollider3))
        {
            {
                if (adam3Animasyon.GetCurrentAnimatorStateInfo(0).IsName("Adam3anim"))
                {
                    topRigidbody.velocity = new Vector2(Random.Range(minSpeed, maxSpeed), Random.Range(minHeight, maxHeight));
                    vurusSes.Play();
                    solVurdu = false;
                    sagVurdu = true;
                    besSaniyeDenetleme = 0f;
                }
            }

        }

        if (topRigidbody.IsTouching(ayakCollider4))
        {
            {
                if (adam4Animasyon.GetCurrentAnimatorStateInfo(0).IsName("Adam4anim"))
                {
                    topRigidbody.velocity = new Vector2(Random.Range(minSpeed, maxSpeed), Random.Range(minHeight, maxHeight));
                    vurusSes.Play();
                    solVurdu = false;
                    sagVurdu = true;
                    besSaniyeDenetleme = 0f;
                }
            }
        }
    }
    /// <summary>
    /// Ends the kick animation 0.16 s after any kick request. It clears all four kick bools at
    /// once, so one pending call ends every kick in progress. It then cancels any other pending
    /// calls to itself.
    /// </summary>
    public void Animasyoniptal()
    {
        adam1Animasyon.SetBool("SutAdam1", false);
        adam2Animasyon.SetBool("SutAdam2", false);
        adam3Animasyon.SetBool("SutAdam3", false);
        adam4Animasyon.SetBool("SutAdam4", false);

        CancelInvoke("Animasyoniptal");
    }

    /// <summary>
    /// Single-player, one-button handler: both right players kick together. Only a grounded player
    /// jumps.
    /// </summary>
    public void TekKisiButon()
    {
        {
            adam3Animasyon.SetBool("SutAdam3", true);
            Invoke("Animasyoniptal", 0.16f);
            if (adam3Rigidbody.IsTouching(YerCollider))
            {
                // If adam3 is grounded, the first-jump range is used here and the flag is cleared.
                // adam4 below then gets the normal minHiz–maxHiz range in the same call. If adam3
                // is airborne, adam4 takes the first-jump range instead.
                if (sagİlkVurus == true)
                {
                    adam3Rigidbody.velocity = new Vector2(Random.Range(ilkVurusMinHiz, ilkVurusMaxHiz), Random.Range(katsayi, katsayi2) * Time.deltaTime * 2);
                    sagİlkVurus = false;
                    solİlkVurus = false;
                }
                else
                {
                    adam3Rigidbody.velocity = new Vector2(Random.Range(minHiz, maxHiz), Random.Range(katsayi, katsayi2) * Time.deltaTime * 2);
                }
               

                
            }
        }

        {
            adam4Animasyon.SetBool("SutAdam4", true);
            Invoke("Animasyoniptal", 0.16f);
            if (adam4Rigidbody.IsTouching(YerCollider))
            {
                if (sagİlkVurus == true)
                {
                    adam4Rigidbody.velocity = new Vector2(Random.Range(ilkVurusMinHiz, ilkVurusMaxHiz), Random.Range(katsayi, katsayi2) * Time.deltaTime * 2);
                    sagİlkVurus = false;
                    solİlkVurus = false;
                }
                else
                {
                    adam4Rigidbody.velocity = new Vector2(Random.Range(minHiz, maxHiz), Random.Range(katsayi, katsayi2) * Time.deltaTime * 2);
                }

                
            }
        }
    }

    /// <summary>
    /// Single-player, two-button, right button: kicks only adam4, using the first-jump range on the
    /// first grounded jump after a restart.
    /// </summary>
    public void TekKisiCiftButonSag()
    {
        {
            adam4Animasyon.SetBool("SutAdam4", true);
            Invoke("Animasyoniptal", 0.16f);
            if (adam4Rigidbody.IsTouching(YerCollider))
            {
                if (sagİlkVurus == true)
                {
                    adam4Rigidbody.velocity = new Vector2(Random.Range(ilkVurusMinHiz, ilkVurusMaxHiz), Random.Range(katsayi, katsayi2) * Time.deltaTime * 2);
                    sagİlkVurus = false;
                    solİlkVurus = false;
                }
                else
                {
                    adam4Rigidbody.velocity = new Vector2(Random.Range(minHiz, maxHiz), Random.Range(katsayi, katsayi2) * Time.deltaTime * 2);
                }
            }
        }
    }

    /// <summary>
    /// Single-player, two-button, left button: kicks only adam3.
    /// </summary>
    public void TekKisiCiftButonSol()
    {
        {
            adam3Animasyon.SetBool("SutAdam3", true);
            Invoke("Animasyoniptal", 0.16f);
            if (adam3Rigidbody.IsTouching(YerCollider))
            {
                if (sagİlkVurus == true)
                {
                    adam3Rigidbody.velocity = new Vector2(Random.Range(ilkVurusMinHiz, ilkVurusMaxHiz), Random.Range(katsayi, katsayi2) * Time.deltaTime * 2);
                    sagİlkVurus = false;
                    solİlkVurus = false;
                }
                else
                {
                    adam3Rigidbody.velocity = new Vector2(Random.Range(minHiz, maxHiz), Random.Range(katsayi, katsayi2) * Time.deltaTime * 2);
                }
            }
        }
    }


    /// <summary>
    /// Two-player, one-button handler for the left side: both left players kick. The left side's
    /// first jump uses solilkvurus* and also clears the right side's flag.
    /// </summary>
    public void IkıKisiSol()
    {
        {
            adam1Animasyon.SetBool("SutAdam1", true);
            Invoke("Animasyoniptal", 0.16f);
            if (adam1Rigidbody.IsTouching(YerCollider))
            {
                if (solİlkVurus == true)
                {
                    adam1Rigidbody.velocity = new Vector2(Random.Range(solilkvurusMinHiz, solilkvurusMaxHiz), Random.Range(katsayi, katsayi2) * Time.deltaTime * 2);
                    solİlkVurus = false;
                    sagİlkVurus = false;
                }
                else
                {
                    adam1Rigidbody.velocity = new Vector2(Random.Range(minHiz, maxHiz), Random.Range(katsayi, katsayi2) * Time.deltaTime * 2);
                }

                
            }
        }

        {
            adam2Animasyon.SetBool("SutAdam2", true);
            Invoke("Animasyoniptal", 0.16f);
            if (adam2Rigidbody.IsTouching(YerCollider))
            {
                if (solİlkVurus == true)
                {
                    adam2Rigidbody.velocity = new Vector2(Random.Range(solilkvurusMinHiz, solilkvurusMaxHiz), Random.Range(katsayi, katsayi2) * Time.deltaTime * 2);
                    solİlkVurus = false;
                    sagİlkVurus = false;
                }
                else
                {
                    adam2Rigidbody.velocity = new Vector2(Random.Range(minHiz, maxHiz), Random.Range(katsayi, katsayi2) * Time.deltaTime * 2);
                }
            }
        }
    }
    
    /// <summary>
    /// Two-player, one-button handler for the right side: it mirrors IkıKisiSol with adam3/adam4
    /// and the ilkVurus* range.
    /// </summary>
    public void IkıKisiSag()
    {
        {
            adam3Animasyon.SetBool("SutAdam3", true);
            Invoke("Animasyoniptal", 0.16f);
            if (adam3Rigidbody.IsTouching(YerCollider))
            { 
                if (sagİlkVurus == true)
                {
                    adam3Rigidbody.velocity = new Vector2(Random.Range(ilkVurusMinHiz, ilkVurusMaxHiz), Random.Range(katsayi, katsayi2) * Time.deltaTime * 2);
                    sagİlkVurus = false;
                    solİlkVurus = false;
                }
                else
                {
                    adam3Rigidbody.velocity = new Vector2(Random.Range(minHiz, maxHiz), Random.Range(katsayi, katsayi2) * Time.deltaTime * 2);
                }

                
            }
        }

        {
            adam4Animasyon.SetBool("SutAdam4", true);
            Invoke("Animasyoniptal", 0.16f);
            if (adam4Rigidbody.IsTouching(YerCollider))
            {
                if (sagİlkVurus == true)
                {
                    adam4Rigidbody.velocity = new Vector2(Random.Range(ilkVurusMinHiz, ilkVurusMaxHiz), Random.Range(katsayi, katsayi2) * Time.deltaTime * 2);
                    sagİlkVurus = false;
                    solİlkVurus = false;
                }
                else
                {
                    adam4Rigidbody.velocity = new Vector2(Random.Range(minHiz, maxHiz), Random.Range(katsayi, katsayi2) * Time.deltaTime * 2);
                }
            }
        }
    }


    /// <summary>
    /// Two-player, two-button handlers, one per player. The Sag* handlers drive adam4 (SagSag) and
    /// adam3 (SagSol). The Sol* handlers drive adam2 (SolSol) and adam1 (SolSag).
    /// </summary>
    public void CiftKisiCiftButonSagSag()
    {
        {
            adam4Animasyon.SetBool("SutAdam4", true);
            Invoke("Animasyoniptal", 0.16f);
            if (adam4Rigidbody.IsTouching(YerCollider))
            {
                if (sagİlkVurus == true)
                {
                    adam4Rigidbody.velocity = new Vector2(Random.Range(ilkVurusMinHiz, ilkVurusMaxHiz), Random.Range(katsayi, katsayi2) * Time.deltaTime * 2);
                    sagİlkVurus = false;
                    solİlkVurus = false;
                }
                else
                {
                    adam4Rigidbody.velocity = new Vector2(Random.Range(minHiz, maxHiz), Random.Range(katsayi, katsayi2) * Time.deltaTime * 2);
                }

                
            }
        }
    }

    public void CiftKisiCiftButonSagSol()
    {
        {
            adam3Animasyon.SetBool("SutAdam3", true);
            Invoke("Animasyoniptal", 0.16f);
            if (adam3Rigidbody.IsTouching(YerCollider))
            {
                if (sagİlkVurus == true)
                {
                    adam3Rigidbody.velocity = new Vector2(Random.Range(ilkVurusMinHiz, ilkVurusMaxHiz), Random.Range(katsayi, katsayi2) * Time.deltaTime * 2);
                    sagİlkVurus = false;
                    solİlkVurus = false;
                }
                else
                {
                    adam3Rigidbody.velocity = new Vector2(Random.Range(minHiz, maxHiz), Random.Range(katsayi, katsayi2) * Time.deltaTime * 2);
                }

                
            }
        }
    }

    /// <summary>
    /// Left-side single-player handler. A first grounded jump after a restart uses the solilkvurus
    /// range and clears both sides' first-jump flags.
    /// </summary>
    public void CiftKisiCiftButonSolSol()
    {
        {
            adam2Animasyon.SetBool("SutAdam2", true);
            Invoke("Animasyoniptal", 0.16f);
            if (adam2Rigidbody.IsTouching(YerCollider))
            {
                if (solİlkVurus == true)
                {
                    adam2Rigidbody.velocity = new Vector2(Random.Range(solilkvurusMinHiz, solilkvurusMaxHiz), Random.Range(katsayi, katsayi2) * Time.deltaTime * 2);
                    solİlkVurus = false;
                    sagİlkVurus = false;
                }
                else
                {
                    adam2Rigidbody.velocity = new Vector2(Random.Range(minHiz, maxHiz), Random.Range(katsayi, katsayi2) * Time.deltaTime * 2);
                }
            }
        }
    }

    public void CiftKisiCiftButonSolSag()
    {
        {
            adam1Animasyon.SetBool("SutAdam1", true);
            Invoke("Animasyoniptal", 0.16f);
            if (adam1Rigidbody.IsTouching(YerCollider))
            {
                if (solİlkVurus == true)
                {
                    adam1Rigidbody.velocity = new Vector2(Random.Range(solilkvurusMinHiz, solilkvurusMaxHiz), Random.Range(katsayi, katsayi2) * Time.deltaTime * 2);
                    solİlkVurus = false;
                    sagİlkVurus = false;
                }
                else
                {
                    adam1Rigidbody.velocity = new Vector2(Random.Range(minHiz, maxHiz), Random.Range(katsayi, katsayi2) * Time.deltaTime * 2);
                }

                
            }
        }
    }
}
