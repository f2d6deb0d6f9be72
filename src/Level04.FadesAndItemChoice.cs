/*
 * Drives the per-frame brightness fades of a level's scene objects, item-name texts, hint stars
 * and score markers, chooses which items the player must find, and reports cursor hover over items
 * and buttons. The fade methods all add Time.deltaTime to the shared field timeOfAnimationFadeIn
 * and return true once their own time limit is passed. A caller therefore steps one of them each
 * frame until it reports done, and that field must be back near zero before a new fade starts. The
 * two selection methods fill the flag arrays currentPlayerDaLiSeTraziDatiPredmet and
 * currentPlayerDaLiJeNadjenDatiPredmet and the slot map nizIndexaDaLiSeTraziDatiPredmet. The fades
 * read found flags through that map, so a selection method must run before them, and MouseOver
 * reads the same flags to decide whether an item under the cursor counts as a target.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Level04 : MonoBehaviour
{
    ///****************************************    FUNKCIJE   zatamni   ****************************************

    // LevelZatamni
    public void LevelZatamni()
    {
        // Sets every element it covers to black with alpha 0, so it stays invisible until a fade
        // raises the alpha again. Unlike the fades, it leaves prikazPoena, prikazZvezdicaPoen and
        // the zanimacijaLeptir objects untouched, and it neither reads nor changes
        // timeOfAnimationFadeIn.
        float vrednostAlpha1 = 0;


        // 1) Zatamni line    
        pozadina.GetComponent<Renderer>().material.color = new Color(0, 0, 0, vrednostAlpha1);
        podlogaZaHint.GetComponent<Renderer>().material.color = new Color(0, 0, 0, vrednostAlpha1);
        hintHint.GetComponent<Renderer>().material.color     = new Color(0, 0, 0, vrednostAlpha1);
        podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(0, 0, 0, vrednostAlpha1);
        zoomIn.GetComponent<Renderer>().material.color       = new Color(0, 0, 0, vrednostAlpha1);
        backToMainMenu.GetComponent<Renderer>().material.color = new Color(0, 0, 0, vrednostAlpha1);
        score.GetComponent<Renderer>().material.color        = new Color(0, 0, 0, vrednostAlpha1);
        time.GetComponent<Renderer>().material.color         = new Color(0, 0, 0, vrednostAlpha1);
        // The Image children are looked up again on each call and stored in the shared images
        // field, so whatever Image children slikaZaHint has at this moment are all covered.
        images = slikaZaHint.GetComponentsInChildren<Image>();                                      // uzmi sve komponente Image

        foreach (Image slicica in images)
        {
            slicica.color = new Color(0.0f, 0.0f, 0.0f, vrednostAlpha1);
        }


        // 2) Zatamni GameObject
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // predmeti and krugZaVaranje must each hold at least UKUPAN_BROJ_PREDMETA entries;
            // every circle is cleared here, whether or not its item is a target.
            predmeti[i].GetComponent<Renderer>().material.color = new Color(0, 0, 0, vrednostAlpha1);
        }
        
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(0, 0, 0, vrednostAlpha1);
        }



        // 3) ZatamniText
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            // Only the UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE name slots are cleared, one per target,
            // not one per item.
            ispisPredmeta[i].color = new Color(0, 0, 0, vrednostAlpha1);
        }



        // 4) ZatamniZvezdiceZaHint
        for (int i = 0; i < 8; i++)
        {
            // zvezdicaZaHint is walked as a fixed set of eight, so the array needs at least eight
            // entries.
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(0, 0, 0, vrednostAlpha1);
        }

        // textScore
        textScore.color = new Color(0, 0, 0, vrednostAlpha1);
        // The score and time texts are made black here as well, whereas the fades keep them white
        // and change only their alpha.
        textTime.color  = new Color(0, 0, 0, vrednostAlpha1);
    }



    // LevelFadeInAll
    public bool LevelFadeInAll(bool cheatOn, float pocetnaVrednost, float krajnjaVrednost)
    {
        // Brightens every element, including the item-name texts, from pocetnaVrednost toward full
        // on each call; call it once per frame until it returns true. The same value goes into RGB
        // and alpha, so objects go from dark and faded to their normal tint together. Found names
        // turn red when cheatOn is true and fully transparent when it is false, while names not
        // yet found fade in white.
        bool cheatOnLokal = cheatOn;

        bool fadeInEnded = false;


        float vrednostAlpha1, vrednostAlpha2;
        

        float pocetnaVrednostZatamnjenja = pocetnaVrednost; // npr. 0.1f
        float krajnjaVrednostZatamnjenja = krajnjaVrednost; // npr. 1.0f

        // timeOfAnimationFadeIn is shared with the other fades, and these methods only ever add to
        // it, so it has to be zero when this fade starts; if it is already above 0.25, the first
        // call reports the fade as done.
        timeOfAnimationFadeIn = timeOfAnimationFadeIn + Time.deltaTime;                                        // uvecaj vreme koje je proteklo od aktiviranja funkcije fadeInMetod

        // This is a linear ramp from the start value toward the end value over 0.25 seconds. For
        // example, with 0.1 and 1 at 0.125 seconds it gives 0.1 + 0.9 * 0.5 = 0.55. The clamp below
        // caps it at 1 and not at the end value, so an end value under 1 is passed once time
        // exceeds 0.25.
        vrednostAlpha1 = pocetnaVrednostZatamnjenja + (krajnjaVrednostZatamnjenja - pocetnaVrednostZatamnjenja) * timeOfAnimationFadeIn / 0.25f;    // uvecavaj alpha kanal    

        if (vrednostAlpha1 > 1)                                                                         // kada je vreme isteklo sprijeci da alpha postane veca od 1
        {
            vrednostAlpha1 = 1;
        }

        vrednostAlpha2 = vrednostAlpha1;                                    // 1.0f


        // The done flag is set on the first frame whose accumulated time passes 0.25. With an end
        // value of 1, that same frame already draws at full brightness, so no extra frame is
        // needed.
        if (timeOfAnimationFadeIn > 0.25f)
        {
            fadeInEnded = true;                                  // prebaci na true ukoliko je funkcija obavila svoj posao
        }



        // 1) Osvetli line  
        pozadina.GetComponent<Renderer>().material.color        = new Color(vrednostAlpha1, vrednostAlpha1, vrednostAlpha1, vrednostAlpha2);    
        podlogaZaHint.GetComponent<Renderer>().material.color   = new Color(vrednostAlpha1, vrednostAlpha1, vrednostAlpha1, vrednostAlpha2);
        hintHint.GetComponent<Renderer>().material.color        = new Color(vrednostAlpha1, vrednostAlpha1, vrednostAlpha1, vrednostAlpha2);
        podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(vrednostAlpha1, vrednostAlpha1, vrednostAlpha1, vrednostAlpha2);
        zoomIn.GetComponent<Renderer>().material.color          = new Color(vrednostAlpha1, vrednostAlpha1, vrednostAlpha1, vrednostAlpha2);
        backToMainMenu.GetComponent<Renderer>().material.color  = new Color(vrednostAlpha1, vrednostAlpha1, vrednostAlpha1, vrednostAlpha2);
        score.GetComponent<Renderer>().material.color           = new Color(vrednostAlpha1, vrednostAlpha1, vrednostAlpha1, vrednostAlpha2);
        time.GetComponent<Renderer>().material.color	        = new Color(vrednostAlpha1, vrednostAlpha1, vrednostAlpha1, vrednostAlpha2);


        // Each item and its circle get the same tint, and every circle is drawn here regardless of
        // target state, unlike LevelFadeOut, which touches only the circles of unfound targets.
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // OsvetliGameObject
            predmeti[i].GetComponent<Renderer>().material.color = new Color(vrednostAlpha1, vrednostAlpha1, vrednostAlpha1, vrednostAlpha2);
            krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(vrednostAlpha1, vrednostAlpha1, vrednostAlpha1, vrednostAlpha2);
        }

        images = slikaZaHint.GetComponentsInChildren<Image>();                      // uzmi sve komponente Image

        foreach (Image slicica in images)
        {
            slicica.color = new Color(vrednostAlpha1, vrednostAlpha1, vrednostAlpha1, vrednostAlpha2);
        }

        // The score and time texts stay pure white and only their alpha follows the ramp, so they
        // fade in without being darkened.
        textScore.color = new Color(1, 1, 1, vrednostAlpha2);
        textTime.color  = new Color(1, 1, 1, vrednostAlpha2);


        // ispisi poene
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // prikazPoena has one entry per item and is indexed like predmeti.
            prikazPoena[i].GetComponent<Renderer>().material.color = new Color(vrednostAlpha1, vrednostAlpha1, vrednostAlpha1, vrednostAlpha2);
        }

        for (int i = 0; i < 8; i++)
        {
            // Each star keeps its own relative opacity from alphaZvezdiceZaHint: a star stored at
            // 0.5 is drawn at 0.275 when the fade alpha is 0.55, and at 0.5 once the fade is full.
            float alphaVrednostaZvezdice = vrednostAlpha2 * alphaZvezdiceZaHint[i];

            // OsvetliZvezdiceZaHint
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(vrednostAlpha1, vrednostAlpha1, vrednostAlpha1, alphaVrednostaZvezdice);
        }

        // OsvetliText
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            // oboji crveno pronadjene predmete ako je cheat on, u slucaju da nema cheat, sakrij pronadjene predmete
            if (cheatOnLokal)
            {
                // Slot i shows the item whose index is nizIndexaDaLiSeTraziDatiPredmet[i], so the
                // found flag is read through that map; the map must already be filled by a
                // selection method or by a load.
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    ispisPredmeta[i].color = new Color(1, 0, 0, vrednostAlpha2);
                    // The X scale comes from the slot's width factor with Y fixed at 1, which
                    // clears any pulse scaling left by LevelFadeInImenaPredmeta.
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1, 1, 1, vrednostAlpha2);
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);
                }
            }
            else // cheat ne
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    // Without cheat, a found item's name is set to alpha 0 outright instead of
                    // following the ramp, so it stays hidden for the whole fade.
                    ispisPredmeta[i].color = new Color(0, 0, 0, 0);
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1, 1, 1, vrednostAlpha2);
                    ispisPredmeta[i].transform.localScale = new Vector3(scaleIspisaPredmeta[i], 1, 1);
                }
            }
        }

        // zanimacijaLeptir and zanimacijaLeptirBlue take the same tint as the rest of the scene.
        zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(vrednostAlpha1, vrednostAlpha1, vrednostAlpha1, vrednostAlpha2);
        zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(vrednostAlpha1, vrednostAlpha1, vrednostAlpha1, vrednostAlpha2);


        return fadeInEnded;
    }









    // LevelFadeInSveElementeOsimImenaPredmeta
    public bool LevelFadeInSveElementeOsimImenaPredmeta(bool cheatOn)
    {
        // Same brightening as LevelFadeInAll, but always from 0 to 1 and without touching the
        // item-name texts. Those texts can then be faded in afterwards by LevelFadeInImenaPredmeta
        // with their own staggered timing.
        bool fadeInEnded = false;


        float vrednostAlpha1, vrednostAlpha2;


        timeOfAnimationFadeIn = timeOfAnimationFadeIn + Time.deltaTime;                                        // uvecaj vreme koje je proteklo od aktiviranja funkcije fadeInMetod

        // A plain ramp from 0 to 1: at 0.1 seconds the alpha is 0.4, and from 0.25 seconds on it
        // stays at 1.
        vrednostAlpha1 = timeOfAnimationFadeIn / 0.25f;       // uvecavaj alpha kanal

        if (vrednostAlpha1 > 1)                                                                         // kada je vreme isteklo sprijeci da alpha postane veca od 1
        {
            vrednostAlpha1 = 1;
        }

        vrednostAlpha2 = vrednostAlpha1;                                    // 1.0f


        if (timeOfAnimationFadeIn > 0.25f)
        {
            fadeInEnded = true;                                  // prebaci na true ukoliko je funkcija obavila svoj posao
        }



        // 1) Osvetli line    
        pozadina.GetComponent<Renderer>().material.color        = new Color(vrednostAlpha1, vrednostAlpha1, vrednostAlpha1, vrednostAlpha2);
        podlogaZaHint.GetComponent<Renderer>().material.color   = new Color(vrednostAlpha1, vrednostAlpha1, vrednostAlpha1, vrednostAlpha2);
        hintHint.GetComponent<Renderer>().material.color        = new Color(vrednostAlpha1, vrednostAlpha1, vrednostAlpha1, vrednostAlpha2);
        podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(vrednostAlpha1, vrednostAlpha1, vrednostAlpha1, vrednostAlpha2);
        zoomIn.GetComponent<Renderer>().material.color          = new Color(vrednostAlpha1, vrednostAlpha1, vrednostAlpha1, vrednostAlpha2);
        backToMainMenu.GetComponent<Renderer>().material.color  = new Color(vrednostAlpha1, vrednostAlpha1, vrednostAlpha1, vrednostAlpha2);
        score.GetComponent<Renderer>().material.color           = new Color(vrednostAlpha1, vrednostAlpha1, vrednostAlpha1, vrednostAlpha2);
        time.GetComponent<Renderer>().material.color            = new Color(vrednostAlpha1, vrednostAlpha1, vrednostAlpha1, vrednostAlpha2);


        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // OsvetliGameObject
            predmeti[i].GetComponent<Renderer>().material.color = new Color(vrednostAlpha1, vrednostAlpha1, vrednostAlpha1, vrednostAlpha2);
            krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(vrednostAlpha1, vrednostAlpha1, vrednostAlpha1, vrednostAlpha2);
        }

        images = slikaZaHint.GetComponentsInChildren<Image>();                      // uzmi sve komponente Image

        foreach (Image slicica in images)
        {
            slicica.color = new Color(vrednostAlpha1, vrednostAlpha1, vrednostAlpha1, vrednostAlpha2);
        }

        textScore.color = new Color(1, 1, 1, vrednostAlpha2);
        textTime.color  = new Color(1, 1, 1, vrednostAlpha2);


        // ispisi poene
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            prikazPoena[i].GetComponent<Renderer>().material.color = new Color(vrednostAlpha1, vrednostAlpha1, vrednostAlpha1, vrednostAlpha2);
        }

        for (int i = 0; i < 8; i++)
        {
            // Each star is weighted by its own alphaZvezdiceZaHint value, as in LevelFadeInAll.
            float alphaVrednostaZvezdice = vrednostAlpha2 * alphaZvezdiceZaHint[i];

            // OsvetliZvezdiceZaHint
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(vrednostAlpha1, vrednostAlpha1, vrednostAlpha1, alphaVrednostaZvezdice);
        }

            
        zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(vrednostAlpha1, vrednostAlpha1, vrednostAlpha1, vrednostAlpha2);
        zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(vrednostAlpha1, vrednostAlpha1, vrednostAlpha1, vrednostAlpha2);


        return fadeInEnded;
    }

    // LevelFadeInImenaPredmeta
    public bool LevelFadeInImenaPredmeta(bool cheatOn)
    {
        // Fades in the item-name texts one after another and gives each a short grow-then-settle
        // scale pulse, stepped once per frame until it returns true. Name i starts i *
        // KASNJENJE_ISPISA_SLEDECEG_PREDMETA seconds after the shared clock began and takes
        // UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA seconds to reach full alpha. Both
        // timeOfAnimationFadeIn and each timeZaIspisImenaPredmeta entry need to be zero when the
        // sequence starts, because this method only adds to them.
        bool funkcionalnostLeveFadeInImenaPredmetaObavljena = false;

        bool cheatOnLokal = cheatOn;


        float[] vrednostAlpha1 = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];
        float[] vrednostAlpha2 = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];

        float[] vrednostZvezdicaFadeIn = new float[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];

        timeOfAnimationFadeIn = timeOfAnimationFadeIn + Time.deltaTime;                         // uvecaj vreme koje je proteklo od aktiviranja funkcije fadeInMetod


        // timeZaIspisImenaPredmeta ********************************************
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            // timeZaIspisImenaPredmeta[i] counts only the time since name i became due; the clock
            // is advanced above first, so name 0 starts counting on the very first frame.
            if (timeOfAnimationFadeIn - (i * KASNJENJE_ISPISA_SLEDECEG_PREDMETA) >= 0)   // ispis svakog sledeceg predmeta kasni za KASNJENJE_ISPISA_SLEDECEG_PREDMETA
            {
                timeZaIspisImenaPredmeta[i] = timeZaIspisImenaPredmeta[i] + Time.deltaTime;

            }
        }
        // ********************************************

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            // The alpha of name i rises linearly from the moment it is due. For example, with
            // delay d and duration U, at time 2d + U/2 name 2 is at 0.5, and any name not yet due
            // is clamped to 0.
            vrednostAlpha1[i] = (timeOfAnimationFadeIn - (i * KASNJENJE_ISPISA_SLEDECEG_PREDMETA)) / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;

            // ne sme ispod 0
            if (vrednostAlpha1[i] < 0)
            {
                vrednostAlpha1[i] = 0;
            }

            // ne sme vece od 1
            if (vrednostAlpha1[i] > 1)
            {
                vrednostAlpha1[i] = 1;
            }

            vrednostAlpha2[i] = vrednostAlpha1[i];
        }



        // The sequence reports done only after 1.8000001 seconds on the shared clock, whatever the
        // name count or per-name timing, and on that frame the scale pulse is cancelled below.
        if ((timeOfAnimationFadeIn) > 1.8000001f)
        {
            funkcionalnostLeveFadeInImenaPredmetaObavljena = true;                  // prebaci na true ukoliko je funkcija obavila svoj posao
        }


        // prikaz, scale ispisa imena predmeta
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            // Default factor of 1 for each slot; the next loop replaces it for every slot.
            vrednostZvezdicaFadeIn[i] = 1;
        }


        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            // While name i has run for under 0.72 seconds, its scale grows from 0.8 as 0.8 + 0.5 *
            // t / U; after that it starts at UVECANJE_ZVEZDICE123 and shrinks linearly, never
            // below 1. A name not yet due has t = 0 and so scale 0.8, but its alpha is still 0, so
            // the smaller size is not seen.
            if (timeZaIspisImenaPredmeta[i] < 0.72f)
            {
                vrednostZvezdicaFadeIn[i] = 0.8f + 0.5f * timeZaIspisImenaPredmeta[i] / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;
            }
            else
            {
                vrednostZvezdicaFadeIn[i] = UVECANJE_ZVEZDICE123 - 0.1f * (timeZaIspisImenaPredmeta[i] - 0.72f) / 0.39999998f / UKUPNO_VREME_ANIMIRANJA_FADE_IN_IMENA_PREDMETA;

                // ispod 1 ne sme da se skalira imena predmeta
                if (vrednostZvezdicaFadeIn[i] < 1)
                {
                    vrednostZvezdicaFadeIn[i] = 1;
                }
            }
        }


        // ako je funkcionalnost fade in imena predmeta obavljena, nema skaliranja
        if (funkcionalnostLeveFadeInImenaPredmetaObavljena == true)
        {
            // Once the sequence is done, every name is forced back to scale 1 so that no slot is
            // left partway through its pulse.
            for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
            {
                vrednostZvezdicaFadeIn[i] = 1;
            }
        }



        // OsvetliText
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            // oboji crveno pronadjene predmete ako je cheat on, u slucaju da nema cheat, sakrij pronadjene predmete
            if (cheatOnLokal)
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    ispisPredmeta[i].color = new Color(1, 0, 0, vrednostAlpha2[i]);
                    // The factor scales both axes, and X is also multiplied by the slot's width
                    // factor: a factor of 1.1 on a width factor of 0.9 gives an X scale of 0.99
                    // and a Y scale of 1.1.
                    ispisPredmeta[i].transform.localScale = new Vector3(vrednostZvezdicaFadeIn[i] * (scaleIspisaPredmeta[i]), vrednostZvezdicaFadeIn[i], 1);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1, 1, 1, vrednostAlpha2[i]);
                    ispisPredmeta[i].transform.localScale = new Vector3(vrednostZvezdicaFadeIn[i] * (scaleIspisaPredmeta[i]), vrednostZvezdicaFadeIn[i], 1);
                }
            }
            else // cheat ne
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    // Found names are hidden at alpha 0 but still receive the scale, so their
                    // transforms stay in step with the other slots.
                    ispisPredmeta[i].color = new Color(0, 0, 0, 0);
                    ispisPredmeta[i].transform.localScale = new Vector3(vrednostZvezdicaFadeIn[i] * (scaleIspisaPredmeta[i]), vrednostZvezdicaFadeIn[i], 1);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1, 1, 1, vrednostAlpha2[i]);
                    ispisPredmeta[i].transform.localScale = new Vector3(vrednostZvezdicaFadeIn[i] * (scaleIspisaPredmeta[i]), vrednostZvezdicaFadeIn[i], 1);
                }
            }
        }

        return funkcionalnostLeveFadeInImenaPredmetaObavljena;
    }






    ///****************************************    FUNKCIJE   razlucivanje   ****************************************

    // LevelFadeOut
    public bool LevelFadeOut(bool cheatOn, float pocetnaVrednostZatamnjenja, float krajnjaVrednostZatamnjenja)
    {
        // Darkens the scene from the start value down to the end value, once per frame, until it
        // returns true. It mirrors LevelFadeInAll, but it also fades prikazZvezdicaPoen and sets
        // no scale on the name texts. The score and time texts stay white and only lose alpha.
        bool cheatOnLokal = cheatOn;

        bool fadeOutEnded = false;


        float vrednostAlpha1, vrednostAlpha2;


        float pocetnaVrednostZatamnjenjaFunkcije = pocetnaVrednostZatamnjenja;   // 1f
        float krajnjaVrednostZatamnjenjaFunkcije = krajnjaVrednostZatamnjenja;   // 0.1f

        timeOfAnimationFadeIn = timeOfAnimationFadeIn + Time.deltaTime;                                        // uvecaj vreme koje je proteklo od aktiviranja funkcije fadeInMetod

        // This is a linear fade from the start value down to the end value over 0.25 seconds. For
        // example, with 1 and 0.1 at 0.125 seconds it gives 1 - 0.9 * 0.5 = 0.55. It is clamped to
        // the end value below, and then to 0 in case the end value is negative.
        vrednostAlpha1 = pocetnaVrednostZatamnjenjaFunkcije - (pocetnaVrednostZatamnjenjaFunkcije - krajnjaVrednostZatamnjenjaFunkcije) * timeOfAnimationFadeIn / 0.25f;               // smanjuj alpha kanal    

        if (vrednostAlpha1 < krajnjaVrednostZatamnjenjaFunkcije)                                                                         // kada je vreme isteklo sprijeci da alpha postane manja od krajnje vrednosti
        {
            vrednostAlpha1 = krajnjaVrednostZatamnjenjaFunkcije;
        }

        if (vrednostAlpha1 < 0)
        {
            vrednostAlpha1 = 0;
        }

        vrednostAlpha2 = vrednostAlpha1;


        if (timeOfAnimationFadeIn > 0.25f)
        {
            fadeOutEnded = true;                                  // prebaci na true ukoliko je funkcija obavila svoj posao
        }



        // 1) Zatamni line    
        pozadina.GetComponent<Renderer>().material.color        = new Color(vrednostAlpha1, vrednostAlpha1, vrednostAlpha1, vrednostAlpha2);
        podlogaZaHint.GetComponent<Renderer>().material.color   = new Color(vrednostAlpha1, vrednostAlpha1, vrednostAlpha1, vrednostAlpha2);
        hintHint.GetComponent<Renderer>().material.color        = new Color(vrednostAlpha1, vrednostAlpha1, vrednostAlpha1, vrednostAlpha2);
        podlogaZaImenaPredmeta.GetComponent<Renderer>().material.color = new Color(vrednostAlpha1, vrednostAlpha1, vrednostAlpha1, vrednostAlpha2);
        zoomIn.GetComponent<Renderer>().material.color          = new Color(vrednostAlpha1, vrednostAlpha1, vrednostAlpha1, vrednostAlpha2);
        backToMainMenu.GetComponent<Renderer>().material.color  = new Color(vrednostAlpha1, vrednostAlpha1, vrednostAlpha1, vrednostAlpha2);
        score.GetComponent<Renderer>().material.color           = new Color(vrednostAlpha1, vrednostAlpha1, vrednostAlpha1, vrednostAlpha2);
        time.GetComponent<Renderer>().material.color            = new Color(vrednostAlpha1, vrednostAlpha1, vrednostAlpha1, vrednostAlpha2);


        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // ZatamniGameObject
            predmeti[i].GetComponent<Renderer>().material.color = new Color(vrednostAlpha1, vrednostAlpha1, vrednostAlpha1, vrednostAlpha2);

            // Circles are faded only with cheat on, and only for items that are targets and not
            // yet found, indexed directly by item number; any other circle keeps the color it
            // already had.
            if (cheatOnLokal && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                krugZaVaranje[i].GetComponent<Renderer>().material.color = new Color(vrednostAlpha1, vrednostAlpha1, vrednostAlpha1, vrednostAlpha2);
            }
        }



        images = slikaZaHint.GetComponentsInChildren<Image>();                      // uzmi sve komponente Image

        foreach (Image slicica in images)
        {
            slicica.color = new Color(vrednostAlpha1, vrednostAlpha1, vrednostAlpha1, vrednostAlpha2);
        }


        // prvo zatamni pa sakrij
        for (int i = 0; i < 8; i++)
        {
            // This loop gives all eight stars the plain fade alpha, and the later loop over the
            // same stars overwrites it with the weighted alpha within the same call, so only the
            // weighted value is rendered.
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(vrednostAlpha1, vrednostAlpha1, vrednostAlpha1, vrednostAlpha2);
        }







        // zatamni Text
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            // oboji crveno pronadjene predmete ako je cheat on, u slucaju da nema cheat, sakrij pronadjene predmete
            if (cheatOnLokal)
            {
                // Name colors follow the same cheat rules as the fade-in; since no scale is set
                // here, names keep the size they had when the fade began.
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    ispisPredmeta[i].color = new Color(1, 0, 0, vrednostAlpha2);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1, 1, 1, vrednostAlpha2);
                }
            }
            else // cheat ne
            {
                if (currentPlayerDaLiJeNadjenDatiPredmet[nizIndexaDaLiSeTraziDatiPredmet[i]] == 1)
                {
                    ispisPredmeta[i].color = new Color(0, 0, 0, 0);
                }
                else
                {
                    ispisPredmeta[i].color = new Color(1, 1, 1, vrednostAlpha2);
                }
            }
        }


        textScore.color = new Color(1, 1, 1, vrednostAlpha2);
        textTime.color  = new Color(1, 1, 1, vrednostAlpha2);


        // zatamni poene
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            prikazPoena[i].GetComponent<Renderer>().material.color = new Color(vrednostAlpha1, vrednostAlpha1, vrednostAlpha1, vrednostAlpha2);
        }

        for (int i = 0; i < 3000; i++)
        {
            // prikazZvezdicaPoen is walked as a fixed block of 3000 markers, each with its own
            // base alpha in ZVEZDICA_POEN_ALPHA, so both arrays need at least that many entries.
            prikazZvezdicaPoen[i].GetComponent<Renderer>().material.color = new Color(vrednostAlpha1, vrednostAlpha1, vrednostAlpha1, vrednostAlpha2 * ZVEZDICA_POEN_ALPHA[i]);
        }


        for (int i = 0; i < 8; i++)
        {
            float alphaVrednostaZvezdice = vrednostAlpha2 * alphaZvezdiceZaHint[i];

            // ZatamniZvezdiceZaHint
            zvezdicaZaHint[i].GetComponent<Renderer>().material.color = new Color(vrednostAlpha1, vrednostAlpha1, vrednostAlpha1, alphaVrednostaZvezdice);
        }

            
        zanimacijaLeptir.GetComponent<Renderer>().material.color = new Color(vrednostAlpha1, vrednostAlpha1, vrednostAlpha1, vrednostAlpha2);
        zanimacijaLeptirBlue.GetComponent<Renderer>().material.color = new Color(vrednostAlpha1, vrednostAlpha1, vrednostAlpha1, vrednostAlpha2);
        

        return fadeOutEnded;
    }






    ///****************************************    FUNKCIJE   generalni   ****************************************


    // LevelOdaberiKojiPredmetiSeTraze
    public void LevelOdaberiKojiPredmetiSeTraze(bool uzetiSnimljenePodatke, bool cheatOn, int cheatOnSwitch)
    {
        // Sets up a round. It either takes saved progress or resets score, stars and remaining
        // time and picks the target items. It then fills the name slots, the slot-to-item map, the
        // timer and score texts, and resets every item's scale and rotation. The saved-data path
        // does no resetting of its own, so the flag arrays and score must hold their values once
        // the loader returns.
        bool cheatOnLokal = cheatOn;
        int cheatOnSwitchLokal = cheatOnSwitch;


        // Called before the timer text below, which reads currentPlayerTimedRelaxedMode.
        UzmiPodatkeOTimedRelaxedMode(activePlayerIndex);



        if (uzetiSnimljenePodatke == true)
        {
            UzmiPodatkeOProgresuIgracaIzFajla(activePlayerIndex);
        }
        else // ako se snimljeni podaci ne uzimaju iz sacuvanog fajla, predmeti se biraju ovde
        {

            // Resetujem poene i zvezdice
            if (cheatOnLokal == false)
            {
                // A fresh random round starts with no points, no stars and
                // UKUPNO_VREME_IGRANJA_TIMED_MODE as the remaining time; the float copy starts
                // equal to the integer value.
                currentPlayerBrojPoena = 0;
                currentPlayerOsvojenBrojZvezdica = 0;
                brojZvezdica = 0;

                currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
                currentPlayerFloatPreostaloVreme = (float)currentPlayerPreostaloVreme;

                int brojac = 0;
                int[] odabraniPredmeti = new int[UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE];

                for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
                {
                    // -100 marks an empty slot; no item index is negative, so an empty slot never
                    // matches a draw.
                    odabraniPredmeti[i] = -100;
                }


                // Rejection sampling: draw an item index and keep it only if it is not already
                // chosen, until the required number of distinct targets is reached. This ends only
                // if UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE is at most UKUPAN_BROJ_PREDMETA, and the
                // number of retries grows as the two values get close.
                while (brojac < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE)
                {
                    // The integer overload of Random.Range excludes its upper bound, so the result
                    // is always a valid item index from 0 to UKUPAN_BROJ_PREDMETA - 1.
                    int randomPredmet = Random.Range(0, UKUPAN_BROJ_PREDMETA);

                    bool noviPredmet = true;  // prebacuje se na false ukoliko je broj vec u spisku

                    for (int i = 0; i < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
                    {
                        if (odabraniPredmeti[i] == randomPredmet)
                        {
                            noviPredmet = false;    // ako je vec dodat ne dodaje se ponovo
                        }
                    }

                    if (noviPredmet == true)
                    {
                        odabraniPredmeti[brojac] = randomPredmet;
                        brojac++;
                    }
                }

                // ova petlja je neophodna da bi se svi predmeti oznacili kao da se ne traze (inicijalizacija),
                // jer ovi koji padnu u random se kasnije aktiviraju kao da se traze
                for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
                {
                    // Both flags are cleared for every item before the chosen items are marked, so
                    // no target or found state from before survives into the new round.
                    currentPlayerDaLiSeTraziDatiPredmet[i] = 0;
                    currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;

                    for (int j = 0; j < UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; j++)
                    {
                        if (i == odabraniPredmeti[j])
                        {
                            currentPlayerDaLiSeTraziDatiPredmet[i] = 1;
                        }
                    }
                }
            }
            else
            {
                currentPlayerBrojPoena = 0;
                currentPlayerOsvojenBrojZvezdica = 0;
                brojZvezdica = 0;

                currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
                currentPlayerFloatPreostaloVreme = (float)currentPlayerPreostaloVreme;

                // ova petlja je neophodna da bi se svi predmeti oznacili kao da se ne traze (inicijalizacija),
                // jer se predmeti iz odabranog skupa kasnije aktiviraju kao da se traze
                for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
                {
                    currentPlayerDaLiSeTraziDatiPredmet[i] = 0;
                    currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;
                }

                // ovde uzmi podatke o krugovima
                for (int i = cheatOnSwitchLokal * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i < (cheatOnSwitchLokal + 1) * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
                {
                    // With cheat on, the targets are a fixed consecutive block instead of a random
                    // set: cheatOnSwitch 2 selects item indices 2N to 3N - 1, where N is
                    // UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE. (cheatOnSwitch + 1) * N must not exceed
                    // UKUPAN_BROJ_PREDMETA.
                    currentPlayerDaLiSeTraziDatiPredmet[i] = 1;
                }
            }

        }



        // dodela detalja za ispis
        int brojacIspisa = 0;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // Targets are assigned to name slots in ascending item order: the k-th target met in
            // this scan gets slot k, with its name, a position from the slot coordinate tables and
            // the slot's width factor. More than N flagged items would run past the slot arrays.
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
            {
                // upis predmeta koji se pominju
                ispisPredmeta[brojacIspisa].text = imenaSvihPredmeta[i];
                ispisPredmeta[brojacIspisa].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[brojacIspisa], TEXT_PREDMETA_KOORDINATA_Y[brojacIspisa], 0);
                ispisPredmeta[brojacIspisa].transform.localScale = new Vector3(scaleIspisaPredmeta[brojacIspisa], 1, 1);
                brojacIspisa++;
            }
        }

        // A second scan in the same ascending order records which item each slot shows, so slot k
        // in nizIndexaDaLiSeTraziDatiPredmet names the same item as the text written above. Both
        // scans must keep the same order for this to hold.
        brojacIspisa = 0;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
            {
                nizIndexaDaLiSeTraziDatiPredmet[brojacIspisa] = i;
                brojacIspisa++;
            }
        }



        // Prikazi tajmer
        if (currentPlayerTimedRelaxedMode == 1)
        {
            // In relaxed mode the fixed label replaces the countdown.
            textTime.text = "  RELAXED";
        }
        else
        {
            // The remaining time is split into a quotient and a remainder by UKUPAN_BROJ_PREDMETA,
            // and each part into a high and a low part by UKUPAN_BROJ_REDOVA_U_MENIJU; the text
            // then prints the four parts as two pairs around a colon.
            int preostaloVreme = currentPlayerPreostaloVreme;
            int minuti = preostaloVreme / UKUPAN_BROJ_PREDMETA;


            int sekunde = preostaloVreme % UKUPAN_BROJ_PREDMETA;

            int jediniceSekundi = sekunde % UKUPAN_BROJ_REDOVA_U_MENIJU;
            int desetineSekundi = sekunde / UKUPAN_BROJ_REDOVA_U_MENIJU;

            int jediniceMinuta = minuti % UKUPAN_BROJ_REDOVA_U_MENIJU;
            int desetineMinuta = minuti / UKUPAN_BROJ_REDOVA_U_MENIJU;

            textTime.text = "Time:   " + System.Convert.ToString(desetineMinuta) + System.Convert.ToString(jediniceMinuta) + ":" + System.Convert.ToString(desetineSekundi) + System.Convert.ToString(jediniceSekundi);
        }




        // prikaz poena
        textScore.text = System.Convert.ToString(currentPlayerBrojPoena);

        // resetuj velicinu i rotaciju predmeta
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // Every item, target or not, is reset to the current zoom scale and zero rotation,
            // which clears any scale or rotation it was given earlier.
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
            predmeti[i].transform.localEulerAngles = new Vector3(0, 0, 0);
        }

    }



    // LevelOdaberiKojiPredmetiSeTrazeRightMouseButton
    public void LevelOdaberiKojiPredmetiSeTrazeRightMouseButton(int cheatOnSwitch)
    {
        // Restarts the round on a fixed cheat block in one step. It hides the score popups, resets
        // score, stars and time, and marks items cheatOnSwitch * N to (cheatOnSwitch + 1) * N - 1
        // as targets. It then fills the name slots and map and the timer and score texts, and
        // shows or hides items and circles. Unlike LevelOdaberiKojiPredmetiSeTraze, it never loads
        // saved data or picks at random, and it sets the name texts opaque white.
        int cheatOnSwitchLokal = cheatOnSwitch;


        UzmiPodatkeOTimedRelaxedMode(activePlayerIndex);


        // Score and time texts are set back to font size 40.
        textScore.fontSize = 40;
        textTime.fontSize = 40;

        // Sakrij ispis izracunatih poena
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // Each item's popup and all 3000 star markers are reset to the zoom scale and
            // deactivated.
            prikazPoena[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
            prikazPoena[i].SetActive(false);
        }

        for (int i = 0; i < 3000; i++)
        {
            prikazZvezdicaPoen[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
            prikazZvezdicaPoen[i].SetActive(false);
        }


        // Resetuj poene i zvezdice
        currentPlayerBrojPoena = 0;
        currentPlayerOsvojenBrojZvezdica = 0;
        brojZvezdica = 0;

        currentPlayerPreostaloVreme = UKUPNO_VREME_IGRANJA_TIMED_MODE;
        currentPlayerFloatPreostaloVreme = (float)currentPlayerPreostaloVreme;


        // ova petlja je neophodna da bi se svi predmeti oznacili kao da se ne traze (inicijalizacija),
        // jer se predmeti iz odabranog skupa kasnije aktiviraju kao da se traze
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            currentPlayerDaLiSeTraziDatiPredmet[i] = 0;
            currentPlayerDaLiJeNadjenDatiPredmet[i] = 0;
        }

        // ovde uzmi podatke o krugovima
        for (int i = cheatOnSwitchLokal * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i < (cheatOnSwitchLokal + 1) * UKUPAN_BROJ_PREDMETA_KOJI_SE_TRAZE; i++)
        {
            currentPlayerDaLiSeTraziDatiPredmet[i] = 1;
        }



        // dodela detalja za ispis
        int brojacIspisa = 0;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
            {
                // upis predmeta koji se pominju
                ispisPredmeta[brojacIspisa].text = imenaSvihPredmeta[i];
                ispisPredmeta[brojacIspisa].transform.localPosition = new Vector3(TEXT_PREDMETA_KOORDINATA_X[brojacIspisa], TEXT_PREDMETA_KOORDINATA_Y[brojacIspisa], 0);
                ispisPredmeta[brojacIspisa].transform.localScale = new Vector3(scaleIspisaPredmeta[brojacIspisa], 1, 1);
                // Names are set fully opaque here, so they show without a name fade-in.
                ispisPredmeta[brojacIspisa].color = new Color(1, 1, 1, 1);

                brojacIspisa++;
            }
        }


        brojacIspisa = 0;
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1)
            {

                nizIndexaDaLiSeTraziDatiPredmet[brojacIspisa] = i;

                brojacIspisa++;
            }
        }




        // Prikazi tajmer
        if (currentPlayerTimedRelaxedMode == 1)
        {
            textTime.text = "  RELAXED";
        }
        else
        {
            int preostaloVreme = currentPlayerPreostaloVreme;
            int minuti = preostaloVreme / UKUPAN_BROJ_PREDMETA;


            int sekunde = preostaloVreme % UKUPAN_BROJ_PREDMETA;

            int jediniceSekundi = sekunde % UKUPAN_BROJ_REDOVA_U_MENIJU;
            int desetineSekundi = sekunde / UKUPAN_BROJ_REDOVA_U_MENIJU;

            int jediniceMinuta = minuti % UKUPAN_BROJ_REDOVA_U_MENIJU;
            int desetineMinuta = minuti / UKUPAN_BROJ_REDOVA_U_MENIJU;

            textTime.text = "Time:   " + System.Convert.ToString(desetineMinuta) + System.Convert.ToString(jediniceMinuta) + ":" + System.Convert.ToString(desetineSekundi) + System.Convert.ToString(jediniceSekundi);
        }




        // prikaz poena
        textScore.text = System.Convert.ToString(currentPlayerBrojPoena);

        // resetuj velicinu i rotaciju predmeta
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            predmeti[i].transform.localScale = new Vector3(vrednostZumiranja, vrednostZumiranja, 1);
            predmeti[i].transform.localEulerAngles = new Vector3(0, 0, 0);

            // skloni predmete koji su pronadjeni
            if (currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                // Every found flag was cleared above, so in this method this branch is taken for
                // every item and all items end up active.
                predmeti[i].SetActive(true);
            }
            else
            {
                predmeti[i].SetActive(false);
            }

        }





        // krug za varanje se prikazuje samo za predmete koji se traze, a nisu pronadjeni
        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // Circles show for exactly the items of the chosen block, because the found flags are
            // all 0 here and only that block is flagged as targets.
            if (currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                krugZaVaranje[i].SetActive(true);
            }
            else
            {
                krugZaVaranje[i].SetActive(false);
            }

        }
    }


    /// <summary>
    /// Reports whether the object under the cursor is something clickable and swaps the button
    /// sprites to show which one is hovered. An item counts only while it is a target and not yet
    /// found. Hovering one button sets the other two back to their normal sprites; hovering
    /// anything else changes no sprites.
    /// </summary>
    public bool MouseOver(GameObject objekatPodKursorom)
    {
        // mustraZoomIn holds pairs of normal and hovered sprites, using base 0 while zoom is off
        // and 2 while it is on, with the hovered sprite at base + 1. For example, hovering zoomIn
        // with zoom on shows entry 3, so the array needs at least four entries.
        int zumiranjeNaklon = 0;
        if (zumiranjeUkljuceno)
        {
            zumiranjeNaklon = 2;
        }


        bool mouseOverSeDesava = false;

        for (int i = 0; i < UKUPAN_BROJ_PREDMETA; i++)
        {
            // Items are matched by reference; a found or non-target item under the cursor does not
            // set the result.
            if (predmeti[i] == objekatPodKursorom && currentPlayerDaLiSeTraziDatiPredmet[i] == 1 && currentPlayerDaLiJeNadjenDatiPredmet[i] == 0)
            {
                mouseOverSeDesava = true;
            }
        }


        if (backToMainMenu == objekatPodKursorom)
        {
            // mustraBackToMainMenu[1] is used while hovered and [0] otherwise, matching how the
            // other branches reset it.
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[1].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite       = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            zoomIn.GetComponent<SpriteRenderer>().sprite         = mustraZoomIn[zumiranjeNaklon].GetComponent<SpriteRenderer>().sprite;
            mouseOverSeDesava = true;
        }


        if (zoomIn == objekatPodKursorom)
        {
            zoomIn.GetComponent<SpriteRenderer>().sprite                = mustraZoomIn[zumiranjeNaklon + 1].GetComponent<SpriteRenderer>().sprite;
            backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
            hintHint.GetComponent<SpriteRenderer>().sprite       = mustraHint[0].GetComponent<SpriteRenderer>().sprite;
            mouseOverSeDesava = true;
        }

        if (hintHint == objekatPodKursorom)
        {
            // The hint button counts as hovered only when DaLiPostojiHintUProstoriji() returns
            // true and the charge time has reached UKUPNO_VREME_PUNJENJA_HINT. While it is still
            // charging, its sprite is left as it is and only the other two buttons are reset; when
            // there is no hint, nothing changes.
            if (DaLiPostojiHintUProstoriji())
            {
                if (trenutnoVremePunjenjaHint >= UKUPNO_VREME_PUNJENJA_HINT)
                {
                    hintHint.GetComponent<SpriteRenderer>().sprite = mustraHint[1].GetComponent<SpriteRenderer>().sprite;
                    mouseOverSeDesava = true;
                }

                backToMainMenu.GetComponent<SpriteRenderer>().sprite = mustraBackToMainMenu[0].GetComponent<SpriteRenderer>().sprite;
                zoomIn.GetComponent<SpriteRenderer>().sprite         = mustraZoomIn[zumiranjeNaklon].GetComponent<SpriteRenderer>().sprite;
            }
        }




        return mouseOverSeDesava;
    }

}
