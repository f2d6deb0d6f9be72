/*
 * Runs the per-frame effects and the save-file handling for one item-finding level, and all of it
 * works on fields shared by the partial Level01 class. Methods that advance timers by
 * Time.deltaTime on each call do three jobs: one flies one of two butterfly sprites across the
 * scene with a jittered height, one charges the hint button, and one moves eight stars from a
 * fixed corner to a randomly chosen unfound item, circles them there and fades them out. Set-up
 * and forced-stop methods reset the same timers, flags and star positions, so a hint is prepared
 * before hintUToku is raised and can be aborted on any frame. Progress lives in a fixed-position
 * digit string in PlayerN.text under Application.persistentDataPath, with N taken from
 * activePlayerIndex. One method rebuilds that string field by field and writes it back, and two
 * others parse fields out of it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System;
using System.IO;

public partial class Level01 : MonoBehaviour
{

    /// <summary>
    /// Moves the butterfly by one frame while zanimacijaUTokuLeptir is set.
    /// redniBrojZanimacijeLeptir picks the sprite: 1 is zanimacijaLeptir, 2 is
    /// zanimacijaLeptirBlue, and any other value does nothing. X goes linearly from pocetna to
    /// krajnja over UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR, while Y is retargeted every 0.3 s,
    /// which gives a zigzag flight.
    /// </summary>
    public void AnimirajZanimacijuLeptir()
    {
        // Scale is recomputed on every call, even when no flight runs, so a change of
        // vrednostZumiranja takes effect on the next frame.
        this.scaleLeptir = SCALE_NORMAL_LEPTIR * this.vrednostZumiranja;
        if (this.zanimacijaUTokuLeptir)
        {
            if (this.redniBrojZanimacijeLeptir == 1)
            {
                // The total time drives X, and the separate 0.3 s segment timer drives Y.
                this.timeOfAnimationZanimacijeLeptir = this.timeOfAnimationZanimacijeLeptir + Time.deltaTime;
                this.protekloVremeNakonPromeneSmeraLeptira = this.protekloVremeNakonPromeneSmeraLeptira + Time.deltaTime;
                // Every 0.3 s the current height becomes the new start, and a new end is drawn as
                // start plus a random offset in [-40, -40 + MAX_PROMENA_VISINE_LETA_LEPTIRA]. With
                // a bound of 80, for instance, each segment moves up to 40 units down or up.
                // Resetting the segment timer to 0 makes the next Y equal the old one, so the path
                // does not jump.
                if (this.protekloVremeNakonPromeneSmeraLeptira >= 0.3f)
                {
                    this.pocetnaPozicijaYZanimacijeLeptir = this.trenutnaPozicijaYZanimacijeLeptir;
                    this.krajnjaPozicijaYZanimacijeLeptir = this.pocetnaPozicijaYZanimacijeLeptir + (-40.0f + 1.0f * UnityEngine.Random.Range(0.0f, MAX_PROMENA_VISINE_LETA_LEPTIRA));
                    this.protekloVremeNakonPromeneSmeraLeptira = 0.0f;
                }
                // Linear interpolation by the elapsed fraction: halfway through the total time, X
                // is midway between the start X and the end X.
                this.trenutnaPozicijaXZanimacijeLeptir = this.pocetnaPozicijaXZanimacijeLeptir + (this.krajnjaPozicijaXZanimacijeLeptir -
                                                                                                  this.pocetnaPozicijaXZanimacijeLeptir) *
                                                            (this.timeOfAnimationZanimacijeLeptir /
                                                             UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR);
                // Y is interpolated only within the current 0.3 s segment, using protekloVreme /
                // 0.3.
                this.trenutnaPozicijaYZanimacijeLeptir = this.pocetnaPozicijaYZanimacijeLeptir + (this.krajnjaPozicijaYZanimacijeLeptir -
                                                                                                  this.pocetnaPozicijaYZanimacijeLeptir) *
                                                            (this.protekloVremeNakonPromeneSmeraLeptira / 0.3f);
                this.zanimacijaLeptir.transform.localPosition = new Vector3(this.trenutnaPozicijaXZanimacijeLeptir,
                    this.trenutnaPozicijaYZanimacijeLeptir, 0.0f);
                this.zanimacijaLeptir.transform.localScale = new Vector3(this.scaleLeptir, this.scaleLeptir, 1.0f);
                // Reaching the total time ends the run. The flag and the timer are cleared, the
                // sprite is hidden and InicijalizujPromenljiveZaZanimacijuLeptir is called, so the
                // next run starts from whatever state that call sets.
                if (this.timeOfAnimationZanimacijeLeptir >= UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR)
                {
                    this.zanimacijaUTokuLeptir = false;
                    this.timeOfAnimationZanimacijeLeptir = 0.0f;
                    this.zanimacijaLeptir.SetActive(false);
                    this.InicijalizujPromenljiveZaZanimacijuLeptir();

                }
            }

            // Same flight logic as branch 1, applied to the blue sprite. Both branches use one
            // shared set of position and timer fields.
            if (this.redniBrojZanimacijeLeptir == 2)
            {
                this.timeOfAnimationZanimacijeLeptir = this.timeOfAnimationZanimacijeLeptir + Time.deltaTime;
                this.protekloVremeNakonPromeneSmeraLeptira = this.protekloVremeNakonPromeneSmeraLeptira + Time.deltaTime;
                if (this.protekloVremeNakonPromeneSmeraLeptira >= 0.3f)
                {
                    this.pocetnaPozicijaYZanimacijeLeptir = this.trenutnaPozicijaYZanimacijeLeptir;
                    this.krajnjaPozicijaYZanimacijeLeptir = this.pocetnaPozicijaYZanimacijeLeptir + (-40.0f + 1.0f * UnityEngine.Random.Range(0.0f, MAX_PROMENA_VISINE_LETA_LEPTIRA));
                    this.protekloVremeNakonPromeneSmeraLeptira = 0.0f;
                }
                this.trenutnaPozicijaXZanimacijeLeptir = this.pocetnaPozicijaXZanimacijeLeptir + (this.krajnjaPozicijaXZanimacijeLeptir -
                                                                                                  this.pocetnaPozicijaXZanimacijeLeptir) *
                                                            (this.timeOfAnimationZanimacijeLeptir /
                                                             UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR);
                this.trenutnaPozicijaYZanimacijeLeptir = this.pocetnaPozicijaYZanimacijeLeptir + (this.krajnjaPozicijaYZanimacijeLeptir -
                                                                                                  this.pocetnaPozicijaYZanimacijeLeptir) *
                                                            (this.protekloVremeNakonPromeneSmeraLeptira / 0.3f);
                this.zanimacijaLeptirBlue.transform.localPosition = new Vector3(this.trenutnaPozicijaXZanimacijeLeptir,
                    this.trenutnaPozicijaYZanimacijeLeptir, 0.0f);
                this.zanimacijaLeptirBlue.transform.localScale = new Vector3(this.scaleLeptir, this.scaleLeptir, 1.0f);
                if (this.timeOfAnimationZanimacijeLeptir >= UKUPNO_VREME_ANIMIRANJA_ZANIMACIJE_LEPTIR)
                {
                    this.zanimacijaUTokuLeptir = false;
                    this.timeOfAnimationZanimacijeLeptir = 0.0f;
                    this.zanimacijaLeptirBlue.SetActive(false);
                    this.InicijalizujPromenljiveZaZanimacijuLeptir();

                }
            }
        }
    }


    /// <summary>
    /// Stops the butterfly at once. State is reset first; then both sprites are hidden and given
    /// the position and scale the fields hold after that reset, so neither keeps a mid-flight pose
    /// if shown again.
    /// </summary>
    public void NasilnoOkoncajZanimacijuLeptir()
    {
        //ukoliko korisnik zatvori igricu sa Home dugmeta postavi se da se animacija nasilno zavrsava pa se korisniku ne pokazuje animacija
        this.InicijalizujPromenljiveZaZanimacijuLeptir();
        this.zanimacijaLeptir.SetActive(false);
        this.zanimacijaLeptirBlue.SetActive(false);
        this.zanimacijaLeptir.transform.localPosition = new Vector3(this.trenutnaPozicijaXZanimacijeLeptir, this.trenutnaPozicijaYZanimacijeLeptir, 0.0f);
        this.zanimacijaLeptirBlue.transform.localPosition = new Vector3(this.trenutnaPozicijaXZanimacijeLeptir, this.trenutnaPozicijaYZanimacijeLeptir, 0.0f);
        this.zanimacijaLeptir.transform.localScale = new Vector3(this.scaleLeptir, this.scaleLeptir, 1.0f);
        this.zanimacijaLeptirBlue.transform.localScale = new Vector3(this.scaleLeptir, this.scaleLeptir, 1.0f);
    }


    /// <summary>
    /// Charges the hint button by one frame: elapsed charge time is accumulated, capped at
    /// UKUPNO_VREME_PUNJENJA_HINT and shown as the button image's fillAmount. If the total were 30
    /// s, after 15 s the fill would be 0.5 and hintHint would stay hidden. hintHint appears once
    /// the time reaches the total, including exact equality.
    /// </summary>
    public void PuniHint()
    {

        this.trenutnoVremePunjenjaHint = this.trenutnoVremePunjenjaHint + Time.deltaTime;
        if (this.trenutnoVremePunjenjaHint < this.UKUPNO_VREME_PUNJENJA_HINT)
        {
            this.hintHint.SetActive(false);

        }
        else
        {
            this.hintHint.SetActive(true);
        }

        // Clamping after the visibility check holds the timer at the total once it is full, so the
        // fill stays at 1 and hintHint stays on until PostaviPocenteVrednostiZaHint resets the
        // timer to 0.
        if (this.trenutnoVremePunjenjaHint > this.UKUPNO_VREME_PUNJENJA_HINT)
        {
            this.trenutnoVremePunjenjaHint = this.UKUPNO_VREME_PUNJENJA_HINT;
        }

        // UKUPNO_VREME_PUNJENJA_HINT must be non-zero for this division. Because of the clamp
        // above, the result never exceeds 1.
        float popunjenostDugmeta = this.trenutnoVremePunjenjaHint / this.UKUPNO_VREME_PUNJENJA_HINT;

        this.buttonZaHint.image.fillAmount = popunjenostDugmeta;


    }



    /// <summary>
    /// Advances the eight hint stars by one frame while hintUToku is true. Each star index brojac
    /// passes through three stages, flagged by animacija1/2/3HintUToku. Stage 1 is a 2 s flight to
    /// the target item, delayed by brojac * KASNJENJE_ZVEZDICE. Stage 2 is 5 s of circling the
    /// item. Stage 3 is a 2 s fade while still circling. All stars share timeOfAnimationHintTotal,
    /// which only sets their spin angle.
    /// </summary>
    public void AnimirajHint()
    {
        if (this.hintUToku)
        {

            this.timeOfAnimationHintTotal = this.timeOfAnimationHintTotal + Time.deltaTime;
            // The target is re-read from the item's current position on every frame, so the stars
            // follow the item if the aktuelnaPozicija arrays change.
            // redniBrojPredmetaNaKojiPokazujeHint must be a valid index here;
            // PostaviPocenteVrednostiZaHint sets it.
            this.krajnjaPozicijaXHint = this.aktuelnaPozicijaXPredmeta[this.redniBrojPredmetaNaKojiPokazujeHint];
            this.krajnjaPozicijaYHint = this.aktuelnaPozicijaYPredmeta[this.redniBrojPredmetaNaKojiPokazujeHint];

            for (int brojac = 0; brojac < 8; brojac++)
            {
                if (this.animacija1HintUToku[brojac])
                {

                    // Until its delay has passed, a star is neither moved nor touched here, even
                    // though its own timer keeps running below.
                    if (this.timeOfAnimationHint1[brojac] >= brojac * KASNJENJE_ZVEZDICE)
                    {
                        // Progress p = (t1 - delay) / 2 runs from 0 to 1 over 2 s. On top of the
                        // straight path, a sine wobble of amplitude 50 * vrednostZumiranja makes
                        // three full cycles in those 2 s. At p = 0.5 the star is halfway along the
                        // line and the wobble term, sin(3π), is 0.
                        this.trenutnaPozicijaXZvezdiceZaHint[brojac] = this.pocetnaPozicijaXHint + (this.krajnjaPozicijaXHint - this.pocetnaPozicijaXHint) * ((this.timeOfAnimationHint1[brojac] - brojac * KASNJENJE_ZVEZDICE) / 2.0f) + this.vrednostZumiranja * 50.0f * Mathf.Sin(3.0f * 2.0f * Mathf.PI * (this.timeOfAnimationHint1[brojac] - brojac * KASNJENJE_ZVEZDICE) / 2);
                        // Y aims 50 units below the item's Y and gets the same wobble term as X.
                        // At p = 1 the wobble is sin(6π) = 0, so stage 1 ends at (target X, target
                        // Y - 50).
                        this.trenutnaPozicijaYZvezdiceZaHint[brojac] = this.pocetnaPozicijaYHint + (this.krajnjaPozicijaYHint - this.pocetnaPozicijaYHint - 50.0f) * ((this.timeOfAnimationHint1[brojac] - brojac * KASNJENJE_ZVEZDICE) / 2.0f) + this.vrednostZumiranja * 50.0f * Mathf.Sin(3.0f * 2.0f * Mathf.PI * (this.timeOfAnimationHint1[brojac] - brojac * KASNJENJE_ZVEZDICE) / 2);

                        // Alpha pulses: the base alpha is multiplied by SCALE_NORMAL_LEPTIR plus
                        // |0.3 cos(...)|. It therefore swings between base * SCALE_NORMAL_LEPTIR
                        // and base * (SCALE_NORMAL_LEPTIR + 0.3).
                        float pomocniAlpha = this.alphaZvezdiceZaHint[brojac] * (SCALE_NORMAL_LEPTIR + Mathf.Abs(0.3f * Mathf.Cos(5.0f * this.timeOfAnimationHint1[brojac] + brojac * KASNJENJE_ZVEZDICE)));
                        this.zvezdicaZaHint[brojac].SetActive(true);
                        this.zvezdicaZaHint[brojac].transform.localPosition = new Vector3(this.trenutnaPozicijaXZvezdiceZaHint[brojac], this.trenutnaPozicijaYZvezdiceZaHint[brojac], 0.0f);
                        this.zvezdicaZaHint[brojac].transform.localScale = new Vector3(this.vrednostZumiranja * this.sizeZvezdiceZaHint[brojac], this.vrednostZumiranja * this.sizeZvezdiceZaHint[brojac], 0.0f);
                        // Rotation uses the shared total time, so all stars turn in step by
                        // BRZINA_OKRETANJA_ZVEZDICE degrees per second in the negative z
                        // direction.
                        this.zvezdicaZaHint[brojac].transform.localEulerAngles = new Vector3(0.0f, 0.0f, -this.BRZINA_OKRETANJA_ZVEZDICE * this.timeOfAnimationHintTotal);
                        this.zvezdicaZaHint[brojac].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, pomocniAlpha);
                    }

                    // The stage 1 timer counts from the start of the run, including the delay,
                    // which is why the formulas above subtract brojac * KASNJENJE_ZVEZDICE.
                    this.timeOfAnimationHint1[brojac] += Time.deltaTime;
                    // At 2 s past its delay, the star enters stage 2. The overshoot beyond 2 +
                    // delay becomes the stage 2 start time, so no frame time is lost. Example:
                    // delay 0.2 and t1 = 2.25 give t2 = 0.05.
                    if (this.timeOfAnimationHint1[brojac] > 2.0f + brojac * KASNJENJE_ZVEZDICE)
                    {
                        this.animacija1HintUToku[brojac] = false;
                        this.animacija2HintUToku[brojac] = true;
                        this.timeOfAnimationHint2[brojac] = this.timeOfAnimationHint1[brojac] - 2.0f - brojac * KASNJENJE_ZVEZDICE;
                        this.timeOfAnimationHint1[brojac] = 0.0f;
                    }

                    // With a non-negative delay, this re-check cannot turn stage 1 back on for a
                    // star that just moved to stage 2. That is because t1 was reset to 0 above,
                    // and 0 is not greater than the delay.
                    if (this.timeOfAnimationHint1[brojac] > brojac * KASNJENJE_ZVEZDICE && this.timeOfAnimationHint1[brojac] <= 2.0f + brojac * KASNJENJE_ZVEZDICE)
                    {
                        this.animacija1HintUToku[brojac] = true;
                    }
                }
                else if (this.animacija2HintUToku[brojac])
                {
                    // Stage 2 circles the item at radius 50 * vrednostZumiranja, at an angle of 2
                    // * t2 / VREME_OKRETANJA_ZVEZDICE_HINT2 radians. It starts straight below the
                    // item (sin 0 = 0, cos 0 = 1), which matches where stage 1 ends when
                    // vrednostZumiranja is 1.
                    this.trenutnaPozicijaXZvezdiceZaHint[brojac] = this.krajnjaPozicijaXHint - this.vrednostZumiranja * 50.0f * Mathf.Sin(2.0f * this.timeOfAnimationHint2[brojac] / VREME_OKRETANJA_ZVEZDICE_HINT2);
                    this.trenutnaPozicijaYZvezdiceZaHint[brojac] = this.krajnjaPozicijaYHint - this.vrednostZumiranja * 50.0f * Mathf.Cos(2.0f * this.timeOfAnimationHint2[brojac] / VREME_OKRETANJA_ZVEZDICE_HINT2);

                    float pomocniAlpha = this.alphaZvezdiceZaHint[brojac] * (SCALE_NORMAL_LEPTIR + Mathf.Abs(0.3f * Mathf.Cos(5.0f * this.timeOfAnimationHint1[brojac] + brojac * KASNJENJE_ZVEZDICE)));
                    this.zvezdicaZaHint[brojac].SetActive(true);
                    this.zvezdicaZaHint[brojac].transform.localPosition = new Vector3(this.trenutnaPozicijaXZvezdiceZaHint[brojac], this.trenutnaPozicijaYZvezdiceZaHint[brojac], 0.0f);
                    this.zvezdicaZaHint[brojac].transform.localScale = new Vector3(this.vrednostZumiranja * this.sizeZvezdiceZaHint[brojac], this.vrednostZumiranja * this.sizeZvezdiceZaHint[brojac], 0.0f);
                    this.zvezdicaZaHint[brojac].transform.localEulerAngles = new Vector3(0.0f, 0.0f, -this.BRZINA_OKRETANJA_ZVEZDICE * this.timeOfAnimationHintTotal);
                    this.zvezdicaZaHint[brojac].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, pomocniAlpha);

                    this.timeOfAnimationHint2[brojac] += Time.deltaTime;
                    // After 5 s of circling, stage 3 takes over and carries the same time forward,
                    // so the circle goes on without a jump.
                    if (this.timeOfAnimationHint2[brojac] > 5.0f)
                    {
                        this.animacija2HintUToku[brojac] = false;
                        this.animacija3HintUToku[brojac] = true;
                        this.timeOfAnimationHint3[brojac] = this.timeOfAnimationHint2[brojac];
                        this.timeOfAnimationHint2[brojac] = 0.0f;
                    }
                }
                else if (this.animacija3HintUToku[brojac])
                {
                    this.trenutnaPozicijaXZvezdiceZaHint[brojac] = this.krajnjaPozicijaXHint - this.vrednostZumiranja * 50.0f * Mathf.Sin(2.0f * this.timeOfAnimationHint3[brojac] / VREME_OKRETANJA_ZVEZDICE_HINT2);
                    this.trenutnaPozicijaYZvezdiceZaHint[brojac] = this.krajnjaPozicijaYHint - this.vrednostZumiranja * 50.0f * Mathf.Cos(2.0f * this.timeOfAnimationHint3[brojac] / VREME_OKRETANJA_ZVEZDICE_HINT2);

                    // Stage 3 time starts just above 5, so alpha falls linearly from the base by
                    // 0.5 per second and is clamped at 0. At t3 = 6 it is base - 0.5; with a base
                    // of 1 it reaches 0 at 7 s.
                    float pomocniAlpha = this.alphaZvezdiceZaHint[brojac] - (this.timeOfAnimationHint3[brojac] - 5.0f) / 2;
                    if (pomocniAlpha <= 0.0f)
                    {
                        pomocniAlpha = 0.0f;
                    }

                    // In this stage the star is only moved, scaled, turned and faded; it is not
                    // re-activated.
                    this.zvezdicaZaHint[brojac].transform.localPosition = new Vector3(this.trenutnaPozicijaXZvezdiceZaHint[brojac], this.trenutnaPozicijaYZvezdiceZaHint[brojac], 0.0f);
                    this.zvezdicaZaHint[brojac].transform.localScale = new Vector3(this.vrednostZumiranja * this.sizeZvezdiceZaHint[brojac], this.vrednostZumiranja * this.sizeZvezdiceZaHint[brojac], 0.0f);
                    this.zvezdicaZaHint[brojac].transform.localEulerAngles = new Vector3(0.0f, 0.0f, -this.BRZINA_OKRETANJA_ZVEZDICE * this.timeOfAnimationHintTotal);
                    this.zvezdicaZaHint[brojac].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, pomocniAlpha);

                    this.timeOfAnimationHint3[brojac] += Time.deltaTime;
                    // At 7 s the star is hidden and leaves all stages, so later frames skip it.
                    if (this.timeOfAnimationHint3[brojac] >= 7.0f)
                    {
                        this.zvezdicaZaHint[brojac].SetActive(false);

                        // poslednja zvedzica je nestala i onda je animacija naduvavanja hint predmeta zavrsena
                        if (brojac == 7)
                        {
                            // Only index 7 ends the whole hint. The other stars are not checked,
                            // so hintUToku clears when star 7 finishes, whatever state the rest
                            // are in.
                            this.hintUToku = false;
                        }

                        this.animacija3HintUToku[brojac] = false;

                    }
                }

            }



        }


    }

    /// <summary>
    /// Returns true when at least one item is both wanted (DaLiSeTrazi == 1) and not yet found
    /// (DaLiJeNadjen == 0); values other than exactly 1 and 0 do not count. For the same arrays,
    /// the result is always the negation of LevelCompleted.
    /// </summary>
    public bool DaLiPostojiHintUProstoriji()
    {
        bool resenje = false;

        int pomocnaBrojac = 0;
        for (int brojac = 0; brojac < UKUPAN_BROJ_PREDMETA; brojac++)
        {
            if (this.currentPlayerDaLiSeTraziDatiPredmet[brojac] == 1 && this.currentPlayerDaLiJeNadjenDatiPredmet[brojac] == 0)
            {
                pomocnaBrojac = pomocnaBrojac + 1;
            }

        }
        if (pomocnaBrojac > 0)
        {
            resenje = true;
        }
        return resenje;
    }

    /// <summary>
    /// Prepares a new hint run. When a wanted, unfound item exists, all eight stars are put into
    /// stage 1 at a fixed start point, and one such item is chosen at random as the target. All
    /// stage timers and the hint charge are then zeroed, and the stars are activated. Otherwise
    /// only the stage flags and timers are cleared. hintUToku is not set here, and AnimirajHint
    /// does nothing until it is true.
    /// </summary>
    public void PostaviPocenteVrednostiZaHint()
    {
        if (this.DaLiPostojiHintUProstoriji() == true)
        {
            for (int brojac = 0; brojac < 8; brojac++)
            {

                // Both branches assign the same value, so every star starts in stage 1; the
                // stagger comes only from the per-index delay in AnimirajHint.
                if (brojac == 0)
                {
                    this.animacija1HintUToku[brojac] = true;
                }
                else
                {
                    this.animacija1HintUToku[brojac] = true;
                }

                this.animacija2HintUToku[brojac] = false;
                this.animacija3HintUToku[brojac] = false;

            }

            // NasilnoOkoncajHint uses the same start coordinates, so stars reset by either method
            // begin from one point.
            this.pocetnaPozicijaXHint = -927.0f;
            this.pocetnaPozicijaYHint = -512.0f;

            int pomocna = 0;
            int pomocniBrojac = 0;
            // Holds the indices of wanted, unfound items. Their number must not exceed
            // UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE, or the write below throws
            // IndexOutOfRangeException.
            int[] indeksiPredmetaKojiSeTraze = new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];

            // trazi koliko predmeta se trazi u trenutnoj sceni
            for (int brojac = 0; brojac < UKUPAN_BROJ_PREDMETA; brojac++)
            {
                //  trazi se taj predmet                         //  jos uvek nije nadjen
                if (this.currentPlayerDaLiSeTraziDatiPredmet[brojac] == 1 && this.currentPlayerDaLiJeNadjenDatiPredmet[brojac] == 0)
                {
                    indeksiPredmetaKojiSeTraze[pomocniBrojac] = brojac;
                    pomocniBrojac = pomocniBrojac + 1;
                    pomocna = pomocna + 1;

                }
            }

            //uzmi pseudorandom koji je predmet koji se trazi na kom ce se pokazati hint
            int pseudorandom = UnityEngine.Random.Range(0, pomocna);


            // Random.Range with int bounds excludes the upper bound, so pseudorandom lies in
            // 0..pomocna-1. pomocna is at least 1 here because the outer check passed. Example: if
            // items 3, 7 and 12 are wanted and unfound, pomocna = 3 and the target is item 3, 7 or
            // 12.
            this.krajnjaPozicijaXHint = this.aktuelnaPozicijaXPredmeta[indeksiPredmetaKojiSeTraze[pseudorandom]];
            this.krajnjaPozicijaYHint = this.aktuelnaPozicijaYPredmeta[indeksiPredmetaKojiSeTraze[pseudorandom]];
            this.redniBrojPredmetaNaKojiPokazujeHint = indeksiPredmetaKojiSeTraze[pseudorandom];

            for (int brojac = 0; brojac < 8; brojac++)
            {
                // All stars start from the same point; those still waiting out their delay stay
                // there.
                this.trenutnaPozicijaXZvezdiceZaHint[brojac] = this.pocetnaPozicijaXHint;
                this.trenutnaPozicijaYZvezdiceZaHint[brojac] = this.pocetnaPozicijaYHint;
            }

            for (int brojac = 0; brojac < 8; brojac++)
            {
                this.timeOfAnimationHint1[brojac] = 0.0f;
                this.timeOfAnimationHint2[brojac] = 0.0f;
                this.timeOfAnimationHint3[brojac] = 0.0f;
            }

            this.timeOfAnimationHintTotal = 0.0f;
            // Zeroing the charge empties the hint button, so PuniHint has to refill it before
            // hintHint shows again.
            this.trenutnoVremePunjenjaHint = 0.0f;

            this.zvezdicaZaHint[0].SetActive(true);

            for (int brojac = 0; brojac < 8; brojac++)
            {
                this.zvezdicaZaHint[brojac].SetActive(true);
                // A higher sortingOrder draws on top, so star 0 (order 100) covers star 7 (order
                // 93) where they overlap.
                this.zvezdicaZaHint[brojac].GetComponent<Renderer>().sortingOrder = 100 - brojac;
            }
        }
        else
        {
            // With no target, the stage flags and timers are cleared, but the stars' visibility,
            // their positions and the hint charge are left as they are.
            for (int brojac = 0; brojac < 8; brojac++)
            {

                if (brojac == 0)
                {
                    this.animacija1HintUToku[brojac] = false;
                }
                else
                {
                    this.animacija1HintUToku[brojac] = false;
                }

                this.animacija2HintUToku[brojac] = false;
                this.animacija3HintUToku[brojac] = false;

            }

            for (int brojac = 0; brojac < 8; brojac++)
            {
                this.timeOfAnimationHint1[brojac] = 0.0f;
                this.timeOfAnimationHint2[brojac] = 0.0f;
                this.timeOfAnimationHint3[brojac] = 0.0f;
            }

            this.timeOfAnimationHintTotal = 0.0f;
        }


    }


    /// <summary>
    /// Aborts a hint at once. It clears hintUToku and every stage flag and sets the target index to
    /// -100, so it refers to no item. Each star is moved back to the start point, given its base
    /// alpha and hidden, and then the timers are zeroed. AnimirajHint does not read the -100 index
    /// while hintUToku is false.
    /// </summary>
    public void NasilnoOkoncajHint()
    {
        this.hintUToku = false;
        this.redniBrojPredmetaNaKojiPokazujeHint = -100;
        for (int brojac = 0; brojac < 8; brojac++)
        {

            this.animacija1HintUToku[brojac] = false;
            this.animacija2HintUToku[brojac] = false;
            this.animacija3HintUToku[brojac] = false;

        }

        this.pocetnaPozicijaXHint = -927.0f;
        this.pocetnaPozicijaYHint = -512.0f;

        for (int brojac = 0; brojac < 8; brojac++)
        {

            this.trenutnaPozicijaXZvezdiceZaHint[brojac] = -927.0f;
            this.trenutnaPozicijaYZvezdiceZaHint[brojac] = -512.0f;
            this.zvezdicaZaHint[brojac].transform.localPosition = new Vector3(this.trenutnaPozicijaXZvezdiceZaHint[brojac], this.trenutnaPozicijaYZvezdiceZaHint[brojac], 0.0f);
            // Restoring the base alpha undoes any stage 3 fade, so a star shows at full base alpha
            // when it is activated again.
            this.zvezdicaZaHint[brojac].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, this.alphaZvezdiceZaHint[brojac]);
            this.zvezdicaZaHint[brojac].SetActive(false);

        }

        for (int brojac = 0; brojac < 8; brojac++)
        {
            this.timeOfAnimationHint1[brojac] = 0.0f;
            this.timeOfAnimationHint2[brojac] = 0.0f;
            this.timeOfAnimationHint3[brojac] = 0.0f;
        }

        this.timeOfAnimationHintTotal = 0.0f;
    }

    /// <summary>
    /// Returns false when any item is wanted and unfound; the loop still runs to the end. Otherwise
    /// it returns true, including when no item is wanted at all.
    /// </summary>
    public bool LevelCompleted()
    {
        bool resenje = true;

        for (int brojac = 0; brojac < UKUPAN_BROJ_PREDMETA; brojac++)
        {
            if (this.currentPlayerDaLiSeTraziDatiPredmet[brojac] == 1 && this.currentPlayerDaLiJeNadjenDatiPredmet[brojac] == 0)
            {
                resenje = false;
            }
        }

        return resenje;
    }

    /// <summary>
    /// Rebuilds the active player's save string and writes it back to the same file. The file is a
    /// fixed-position digit string: unchanged regions are copied character by character, and the
    /// fields are rewritten in order. Every append must therefore yield exactly as many characters
    /// as its slot holds. levelZavrsen == 1 records a finished level: it raises the max level,
    /// stars and best score only when the new values are better, and clears the in-progress data.
    /// Any other value saves the current level as in progress.
    /// </summary>
    public void UpdateFileOAktivnomIgracu(int index, int levelZavrsen)
    {
        int completedLevel = levelZavrsen;
        string preuzetString;
        // Characters 0-1 are always replaced by the two characters "A2", and characters 2-19 are
        // then copied unchanged.
        string progressFile = "A2";
        docpath = Application.persistentDataPath;
        // The path joins Application.persistentDataPath with activePlayerIndex + 1, so index 0
        // reads Player1.text. The file must exist and be at least 2200 characters long, or
        // ReadAllText or a character index throws.
        preuzetString = File.ReadAllText(docpath + "/Player" + Convert.ToString(this.activePlayerIndex + 1) + ".text");
        //Postavi uvek ono sto ti treba i sto se nece menjati a menja se od prosledjenih vrednosti
        for (int brojac = 2; brojac < 20; brojac++)
        {
            progressFile = progressFile + preuzetString[brojac];
        }

        //uzmi broj lvl i pretvori u stringove
        int stoticaBrojLevela;
        int desetica;
        int jedinica;
        int brojLevelaPomocna = this.brojLevela;
        // Splits brojLevela into three digits: 7 gives 0, 0, 7 and is written as "007". Levels 0
        // to 999 fit the three-character slot.
        stoticaBrojLevela = brojLevelaPomocna / 100;
        brojLevelaPomocna = brojLevelaPomocna % 100;
        desetica = brojLevelaPomocna / 10;
        brojLevelaPomocna = brojLevelaPomocna % 10;
        jedinica = brojLevelaPomocna;

        // Characters 20-22 hold the highest level reached; subtracting 48, the code of '0', turns
        // each character into its digit. On completion the stored value is kept if it is greater,
        // and otherwise replaced by brojLevela. So stored "012" with level 15 becomes "015", while
        // stored "020" stays.
        if (completedLevel == 1)
        {
            //uzmi trenutni maxLevel
            int maxLevelIzFajla = 100 * (preuzetString[20] - 48) + 10 * (preuzetString[21] - 48) +
                                  (preuzetString[22] - 48);

            //ukoliko je level koji je zavrsen veci od levela prosledjenog efunkciji postavi da se sacuvava max level a nece se sacuvati level manji od onog koji korisnik vec navodno zavrsi
            if (maxLevelIzFajla > this.brojLevela)
            {
                progressFile = progressFile + preuzetString[20];
                progressFile = progressFile + preuzetString[21];
                progressFile = progressFile + preuzetString[22];
            }
            else
            {
                progressFile = progressFile + Convert.ToString(stoticaBrojLevela);
                progressFile = progressFile + Convert.ToString(desetica);
                progressFile = progressFile + Convert.ToString(jedinica);
            }

        }
        else
        {
            progressFile = progressFile + preuzetString[20];
            progressFile = progressFile + preuzetString[21];
            progressFile = progressFile + preuzetString[22];
        }

        // se ponovo isti broj lvl i pretvori u stringove
        brojLevelaPomocna = this.brojLevela;
        stoticaBrojLevela = brojLevelaPomocna / 100;
        brojLevelaPomocna = brojLevelaPomocna % 100;
        desetica = brojLevelaPomocna / 10;
        brojLevelaPomocna = brojLevelaPomocna % 10;
        jedinica = brojLevelaPomocna;

        // Characters 23-25 hold the level in progress: "000" after completion, brojLevela
        // otherwise.
        if (completedLevel == 1)
        {
            progressFile = progressFile + Convert.ToString(0);
            progressFile = progressFile + Convert.ToString(0);
            progressFile = progressFile + Convert.ToString(0);
        }
        else
        {
            progressFile = progressFile + Convert.ToString(stoticaBrojLevela);
            progressFile = progressFile + Convert.ToString(desetica);
            progressFile = progressFile + Convert.ToString(jedinica);
        }

        //uzmi trenutni broj poena u levelu
        int brojPoenaUInteger = this.currentPlayerBrojPoena;
        // Splits the points into seven decimal digits, most significant first: 4250 becomes
        // 0,0,0,4,2,5,0 and is written as "0004250". Values 0 to 9,999,999 fit the seven-character
        // slot.
        int milioniBrojPoena = brojPoenaUInteger / 1000000;
        brojPoenaUInteger = brojPoenaUInteger % 1000000;
        int stotineHiljadaBrojPoena = brojPoenaUInteger / 100000;
        brojPoenaUInteger = brojPoenaUInteger % 100000;
        int desetineHiljadaBrojPoena = brojPoenaUInteger / 10000;
        brojPoenaUInteger = brojPoenaUInteger % 10000;
        int hiljadeBrojPoena = brojPoenaUInteger / 1000;
        brojPoenaUInteger = brojPoenaUInteger % 1000;
        int stotineBrojPoena = brojPoenaUInteger / 100;
        brojPoenaUInteger = brojPoenaUInteger % 100;
        int deseticeBrojPoena = brojPoenaUInteger / 10;
        brojPoenaUInteger = brojPoenaUInteger % 10;
        int jediniceBrojPoena = brojPoenaUInteger;

        // Characters 26-32 hold the points of the level in progress. They are zeroed after
        // completion, so a reload starts from 0.
        if (completedLevel == 1)
        {
            progressFile = progressFile + Convert.ToString(0);
            progressFile = progressFile + Convert.ToString(0);
            progressFile = progressFile + Convert.ToString(0);
            progressFile = progressFile + Convert.ToString(0);
            progressFile = progressFile + Convert.ToString(0);
            progressFile = progressFile + Convert.ToString(0);
            progressFile = progressFile + Convert.ToString(0);
        }
        else
        {
            progressFile = progressFile + Convert.ToString(milioniBrojPoena);
            progressFile = progressFile + Convert.ToString(stotineHiljadaBrojPoena);
            progressFile = progressFile + Convert.ToString(desetineHiljadaBrojPoena);
            progressFile = progressFile + Convert.ToString(hiljadeBrojPoena);
            progressFile = progressFile + Convert.ToString(stotineBrojPoena);
            progressFile = progressFile + Convert.ToString(deseticeBrojPoena);
            progressFile = progressFile + Convert.ToString(jediniceBrojPoena);
        }


        //uzmi trenutni broj vremena u levelu
        int vremeIzKodaUInteger;
        // On completion, the time slot is reset to the full timed-mode time instead of the
        // remaining time.
        if (completedLevel == 1)
        {
            vremeIzKodaUInteger = this.UKUPNO_VREME_IGRANJA_TIMED_MODE;
        }
        else
        {
            vremeIzKodaUInteger = this.currentPlayerPreostaloVreme;
        }

        int minutStringUInteger;
        // Characters 33-36 store the time as minutes and seconds, two digits each. 754 s gives 12
        // min 34 s, written as "1234", and UzmiPodatkeOProgresuIgracaIzFajla reads it back as
        // 600*1 + 60*2 + 10*3 + 4 = 754. Up to 5999 s fits.
        int sekundeUInteger = vremeIzKodaUInteger % 60;
        minutStringUInteger = vremeIzKodaUInteger / 60;

        int desetineMinuta = minutStringUInteger / 10;
        minutStringUInteger = minutStringUInteger % 10;
        int jediniceMinuta = minutStringUInteger;

        int desetineSekundi = sekundeUInteger / 10;
        sekundeUInteger = sekundeUInteger % 10;
        int jediniceSekundi = sekundeUInteger;


        progressFile = progressFile + Convert.ToString(desetineMinuta);
        progressFile = progressFile + Convert.ToString(jediniceMinuta);
        progressFile = progressFile + Convert.ToString(desetineSekundi);
        progressFile = progressFile + Convert.ToString(jediniceSekundi);

        // Character 37 holds the timed/relaxed mode as a single digit, so later fields stay in
        // place only for values 0 to 9.
        vremeIzKodaUInteger = this.currentPlayerTimedRelaxedMode;

        progressFile = progressFile + Convert.ToString(vremeIzKodaUInteger);

        // Characters 38-40 are copied unchanged.
        progressFile = progressFile + preuzetString[38];
        progressFile = progressFile + preuzetString[39];
        progressFile = progressFile + preuzetString[40];

        //Postavi broj lvl
        brojLevelaPomocna = this.brojLevela;
        stoticaBrojLevela = brojLevelaPomocna / 100;
        brojLevelaPomocna = brojLevelaPomocna % 100;
        desetica = brojLevelaPomocna / 10;
        brojLevelaPomocna = brojLevelaPomocna % 10;
        jedinica = brojLevelaPomocna;

        // Characters 41-43 hold brojLevela again, written in every case.
        progressFile = progressFile + Convert.ToString(stoticaBrojLevela);
        progressFile = progressFile + Convert.ToString(desetica);
        progressFile = progressFile + Convert.ToString(jedinica);


        // Characters 44-99 are copied unchanged.
        for (int brojac = 44; brojac < 100; brojac++)
        {
            progressFile = progressFile + preuzetString[brojac];
        }

        //Postavi da se trazi i da je nadjen ili da nije nadjen
        for (int brojac = 0; brojac < UKUPAN_BROJ_PREDMETA; brojac++)
        {
            // From character 100 on, each item has two digits: wanted, then found, the same order
            // UzmiPodatkeOProgresuIgracaIzFajla reads. Completion writes "00" for every item. The
            // copy below resumes at 148, so the layout lines up only if 100 + 2 *
            // UKUPAN_BROJ_PREDMETA equals 148.
            if (completedLevel == 1)
            {
                progressFile = progressFile + Convert.ToString(0);
                progressFile = progressFile + Convert.ToString(0);
            }
            else
            {
                progressFile = progressFile + Convert.ToString(this.currentPlayerDaLiSeTraziDatiPredmet[brojac]);
                progressFile = progressFile + Convert.ToString(this.currentPlayerDaLiJeNadjenDatiPredmet[brojac]);
            }

        }


        // Characters 148-299 are copied unchanged.
        for (int brojac = 148; brojac < 300; brojac++)
        {
            progressFile = progressFile + preuzetString[brojac];
        }




        //Postavi broj zvedzica
        for (int brojac = 0; brojac < UKUPAN_BROJ_NIVOA; brojac++)
        {
            // From character 300 on, each level has one star digit, with level n at 300 + n - 1.
            // Only the current level's digit can change, and only on completion with a larger
            // count; every other digit is copied. The copy below resumes at 420, so this lines up
            // only if 300 + UKUPAN_BROJ_NIVOA equals 420.
            if (brojac == this.brojLevela - 1)
            {
                if (completedLevel == 1)
                {
                    int pomocnaUInteger = preuzetString[300 + brojac] - 48;
                    if (this.currentPlayerOsvojenBrojZvezdica > pomocnaUInteger)
                    {
                        progressFile = progressFile + Convert.ToString(this.currentPlayerOsvojenBrojZvezdica);

                    }
                    else
                    {
                        progressFile = progressFile + preuzetString[300 + brojac];

                    }

                }

                else
                {

                    progressFile = progressFile + preuzetString[300 + brojac];
                }

            }
            else
            {
                progressFile = progressFile + preuzetString[300 + brojac];
            }


        }

        // Characters 420-999 are copied unchanged.
        for (int brojac = 420; brojac < 1000; brojac++)
        {
            progressFile = progressFile + preuzetString[brojac];
        }

        //Postavi najveci broj poena i broj zvedzica
        for (int brojac = 0; brojac < UKUPAN_BROJ_NIVOA; brojac++)
        {

            // ovde se pretvaraju stringovi u integere pa se sacuvani broj poena poredi sa trenutnim brojem poena
            // da se ne gazi se gazi ukoliko je veci
            if (brojac == this.brojLevela - 1 && completedLevel == 1)
            {

                // Each level has a 10-character block at 1000 + 10 * index: a seven-digit best
                // score followed by three more characters. Only the current level on completion is
                // compared. A higher score replaces the block with the new digits plus "000", and
                // otherwise all ten stored characters are kept. Example: a stored 3000 against
                // 4250 writes "0004250000".
                int bestScoreUInteger = 1000000 * (preuzetString[1000 + 10 * brojac] - 48) + 100000 * (preuzetString[1000 + 10 * brojac + 1] - 48)
                                 + 10000 * (preuzetString[1000 + 10 * brojac + 2] - 48) + 1000 * (preuzetString[1000 + 10 * brojac + 3] - 48)
                                 + 100 * (preuzetString[1000 + 10 * brojac + 4] - 48) + 10 * (preuzetString[1000 + 10 * brojac + 5] - 48)
                                 + (preuzetString[1000 + 10 * brojac + 6] - 48);

                if (this.currentPlayerBrojPoena > bestScoreUInteger)
                {
                    brojPoenaUInteger = this.currentPlayerBrojPoena;
                    milioniBrojPoena = brojPoenaUInteger / 1000000;
                    brojPoenaUInteger = brojPoenaUInteger % 1000000;
                    stotineHiljadaBrojPoena = brojPoenaUInteger / 100000;
                    brojPoenaUInteger = brojPoenaUInteger % 100000;
                    desetineHiljadaBrojPoena = brojPoenaUInteger / 10000;
                    brojPoenaUInteger = brojPoenaUInteger % 10000;
                    hiljadeBrojPoena = brojPoenaUInteger / 1000;
                    brojPoenaUInteger = brojPoenaUInteger % 1000;
                    stotineBrojPoena = brojPoenaUInteger / 100;
                    brojPoenaUInteger = brojPoenaUInteger % 100;
                    deseticeBrojPoena = brojPoenaUInteger / 10;
                    brojPoenaUInteger = brojPoenaUInteger % 10;
                    jediniceBrojPoena = brojPoenaUInteger;

                    progressFile = progressFile + Convert.ToString(milioniBrojPoena);
                    progressFile = progressFile + Convert.ToString(stotineHiljadaBrojPoena);
                    progressFile = progressFile + Convert.ToString(desetineHiljadaBrojPoena);
                    progressFile = progressFile + Convert.ToString(hiljadeBrojPoena);
                    progressFile = progressFile + Convert.ToString(stotineBrojPoena);
                    progressFile = progressFile + Convert.ToString(deseticeBrojPoena);
                    progressFile = progressFile + Convert.ToString(jediniceBrojPoena);
                    progressFile = progressFile + Convert.ToString(0);
                    progressFile = progressFile + Convert.ToString(0);
                    progressFile = progressFile + Convert.ToString(0);
                }
                else
                {
                    progressFile = progressFile + preuzetString[1000 + 10 * brojac];
                    progressFile = progressFile + preuzetString[1000 + 10 * brojac + 1];
                    progressFile = progressFile + preuzetString[1000 + 10 * brojac + 2];
                    progressFile = progressFile + preuzetString[1000 + 10 * brojac + 3];
                    progressFile = progressFile + preuzetString[1000 + 10 * brojac + 4];
                    progressFile = progressFile + preuzetString[1000 + 10 * brojac + 5];
                    progressFile = progressFile + preuzetString[1000 + 10 * brojac + 6];
                    progressFile = progressFile + preuzetString[1000 + 10 * brojac + 7];
                    progressFile = progressFile + preuzetString[1000 + 10 * brojac + 8];
                    progressFile = progressFile + preuzetString[1000 + 10 * brojac + 9];
                }

            }
            else
            {
                progressFile = progressFile + preuzetString[1000 + 10 * brojac];
                progressFile = progressFile + preuzetString[1000 + 10 * brojac + 1];
                progressFile = progressFile + preuzetString[1000 + 10 * brojac + 2];
                progressFile = progressFile + preuzetString[1000 + 10 * brojac + 3];
                progressFile = progressFile + preuzetString[1000 + 10 * brojac + 4];
                progressFile = progressFile + preuzetString[1000 + 10 * brojac + 5];
                progressFile = progressFile + preuzetString[1000 + 10 * brojac + 6];
                progressFile = progressFile + preuzetString[1000 + 10 * brojac + 7];
                progressFile = progressFile + preuzetString[1000 + 10 * brojac + 8];
                progressFile = progressFile + preuzetString[1000 + 10 * brojac + 9];
            }

        }


        // Everything from 2200 to the end is copied, which lines up only if 1000 + 10 *
        // UKUPAN_BROJ_NIVOA equals 2200.
        for (int brojac = 2200; brojac < preuzetString.Length; brojac++)
        {
            progressFile = progressFile + preuzetString[brojac];
        }

        // WriteAllText replaces the whole file with the rebuilt string.
        File.WriteAllText(docpath + "/Player" + Convert.ToString(this.activePlayerIndex + 1) + ".text", progressFile);
    }


    /// <summary>
    /// Loads the level in progress from the same PlayerN.text that UpdateFileOAktivnomIgracu
    /// writes. It reads points from characters 26-32, remaining time from 33-36, mode from 37, each
    /// item's wanted/found pair from 100 on, and this level's star digit from 300 + brojLevela - 1.
    /// Each field is read as character minus 48, so a non-digit character yields a value outside
    /// 0-9. After a save with levelZavrsen == 1, it reads 0 points, the full timed-mode time and 0
    /// for every item flag.
    /// </summary>
    public void UzmiPodatkeOProgresuIgracaIzFajla(int index)
    {
        docpath = Application.persistentDataPath;
        var preuzetString = File.ReadAllText(docpath + "/Player" + Convert.ToString(this.activePlayerIndex + 1) + ".text");


        this.currentPlayerBrojPoena = 1000000 * (preuzetString[26] - 48) + 100000 * (preuzetString[27] - 48)
                             + 10000 * (preuzetString[28] - 48) + 1000 * (preuzetString[29] - 48)
                             + 100 * (preuzetString[30] - 48) + 10 * (preuzetString[31] - 48)
                             + (preuzetString[32] - 48);


        this.currentPlayerPreostaloVreme = 600 * (preuzetString[33] - 48) + 60 * (preuzetString[34] - 48) + 10 * (preuzetString[35] - 48) + (preuzetString[36] - 48);
        this.currentPlayerFloatPreostaloVreme = (float)this.currentPlayerPreostaloVreme;


        this.currentPlayerTimedRelaxedMode = preuzetString[37] - 48;
        // Any non-zero mode digit turns the toggle on. In Unity UI, assigning Toggle.isOn a
        // different value also fires the toggle's onValueChanged.
        if (this.currentPlayerTimedRelaxedMode == 0)
        {
            this.levelTimedRelaxedModeToggle.isOn = false;
        }
        else
        {
            this.levelTimedRelaxedModeToggle.isOn = true;
        }

        for (int brojac = 0; brojac < UKUPAN_BROJ_PREDMETA; brojac++)
        {
            this.currentPlayerDaLiSeTraziDatiPredmet[brojac] = preuzetString[100 + 2 * brojac] - 48;
            this.currentPlayerDaLiJeNadjenDatiPredmet[brojac] = preuzetString[100 + 2 * brojac + 1] - 48;
        }

        // brojLevela must be at least 1, since level 1 maps to character 300.
        this.currentPlayerOsvojenBrojZvezdica = preuzetString[300 + this.brojLevela - 1] - 48;

    }

    /// <summary>
    /// Reads only the mode digit at character 37 and sets the toggle the same way as the full load,
    /// leaving every other field untouched.
    /// </summary>
    public void UzmiPodatkeOTimedRelaxedMode(int index)
    {
        docpath = Application.persistentDataPath;
        var preuzetString = File.ReadAllText(docpath + "/Player" + Convert.ToString(this.activePlayerIndex + 1) + ".text");

        this.currentPlayerTimedRelaxedMode = preuzetString[37] - 48;
        if (this.currentPlayerTimedRelaxedMode == 0)
        {
            this.levelTimedRelaxedModeToggle.isOn = false;
        }
        else
        {
            this.levelTimedRelaxedModeToggle.isOn = true;
        }


    }

    /// <summary>
    /// Sets activePlayerIndex, which picks the PlayerN.text file for all three file methods, so it
    /// must be called before they run.
    /// </summary>
    public void ProslediIndexAktivnogIgraca(int ind)
    {
        this.activePlayerIndex = ind;
    }



}
