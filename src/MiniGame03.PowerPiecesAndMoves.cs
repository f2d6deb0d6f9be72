using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public partial class MiniGame03 : MonoBehaviour
{

	

	/// <summary>
	/// Moves the four power particles by one frame and clears every tile they have reached.
	/// Particle 0 sweeps left and particle 2 sweeps right along the row. Particles 1 and 3 sweep up
	/// and down the column, and only for kind 7. Returns true once all four are past their end
	/// limits, and on every later call while kretanjePowerElemenataZavrseno stays set.
	/// </summary>
	public bool AnimirajKretanjePowerElementa()
	{
        bool power_elementi_stigli_u_cilj = false;
        bool power_elem1_stao_u_cilj = false;
        bool power_elem2_stao_u_cilj = false;
        bool power_elem3_stao_u_cilj = false;
        bool power_elem4_stao_u_cilj = false;
        
        if (!kretanjePowerElemenataZavrseno)
        {
            // One delta is read per frame for all four particles, so they stay the same distance
            // from the power tile.
            float delta = Time.deltaTime;

            trenutnaPozicijaXPowerElementaParticle[0] -= 1000.0f * delta;

            powerParticle1StigaoDoKolone = PreracunajDoKojeJeKoloneStigaoPowerElement1();
            for (int i = powerParticlePocetnaKolona; i >= powerParticle1StigaoDoKolone; i--)
            {
                // The flag is cleared as soon as a tile is hit. The start cell and any cell
                // reached by two sweeps are therefore recorded and scored only once, even though
                // every loop restarts from the power tile's own row or column.
                if (elementPostoji[powerParticlePocetniRed * BROJ_KOLONA + i])
                {
                    elementPostoji[powerParticlePocetniRed * BROJ_KOLONA + i] = false;
                    miniGameElementi[powerParticlePocetniRed * BROJ_KOLONA + i].SetActive(false);
                    indexiVezanihElemenata[ukupanBrojVezanihElemenata] = powerParticlePocetniRed * BROJ_KOLONA + i;
                    ukupanBrojVezanihElemenata++;

                    //ovde proveri da li na poziciji i u redu "redIgranja" postoji drvena podloga podlogaPostoji[]
                    //ako postoji, aktiviraj drugi particle sistem
                    if (podlogaPostoji[powerParticlePocetniRed * BROJ_KOLONA + i])
                    {
                        //aktiviranje animacije za ispis,sabiranje poena
                        PostaviParametreZaPocetakAnimacijePoena(powerParticlePocetniRed * BROJ_KOLONA + i);
                        //sabiranje i ispis novih vrednosti poena
                        currentPlayerBrojPoena += 100;
                        PostaviParametreZaPocetakAnimacijeScore();
                        textScore.text = System.Convert.ToString(currentPlayerBrojPoena);

                        //postavljanje i aktiviranje particla drvene podloge preko particla power elemenata
                        PostaviPocetneVrednostiZaParticlesIzPowerParticles(powerParticlePocetniRed * BROJ_KOLONA + i);

                    }
                }
            }

            
            trenutnaPozicijaXPowerElementaParticle[2] += 1000.0f * delta;

            powerParticle3StigaoDoKolone = PreracunajDoKojeJeKoloneStigaoPowerElement3();
            for (int i = powerParticlePocetnaKolona; i <= powerParticle3StigaoDoKolone; i++)
            {
                if (elementPostoji[powerParticlePocetniRed * BROJ_KOLONA + i])
                {
                    elementPostoji[powerParticlePocetniRed * BROJ_KOLONA + i] = false;
                    miniGameElementi[powerParticlePocetniRed * BROJ_KOLONA + i].SetActive(false);
                    indexiVezanihElemenata[ukupanBrojVezanihElemenata] = powerParticlePocetniRed * BROJ_KOLONA + i;
                    ukupanBrojVezanihElemenata++;

                    //ovde proveri da li na poziciji i u redu "redIgranja" postoji drvena podloga podlogaPostoji[]
                    //ako postoji, aktiviraj drugi particle sistem
                    if (podlogaPostoji[powerParticlePocetniRed * BROJ_KOLONA + i])
                    {
                        //aktiviranje animacije za ispis,sabiranje poena
                        PostaviParametreZaPocetakAnimacijePoena(powerParticlePocetniRed * BROJ_KOLONA + i);
                        //sabiranje i ispis novih vrednosti poena
                        currentPlayerBrojPoena += 100;
                        PostaviParametreZaPocetakAnimacijeScore();
                        textScore.text = System.Convert.ToString(currentPlayerBrojPoena);

                        //postavljanje i aktiviranje particla drvene podloge preko particla power elemenata
                        PostaviPocetneVrednostiZaParticlesIzPowerParticles(powerParticlePocetniRed * BROJ_KOLONA + i);

                    }
                }
            }
            //da bi se izbegao bag da borbe izmedju elemenata se dvostruko raki elementi vertikalno i horizontalno
            if (aktivanPowerElement == 7)
            {
                // Y grows toward lower row indices: particle 1 moves up while its loop walks rows
                // downward, and particle 3 moves down while its loop walks rows upward.
                trenutnaPozicijaYPowerElementaParticle[1] += 1000.0f * delta;

                powerParticle2StigaoDoReda = PreracunajDoKogJeRedaStigaoPowerElement2();
                for (int i = powerParticlePocetniRed; i >= powerParticle2StigaoDoReda; i--)
                {
                    if (elementPostoji[powerParticlePocetnaKolona + i * BROJ_KOLONA])
                    {
                        elementPostoji[powerParticlePocetnaKolona + i * BROJ_KOLONA] = false;
                        miniGameElementi[powerParticlePocetnaKolona + i * BROJ_KOLONA].SetActive(false);
                        indexiVezanihElemenata[ukupanBrojVezanihElemenata] = powerParticlePocetnaKolona + i * BROJ_KOLONA;
                        ukupanBrojVezanihElemenata++;

                        //ovde proveri da li na poziciji i u redu "redIgranja" postoji drvena podloga podlogaPostoji[]
                        //ako postoji, aktiviraj drugi particle sistem
                        if (podlogaPostoji[powerParticlePocetnaKolona + i * BROJ_KOLONA])
                        {
                            //aktiviranje animacije za ispis,sabiranje poena
                            PostaviParametreZaPocetakAnimacijePoena(powerParticlePocetnaKolona + i * BROJ_KOLONA);
                            //sabiranje i ispis novih vrednosti poena
                            currentPlayerBrojPoena += 100;
                            PostaviParametreZaPocetakAnimacijeScore();
                            textScore.text = System.Convert.ToString(currentPlayerBrojPoena);

                            //postavljanje i aktiviranje particla drvene podloge preko particla power elemenata
                            PostaviPocetneVrednostiZaParticlesIzPowerParticles(powerParticlePocetnaKolona + i * BROJ_KOLONA);

                        }
                    }
                }


                trenutnaPozicijaYPowerElementaParticle[3] -= 1000.0f * delta;

                powerParticle4StigaoDoReda = PreracunajDoKogJeRedaStigaoPowerElement4();
                for (int i = powerParticlePocetniRed; i <= powerParticle4StigaoDoReda; i++)
                {
                    if (elementPostoji[powerParticlePocetnaKolona + i * BROJ_KOLONA])
                    {
                        elementPostoji[powerParticlePocetnaKolona + i * BROJ_KOLONA] = false;
                        miniGameElementi[powerParticlePocetnaKolona + i * BROJ_KOLONA].SetActive(false);
                        indexiVezanihElemenata[ukupanBrojVezanihElemenata] = powerParticlePocetnaKolona + i * BROJ_KOLONA;
                        ukupanBrojVezanihElemenata++;

                        //ovde proveri da li na poziciji i u redu "redIgranja" postoji drvena podloga podlogaPostoji[]
                        //ako postoji, aktiviraj drugi particle sistem
                        if (podlogaPostoji[powerParticlePocetnaKolona + i * BROJ_KOLONA])
                        {
                            //aktiviranje animacije za ispis,sabiranje poena
                            PostaviParametreZaPocetakAnimacijePoena(powerParticlePocetnaKolona + i * BROJ_KOLONA);
                            //sabiranje i ispis novih vrednosti poena
                            currentPlayerBrojPoena += 100;
                            PostaviParametreZaPocetakAnimacijeScore();
                            textScore.text = System.Convert.ToString(currentPlayerBrojPoena);

                            //postavljanje i aktiviranje particla drvene podloge preko particla power elemenata
                            PostaviPocetneVrednostiZaParticlesIzPowerParticles(powerParticlePocetnaKolona + i * BROJ_KOLONA);

                        }
                    }
                }
            }




            for (int i = 0; i < 4; i++)
            {
                powerElementiParticle[i].transform.localPosition = new Vector3(trenutnaPozicijaXPowerElementaParticle[i], trenutnaPozicijaYPowerElementaParticle[i], 1.0f);
            }



            // At 1000 units per second, a particle starting at x = 0 passes -1152 after about 1.15
            // s. The column particles need about 0.7 s to pass ±704 from y = 0.
            if (trenutnaPozicijaXPowerElementaParticle[0] < -1152.0f)
            {
                power_elem1_stao_u_cilj = true;
            }
            if (trenutnaPozicijaXPowerElementaParticle[2] > 1152.0f)
            {
                power_elem3_stao_u_cilj = true;
            }

            // Kind 6 sweeps only the row, so the column particles count as finished at once.
            // Particles 1 and 3 are still placed every frame, at their unchanged positions.
            if (aktivanPowerElement == 6)
            {
                power_elem2_stao_u_cilj = true;
                power_elem4_stao_u_cilj = true;

            }
            else
            {
                if (trenutnaPozicijaYPowerElementaParticle[1] > 704.0f)
                {
                    power_elem2_stao_u_cilj = true;
                }
                if (trenutnaPozicijaYPowerElementaParticle[3] < -704.0f)
                {
                    power_elem4_stao_u_cilj = true;
                }
            }


            if (power_elem1_stao_u_cilj)
            {
                if (power_elem2_stao_u_cilj)
                {
                    if (power_elem3_stao_u_cilj)
                    {
                        if (power_elem4_stao_u_cilj)
                        {
                            power_elementi_stigli_u_cilj = true;

                            //vraćanje podataka za pozicije vezanih elemenata
                            for (int i = 0; i < BROJ_ELEMENATA; i++)
                            {
                                // Once all four sweeps are done, every tile the sweep hid gets its
                                // existence flag back. AktivirajUgaseneElemente and
                                // PostaviNoveElemente then treat those slots as filled again,
                                // while the GameObjects stay inactive until reactivated. Unused
                                // entries must hold -100 or less, or they would be read as tile
                                // indices.
                                if (indexiVezanihElemenata[i] > -100)
                                {
                                    elementPostoji[indexiVezanihElemenata[i]] = true;
                                }
                            }

                            kretanjePowerElemenataZavrseno = true;


                        }
                    }
                }
            }
        }
        else
        {
            power_elementi_stigli_u_cilj = true;
        }

        return power_elementi_stigli_u_cilj;
	}

	public int PreracunajDoKojeJeKoloneStigaoPowerElement1()
	{
		int poziv = -10;
		// Counts down and keeps the last match. The result is the lowest column whose end X is at
		// or right of the particle, or -10 when no column matches.
		for (int i = 11; i >= 0; i--)
		{
			if (trenutnaPozicijaXPowerElementaParticle[0] <= krajnjaPozicijaXElementa[i])
			{
				poziv = i;
			}
		}

		return poziv;
	}

	public int PreracunajDoKojeJeKoloneStigaoPowerElement3()
	{
		int poziv = -10;
		for (int i = 0; i < BROJ_KOLONA; i++)
		{
			if (trenutnaPozicijaXPowerElementaParticle[2] >= krajnjaPozicijaXElementa[i])
			{
				poziv = i;
			}
		}

		return poziv;
	}

	public int PreracunajDoKogJeRedaStigaoPowerElement2()
	{
		int poziv = -10;
		// The Y of a row is taken from that row's first tile, BROJ_KOLONA * i. Counting down keeps
		// the lowest row whose Y is at or below the particle.
		for (int i = 6; i >= 0; i--)
		{
			if (trenutnaPozicijaYPowerElementaParticle[1] >= krajnjaPozicijaYElementa[BROJ_KOLONA * i])
			{
				poziv = i;
			}
		}

		return poziv;
	}

	public int PreracunajDoKogJeRedaStigaoPowerElement4()
	{
		int poziv = -10;
		// Counting up keeps the highest row whose Y is at or above the particle.
		for (int i = 0; i < 7; i++)
		{
			if (trenutnaPozicijaYPowerElementaParticle[3] <= krajnjaPozicijaYElementa[BROJ_KOLONA * i])
			{
				poziv = i;
			}
		}

		return poziv;
	}

	public void AktivirajUgaseneElemente()
	{
		// This also brings back tiles hidden by a sweep, once their existence flags have been
		// restored.
		for (int i = 0; i < BROJ_ELEMENATA; i++)
		{
			if (elementPostoji[i])
			{
				miniGameElementi[i].SetActive(true);
			}
		}
	}



	public void PostaviPocetneVrednostiZaSveParticlesIzPowerParticles()
	{
		for (int i = 0; i < (BROJ_ELEMENATA); i++)
		{
			timeOfAnimationParticlesIzPowerParticles[i] = 0.0f;

			animacijaUTokuParticlesDrvenePodlogeIzPowerParticles[i] = false;
		}
	}

	public void PostaviPocetneVrednostiZaParticlesIzPowerParticles(int index)
	{
		// Clearing podlogaPostoji here makes each wooden backing break once. A second call for the
		// same index does nothing. Pieces 5·index to 5·index+4 belong to tile index, so the debris
		// arrays need five entries per tile.
		if (podlogaPostoji[index])
		{
			miniGameDrvenaPodloga[index].SetActive(false);
			podlogaPostoji[index] = false;

			miniGameParticlesDrvenePodloge[(5 * index)].SetActive(true);
			miniGameParticlesDrvenePodloge[(5 * index) + 1].SetActive(true);
			miniGameParticlesDrvenePodloge[(5 * index) + 2].SetActive(true);
			miniGameParticlesDrvenePodloge[(5 * index) + 3].SetActive(true);
			miniGameParticlesDrvenePodloge[(5 * index) + 4].SetActive(true);

			trenutnaPozicijaXParticleDrvenePodloge[(5 * index)] = pocetnaPozicijaXParticleDrvenePodloge[(5 * index)];
			trenutnaPozicijaYParticleDrvenePodloge[(5 * index)] = pocetnaPozicijaYParticleDrvenePodloge[(5 * index)];
			trenutnaPozicijaXParticleDrvenePodloge[(5 * index) + 1] = pocetnaPozicijaXParticleDrvenePodloge[(5 * index) + 1];
			trenutnaPozicijaYParticleDrvenePodloge[(5 * index) + 1] = pocetnaPozicijaYParticleDrvenePodloge[(5 * index) + 1];
			trenutnaPozicijaXParticleDrvenePodloge[(5 * index) + 2] = pocetnaPozicijaXParticleDrvenePodloge[(5 * index) + 2];
			trenutnaPozicijaYParticleDrvenePodloge[(5 * index) + 2] = pocetnaPozicijaYParticleDrvenePodloge[(5 * index) + 2];
			trenutnaPozicijaXParticleDrvenePodloge[(5 * index) + 3] = pocetnaPozicijaXParticleDrvenePodloge[(5 * index) + 3];
			trenutnaPozicijaYParticleDrvenePodloge[(5 * index) + 3] = pocetnaPozicijaYParticleDrvenePodloge[(5 * index) + 3];
			trenutnaPozicijaXParticleDrvenePodloge[(5 * index) + 4] = pocetnaPozicijaXParticleDrvenePodloge[(5 * index) + 4];
			trenutnaPozicijaYParticleDrvenePodloge[(5 * index) + 4] = pocetnaPozicijaYParticleDrvenePodloge[(5 * index) + 4];

			timeOfAnimationParticlesIzPowerParticles[index] = 0.0f;

			animacijaUTokuParticlesDrvenePodlogeIzPowerParticles[index] = true;
		}
	}

	public bool AnimirajParticlesIzPowerParticles()
	{
        bool particles_drvene_podloge_stigli_do_cilja = true;

        float delta = Time.deltaTime;
		
		for(int i = 0; i < (BROJ_ELEMENATA); i++)
		{
			if(animacijaUTokuParticlesDrvenePodlogeIzPowerParticles[i])
			{
                // The debris clock runs at twice real time. Each of the five pieces follows a
                // throw: x = x0 + v·cos(a)·t and y = y0 + v·sin(a)·t − 1000·t²/2, with a in
                // radians. For example, at t = 1 (0.5 s real) gravity has pulled a piece 500 units
                // below its straight path.
                timeOfAnimationParticlesIzPowerParticles[i] += delta * 2;

				trenutnaPozicijaXParticleDrvenePodloge[(5 * i)] = pocetnaPozicijaXParticleDrvenePodloge[(5 * i)] + BRZINA_PARTICLES * Mathf.Cos(alphaParticleDrvenePodloge[(5 * i)]) * (timeOfAnimationParticlesIzPowerParticles[i]);
				trenutnaPozicijaYParticleDrvenePodloge[(5 * i)] = pocetnaPozicijaYParticleDrvenePodloge[(5 * i)] + BRZINA_PARTICLES * Mathf.Sin(alphaParticleDrvenePodloge[(5 * i)]) * (timeOfAnimationParticlesIzPowerParticles[i]) - 1000.0f * ((timeOfAnimationParticlesIzPowerParticles[i]) * (timeOfAnimationParticlesIzPowerParticles[i])) / 2.0f;

				trenutnaPozicijaXParticleDrvenePodloge[(5 * i) + 1] = pocetnaPozicijaXParticleDrvenePodloge[(5 * i) + 1] + BRZINA_PARTICLES * Mathf.Cos(alphaParticleDrvenePodloge[(5 * i) + 1]) * (timeOfAnimationParticlesIzPowerParticles[i]);
				trenutnaPozicijaYParticleDrvenePodloge[(5 * i) + 1] = pocetnaPozicijaYParticleDrvenePodloge[(5 * i) + 1] + BRZINA_PARTICLES * Mathf.Sin(alphaParticleDrvenePodloge[(5 * i) + 1]) * (timeOfAnimationParticlesIzPowerParticles[i]) - 1000.0f * ((timeOfAnimationParticlesIzPowerParticles[i]) * (timeOfAnimationParticlesIzPowerParticles[i])) / 2.0f;

				trenutnaPozicijaXParticleDrvenePodloge[(5 * i) + 2] = pocetnaPozicijaXParticleDrvenePodloge[(5 * i) + 2] + BRZINA_PARTICLES * Mathf.Cos(alphaParticleDrvenePodloge[(5 * i) + 2]) * (timeOfAnimationParticlesIzPowerParticles[i]);
				trenutnaPozicijaYParticleDrvenePodloge[(5 * i) + 2] = pocetnaPozicijaYParticleDrvenePodloge[(5 * i) + 2] + BRZINA_PARTICLES * Mathf.Sin(alphaParticleDrvenePodloge[(5 * i) + 2]) * (timeOfAnimationParticlesIzPowerParticles[i]) - 1000.0f * ((timeOfAnimationParticlesIzPowerParticles[i]) * (timeOfAnimationParticlesIzPowerParticles[i])) / 2.0f;

				trenutnaPozicijaXParticleDrvenePodloge[(5 * i) + 3] = pocetnaPozicijaXParticleDrvenePodloge[(5 * i) + 3] + BRZINA_PARTICLES * Mathf.Cos(alphaParticleDrvenePodloge[(5 * i) + 3]) * (timeOfAnimationParticlesIzPowerParticles[i]);
				trenutnaPozicijaYParticleDrvenePodloge[(5 * i) + 3] = pocetnaPozicijaYParticleDrvenePodloge[(5 * i) + 3] + BRZINA_PARTICLES * Mathf.Sin(alphaParticleDrvenePodloge[(5 * i) + 3]) * (timeOfAnimationParticlesIzPowerParticles[i]) - 1000.0f * ((timeOfAnimationParticlesIzPowerParticles[i]) * (timeOfAnimationParticlesIzPowerParticles[i])) / 2.0f;

				trenutnaPozicijaXParticleDrvenePodloge[(5 * i) + 4] = pocetnaPozicijaXParticleDrvenePodloge[(5 * i) + 4] + BRZINA_PARTICLES * Mathf.Cos(alphaParticleDrvenePodloge[(5 * i) + 4]) * (timeOfAnimationParticlesIzPowerParticles[i]);
				trenutnaPozicijaYParticleDrvenePodloge[(5 * i) + 4] = pocetnaPozicijaYParticleDrvenePodloge[(5 * i) + 4] + BRZINA_PARTICLES * Mathf.Sin(alphaParticleDrvenePodloge[(5 * i) + 4]) * (timeOfAnimationParticlesIzPowerParticles[i]) - 1000.0f * ((timeOfAnimationParticlesIzPowerParticles[i]) * (timeOfAnimationParticlesIzPowerParticles[i])) / 2.0f;

				miniGameParticlesDrvenePodloge[(5 * i)].transform.localPosition = new Vector3(trenutnaPozicijaXParticleDrvenePodloge[(5 * i)], trenutnaPozicijaYParticleDrvenePodloge[(5 * i)], 1.0f);
				miniGameParticlesDrvenePodloge[(5 * i) + 1].transform.localPosition = new Vector3(trenutnaPozicijaXParticleDrvenePodloge[(5 * i) + 1], trenutnaPozicijaYParticleDrvenePodloge[(5 * i) + 1], 1.0f);
				miniGameParticlesDrvenePodloge[(5 * i) + 2].transform.localPosition = new Vector3(trenutnaPozicijaXParticleDrvenePodloge[(5 * i) + 2], trenutnaPozicijaYParticleDrvenePodloge[(5 * i) + 2], 1.0f);
				miniGameParticlesDrvenePodloge[(5 * i) + 3].transform.localPosition = new Vector3(trenutnaPozicijaXParticleDrvenePodloge[(5 * i) + 3], trenutnaPozicijaYParticleDrvenePodloge[(5 * i) + 3], 1.0f);
				miniGameParticlesDrvenePodloge[(5 * i) + 4].transform.localPosition = new Vector3(trenutnaPozicijaXParticleDrvenePodloge[(5 * i) + 4], trenutnaPozicijaYParticleDrvenePodloge[(5 * i) + 4], 1.0f);
			}
		}



		// A tile's debris is switched off only when all five pieces are at or below the off-screen
		// Y. One piece still above keeps the whole group animating.
		for(int i = 0; i < BROJ_ELEMENATA; i++)
		{
			if(animacijaUTokuParticlesDrvenePodlogeIzPowerParticles[i])
			{
				bool brisanje_particla_drvene_podloge = true;

				if (trenutnaPozicijaYParticleDrvenePodloge[(5 * i)] > PARTICLE_IZASAO_VAN_EKRANA_KOORDINATA_Y)
				{
					brisanje_particla_drvene_podloge = false;
				}
				if (trenutnaPozicijaYParticleDrvenePodloge[(5 * i) + 1] > PARTICLE_IZASAO_VAN_EKRANA_KOORDINATA_Y)
				{
					brisanje_particla_drvene_podloge = false;
				}
				if (trenutnaPozicijaYParticleDrvenePodloge[(5 * i) + 2] > PARTICLE_IZASAO_VAN_EKRANA_KOORDINATA_Y)
				{
					brisanje_particla_drvene_podloge = false;
				}
				if (trenutnaPozicijaYParticleDrvenePodloge[(5 * i) + 3] > PARTICLE_IZASAO_VAN_EKRANA_KOORDINATA_Y)
				{
					brisanje_particla_drvene_podloge = false;
				}
				if (trenutnaPozicijaYParticleDrvenePodloge[(5 * i) + 4] > PARTICLE_IZASAO_VAN_EKRANA_KOORDINATA_Y)
				{
					brisanje_particla_drvene_podloge = false;
				}

				if (brisanje_particla_drvene_podloge)
				{
					animacijaUTokuParticlesDrvenePodlogeIzPowerParticles[i] = false;
					miniGameParticlesDrvenePodloge[(5 * i)].SetActive(false);
					miniGameParticlesDrvenePodloge[(5 * i) + 1].SetActive(false);
					miniGameParticlesDrvenePodloge[(5 * i) + 2].SetActive(false);
					miniGameParticlesDrvenePodloge[(5 * i) + 3].SetActive(false);
					miniGameParticlesDrvenePodloge[(5 * i) + 4].SetActive(false);
				}
			}
		}

		// The result is true only when no tile has debris in flight, whichever sweep started it.
		for (int i = 0; i < (BROJ_ELEMENATA); i++)
		{
			if(animacijaUTokuParticlesDrvenePodlogeIzPowerParticles[i])
			{
                particles_drvene_podloge_stigli_do_cilja = false;
               
            }
		}

        return particles_drvene_podloge_stigli_do_cilja;
	}

	public void PostaviPocetneVrednostiZaAnimiranjeKlikaUPrazno()
	{
		timeOfAnimationKlikUPrazno = 0.0f;

		animacijaUTokuKlikUPrazno = true;

		klikUPrazno.SetActive(true);

		Vector3 pozicija = Camera.main.ScreenToWorldPoint(Input.mousePosition);  
		
		klikUPraznoKoordinataX = pozicija.x;
		
		klikUPraznoKoordinataY = pozicija.y;

		klikUPrazno.transform.localPosition = new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0.0f);

		// Starts fully transparent so nothing shows before the first animation frame sets a
		// colour.
		klikUPrazno.GetComponent<Renderer>().material.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
	}

	public void AnimirajKlikUPrazno()
	{
		if (animacijaUTokuKlikUPrazno)
		{
			timeOfAnimationKlikUPrazno += Time.deltaTime;

			// Alpha and scale follow sin(π·t/T): they rise from 0 to 1 at t = T/2 and fall back to
			// 0 at T. The clamp covers the overshoot past T before the ripple is switched off.
			float alpha = Mathf.Sin(3.14159f * timeOfAnimationKlikUPrazno / UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
			if (alpha < 0.0f)
			{
				alpha = 0.0f;
			}

			// The RGB values equal alpha, so the ripple brightens and fades together with its
			// opacity.
			float boja = alpha;
			
			float scale;
			scale = Mathf.Sin(3.14159f * timeOfAnimationKlikUPrazno / UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO);
			if (scale < 0.0f)
			{
				scale = 0.0f;
			}

			if (timeOfAnimationKlikUPrazno > UKUPNO_VREME_ANIMACIJE_KLIK_U_PRAZNO)
			{
				animacijaUTokuKlikUPrazno = false;
				timeOfAnimationKlikUPrazno = 0.0f;
				klikUPrazno.SetActive(false);
			}
			else
			{
				//povecavanje
				klikUPrazno.transform.localPosition = new Vector3(klikUPraznoKoordinataX, klikUPraznoKoordinataY, 0.0f);
				klikUPrazno.transform.localScale = new Vector3(scale, scale, 1.0f);
				klikUPrazno.GetComponent<Renderer>().material.color = new Color(boja, boja, boja, alpha);
			}
		}
	}

	/// <summary>
	/// Hides the ripple at once without waiting for its timer.
	/// </summary>
	public void NasilnoOkoncajKlikUPrazno()
	{
		animacijaUTokuKlikUPrazno = false;
		klikUPrazno.SetActive(false);
	}



	public void AnimirajMoguciPotez()
	{
		if (animiranjeMogucegPotezaUToku)
		{
			ukupnoVremeAnimiranjaMogucegPoteza += Time.deltaTime;
            // Only this frame's delta, not a running total. The angle step is
            // SKIP_MENI_DRUGI_RED_KOORDINATA_Y times the frame time.
            ukupnoVremeAnimiranjaMogucegPotezaZaUgao = Time.deltaTime;

			if (ukupnoVremeAnimiranjaMogucegPoteza > 2.0f)
			{
				ukupnoVremeAnimiranjaMogucegPoteza = 0.0f;
				animiranjeMogucegPotezaUToku = false;

				//ostavljanje elemenata u prirodnom poretku
				for (int i = 0; i < ukupanBrojVezanihElemenataKojeAnimiramo; i++)
				{
					// The tiles are set back to zero rotation so a finished hint leaves no tilt.
					miniGameElementi[indexiVezanihElemenataKojeAnimiramo[i]].transform.localEulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
				}
			}
			else
			{
                if (pravacUgla == 1)
                {
                    ugao += SKIP_MENI_DRUGI_RED_KOORDINATA_Y * ukupnoVremeAnimiranjaMogucegPotezaZaUgao;
                    // On overshoot the step is undone and the direction flips, so the angle never
                    // goes past ±10 degrees.
                    if(ugao > 10.0f)
                    {
                        ugao -= SKIP_MENI_DRUGI_RED_KOORDINATA_Y * ukupnoVremeAnimiranjaMogucegPotezaZaUgao;
                        pravacUgla = 0;
                    }
                }
                else
                {
                    ugao -= SKIP_MENI_DRUGI_RED_KOORDINATA_Y * ukupnoVremeAnimiranjaMogucegPotezaZaUgao;
                    if (ugao < -10)
                    {
                        ugao += SKIP_MENI_DRUGI_RED_KOORDINATA_Y * ukupnoVremeAnimiranjaMogucegPotezaZaUgao;
                        pravacUgla = 1;
                    }
                }

                for (int i = 0; i < ukupanBrojVezanihElemenataKojeAnimiramo; i++)
                {
                    miniGameElementi[indexiVezanihElemenataKojeAnimiramo[i]].transform.localEulerAngles = new Vector3(0.0f, 0.0f, ugao);
                }
            }
		}
		else
		{
			// Idle timer: a hint starts after 2 s without one. If no move exists the timer stays
			// above 2, and the search runs again on every frame.
			ukupnoVremeAnimiranjaMogucegPoteza += Time.deltaTime;

			if (ukupnoVremeAnimiranjaMogucegPoteza > 2.0f)
			{
				NadjiIndexeMogucihPoteza();
				if (ukupanBrojMogucihPoteza > 0)
				{
					// The integer Random.Range excludes its upper bound, so the pick is 0 to
					// ukupanBrojMogucihPoteza − 1.
					indexElementaKojeAnimiramo = Random.Range(0, ukupanBrojMogucihPoteza);
					SastaviNizElemenataKojeAnimiramo(indexiMogucihPoteza[indexElementaKojeAnimiramo]);
					animiranjeMogucegPotezaUToku = true;
					// Resetting the timer makes the wiggle itself last 2 s. When the wiggle ends
					// the timer is reset again, so the next hint comes 2 s later.
					ukupnoVremeAnimiranjaMogucegPoteza = 0.0f;
                    pravacUgla = 0;
                }
			}
		}
	}
	public void NadjiIndexeMogucihPoteza()
	{
		// A possible move is any existing non-power tile with an existing orthogonal neighbour of
		// the same kind. The flag stops a tile from being added twice, so the list never exceeds
		// BROJ_ELEMENATA entries.
		ukupanBrojMogucihPoteza = 0;//resetujem promenljivu koja sadzi ukupan broj mogucih poteza, nizove indexiMogucihPoteza i elementiMogucihPoteza i necu vodit racuna o njima jer sam na pocetku u if uslovu zaokruzio na koliko elemenata se zapravo nizovi odnose

		//pridjem svakom elementu i proverim da li zadovoljava uslove za moguci potez
		for (int i = 0; i < BROJ_ELEMENATA; i++)
		{
			// Kinds 6 and 7 are the power tiles, the same values tested in aktivanPowerElement.
			if (vrstaElementa[i] != 6 && vrstaElementa[i] != 7 && elementPostoji[i])
			{//ako nije jedan od power elemenata i postoji idemo dalje
				bool da_li_je_ispunjen_uslov_za_moguci_potez = false;
				//prvo proveravam kolonu
				int kolona = i % BROJ_KOLONA;//ostatak pri deljenju koji mi govori u kojoj je koloni element
				if (kolona > 0 && elementPostoji[i - 1] && vrstaElementa[i - 1] == vrstaElementa[i])//ako proverava elemente u nultoj koloni onda nista, a u ostalim da li postoji element u prethodnoj koloni u istom redu i da li je istog "tipa"
				{//znaci u preseku ova dva uslova smo nasli element koji zadovoljava uslove za menjanje mesta u odnosu na elemente u susednoj koloni, treba ih samo upisati u niz i povecati brojac
					indexiMogucihPoteza[ukupanBrojMogucihPoteza] = i;
					ukupanBrojMogucihPoteza++;
					da_li_je_ispunjen_uslov_za_moguci_potez = true;
				}
				// The bounds 11 and 6 assume a board of 12 columns by 7 rows.
				if (!da_li_je_ispunjen_uslov_za_moguci_potez && kolona < 11 && elementPostoji[i + 1] && vrstaElementa[i + 1] == vrstaElementa[i])
				{//ako proverava elemente u poslednjoj koloni onda nista, a u ostalim da li postoji element u sl koloni u istom redu i da li je istog "tpa"
					indexiMogucihPoteza[ukupanBrojMogucihPoteza] = i;
					ukupanBrojMogucihPoteza++;
					da_li_je_ispunjen_uslov_za_moguci_potez = true;
				}
				//sada redove proveravam
				int red = i / BROJ_KOLONA;//celobrojno deljenje uvek zaokruzuje na manje tako da sam dobro fiksirala podatak o rednom broju reda u kom je element i
				if (!da_li_je_ispunjen_uslov_za_moguci_potez && red > 0 && elementPostoji[i - BROJ_KOLONA] && vrstaElementa[i - BROJ_KOLONA] == vrstaElementa[i])
				{//ako proverava elemente u prvom redu onda nista, a u ostalim da li postoji element u prethodnom redu i da li je istog "tipa"
					indexiMogucihPoteza[ukupanBrojMogucihPoteza] = i;
					ukupanBrojMogucihPoteza++;
					da_li_je_ispunjen_uslov_za_moguci_potez = true;
				}
				if (!da_li_je_ispunjen_uslov_za_moguci_potez && red < 6 && elementPostoji[i + BROJ_KOLONA] && vrstaElementa[i + BROJ_KOLONA] == vrstaElementa[i])
				{//ako proverava elemente u poslednjem redu onda nista, a u ostalim da li postoji element u slSl prethodnom redu i da li je istog "tipa"
					indexiMogucihPoteza[ukupanBrojMogucihPoteza] = i;
					ukupanBrojMogucihPoteza++;
					da_li_je_ispunjen_uslov_za_moguci_potez = true;
				}
			}
		}
	}
	public void SastaviNizElemenataKojeAnimiramo(int rbElementa)
	{
		indexElementaKojeAnimiramo = rbElementa;

		//nated cu staviti niz indexaElemenata na -100 da ne bih imala gluposti iz stare partije
		int k;
		// Every entry is reset to -100 because VratiBrojElemenataNizaKojeAnimiramo counts entries
		// that are not -100. Stale indices from an earlier group would inflate the count.
		for (k = 0; k < BROJ_ELEMENATA; k++)
		{
			indexiVezanihElemenataKojeAnimiramo[k] = -100;
		}
		//prvo setujem promenljivu ukupanBrojVezanihElemenataKojeAnimiramo da je nula
		ukupanBrojVezanihElemenataKojeAnimiramo = 0;
		//pamtim element koji se trazi u listi vezanih elemenata koje animiramo
		indexiVezanihElemenataKojeAnimiramo[0] = rbElementa;
		ukupanBrojVezanihElemenataKojeAnimiramo = 1;
		int el;//el je rb elementa jer element koji prolazim ima isti rb kao i element koji mi se menjao u npr Zamena() u niz videoIdexaElemenata
		int da_li_se_promenio_broj_elemenata_u_vezi_nas = VratiBrojElemenataNizaKojeAnimiramo();//proveravam da li se promenio ukupan broj elemenata koji su u vezi sa mojim elementima (da li sam dodala novi)
		int broj_ponavljanja_while = 0;
		// Breadth-first fill of the group of same-kind tiles connected to rbElementa. The for
		// header recounts the list after every step, so tiles appended during the scan are also
		// visited in the same pass. The pass ends only when a visited tile adds nothing new, and
		// then the while condition fails.
		while (da_li_se_promenio_broj_elemenata_u_vezi_nas != broj_ponavljanja_while)
		{
			for (int i = 0; i < da_li_se_promenio_broj_elemenata_u_vezi_nas; i++, da_li_se_promenio_broj_elemenata_u_vezi_nas = VratiBrojElemenataNizaKojeAnimiramo())
			{//kad proverim i, povecam i, izracunam novi broj elemenata koji se proveravaju
				el = indexiVezanihElemenataKojeAnimiramo[i];
				//ovde proveravam da li vezani elementi susedi tih elemenata imaju istu boju, ako da, dodajem u niz pa sledeci put da isto pogledam u tim elementima, tako rekurzivno
				if (el % BROJ_KOLONA > 0 && vrstaElementa[el] == vrstaElementa[el - 1] && elementPostoji[el - 1] && !DaLiJeVecElementUpisanUNizKojeAnimiramo(el - 1))
				{//moj indeks je veci od nule pa pogledam u sl levom elementu da li postoji i ako postoji da li je isti i ako je isti da li na tom indeksu u medjuvremenu nisam dodala el
					indexiVezanihElemenataKojeAnimiramo[ukupanBrojVezanihElemenataKojeAnimiramo] = el - 1;
					ukupanBrojVezanihElemenataKojeAnimiramo++;
				}
				if (el % BROJ_KOLONA < 11 && vrstaElementa[el] == vrstaElementa[el + 1] && elementPostoji[el + 1] && !DaLiJeVecElementUpisanUNizKojeAnimiramo(el + 1))
				{
					indexiVezanihElemenataKojeAnimiramo[ukupanBrojVezanihElemenataKojeAnimiramo] = el + 1;
					ukupanBrojVezanihElemenataKojeAnimiramo++;
				}
				if (el > 11 && vrstaElementa[el] == vrstaElementa[el - BROJ_KOLONA] && elementPostoji[el - BROJ_KOLONA] && !DaLiJeVecElementUpisanUNizKojeAnimiramo(el - BROJ_KOLONA))
				{
					indexiVezanihElemenataKojeAnimiramo[ukupanBrojVezanihElemenataKojeAnimiramo] = el - BROJ_KOLONA;
					ukupanBrojVezanihElemenataKojeAnimiramo++;
				}
				if (el < 72 && vrstaElementa[el] == vrstaElementa[el + BROJ_KOLONA] && elementPostoji[el + BROJ_KOLONA] && !DaLiJeVecElementUpisanUNizKojeAnimiramo(el + BROJ_KOLONA))
				{
					indexiVezanihElemenataKojeAnimiramo[ukupanBrojVezanihElemenataKojeAnimiramo] = el + BROJ_KOLONA;
					ukupanBrojVezanihElemenataKojeAnimiramo++;
				}
				broj_ponavljanja_while = da_li_se_promenio_broj_elemenata_u_vezi_nas;
			}
		}
	}
	public bool DaLiJeVecElementUpisanUNizKojeAnimiramo(int ind)
	{
		bool da_li_je_vec_el_upisan = false;
		for (int i = 0; i < BROJ_ELEMENATA; i++)
		{
			if (ind == indexiVezanihElemenataKojeAnimiramo[i])
			{
				da_li_je_vec_el_upisan = true;
			}
		}

		return da_li_je_vec_el_upisan;
	}
	public int VratiBrojElemenataNizaKojeAnimiramo()
	{
		int povratna = 0;
		for (int j = 0; j < BROJ_ELEMENATA; j++)
		{
			if (indexiVezanihElemenataKojeAnimiramo[j] != -100)
			{
				povratna++;
			}
		}

		return povratna;
	}

	/// <summary>
	/// Stops a running hint at once, untilts its tiles and restarts the 2 s idle wait.
	/// </summary>
	public void NasilnoOkoncajMoguciPotez()
	{
		animiranjeMogucegPotezaUToku = false;
		ukupnoVremeAnimiranjaMogucegPoteza = 0.0f;
        pravacUgla = 0;

		for (int i = 0; i < ukupanBrojVezanihElemenataKojeAnimiramo; i++)
		{
			miniGameElementi[indexiVezanihElemenataKojeAnimiramo[i]].transform.localEulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
		}
	}



	/// <summary>
	/// Returns true only when the board holds no power tile and no non-power tile has a same-kind
	/// neighbour. Any power tile on the board counts as a move.
	/// </summary>
	public bool NePostojiPotez()
	{
		bool ne_postoji = true;//pocetna vrednost je true, ako nadjem da negde postoji, vratim je da bude false
		bool da_li_je_pronadjen_power_element = false;//da li mozda postoji neki power element
		bool da_li_je_ispunjen_uslov_za_moguci_potez = false;

		//prvo proveravam da li mozda postoji neki power element na ekranu
		for (int i = 0; i < BROJ_ELEMENATA; i++)
		{
			if (elementPostoji[i])
			{
				if (vrstaElementa[i] == 6 || vrstaElementa[i] == 7)
				{
					da_li_je_pronadjen_power_element = true;
				}
			}
		}

		//pridjem svakom elementu i proverim da li zadovoljava uslove za moguci potez da bih kasnije vracala
		for (int i = 0; i < BROJ_ELEMENATA; i++)
		{
			if (vrstaElementa[i] != 6 && vrstaElementa[i] != 7 && elementPostoji[i])
			{//ako nije jedan od power elemenata i postoji idemo dalje
				bool da_li_je_ispunjen_uslov_za_moguci_potez_unutra = false;
				//prvo proveravam kolonu
				int kolona = i % BROJ_KOLONA;//ostatak pri deljenju koji mi govori u kojoj je koloni element
				if (kolona > 0 && elementPostoji[i - 1] && vrstaElementa[i - 1] == vrstaElementa[i])//ako proverava elemente u nultoj koloni onda nista, a u ostalim da li postoji element u prethodnoj koloni u istom redu i da li je istog "tpa"
				{//znaci u preseku ova dva uslova smo nasli element koji zadovoljava uslove za menjanje mesta u odnosu na elemente u susednoj koloni

					da_li_je_ispunjen_uslov_za_moguci_potez = true;
				}
				if (!da_li_je_ispunjen_uslov_za_moguci_potez_unutra && kolona < 11 && elementPostoji[i + 1] && vrstaElementa[i + 1] == vrstaElementa[i])
				{//ako proverava elemente u poslednjoj koloni onda nista, a u ostalim da li postoji element u sl koloni u istom redu i da li je istog "tpa"
					da_li_je_ispunjen_uslov_za_moguci_potez = true;
				}
				//sada redove proveravam
				kolona = i / BROJ_KOLONA;//celobrojno deljenje uvek zaokruzuje na manje tako da sam dobro fiksirala podatak o rednom broju reda u kom je element i
				if (!da_li_je_ispunjen_uslov_za_moguci_potez_unutra && kolona > 0 && elementPostoji[i - BROJ_KOLONA] && vrstaElementa[i - BROJ_KOLONA] == vrstaElementa[i])
				{//ako proverava elemente u prvom redu onda nista, a u ostalim da li postoji element u prethodnom redu i da li je istog "tpa"
					da_li_je_ispunjen_uslov_za_moguci_potez = true;
				}
				if (!da_li_je_ispunjen_uslov_za_moguci_potez_unutra && kolona < 6 && elementPostoji[i + BROJ_KOLONA] && vrstaElementa[i + BROJ_KOLONA] == vrstaElementa[i])
				{//ako proverava elemente u poslednjem redu onda nista, a u ostalim da li postoji element u slSl prethodnom redu i da li je istog "tpa"
					da_li_je_ispunjen_uslov_za_moguci_potez = true;
				}
			}
		}

		if (da_li_je_pronadjen_power_element || da_li_je_ispunjen_uslov_za_moguci_potez)
		{
			ne_postoji = false;
		}

		return ne_postoji;
	}

	public void PostaviPocetneVrednostiZaIscezavanjeElemenata()
	{
		timeOfAnimationIscezavanjaElemenata = 0.0f;
	}

	public bool AnimirajIscezavanjeElemenata()
	{
		bool stigli_u_cilj = false;

        timeOfAnimationIscezavanjaElemenata += Time.deltaTime;

		// Opacity falls linearly from 1 to 0 over UKUPNO_VREME_ISCEZAVANJA_ELEMENATA, for example
		// 0.5 at half time. It is clamped at 0 on the final frame.
		float alpha = 1.0f - timeOfAnimationIscezavanjaElemenata / UKUPNO_VREME_ISCEZAVANJA_ELEMENATA;
		if (alpha < 0.0f)
		{
			alpha = 0.0f;
		}

		// True is returned on the first frame after the full time has passed, and that frame still
		// draws alpha 0.
		if (timeOfAnimationIscezavanjaElemenata > UKUPNO_VREME_ISCEZAVANJA_ELEMENATA)
		{
			stigli_u_cilj = true;
		}

		//animiraju se samo oni elementi koji postoje
		for (int i = 0; i < BROJ_ELEMENATA; i++)
		{
			if (elementPostoji[i])
			{
				miniGameElementi[i].GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, alpha);
			}
		}

		return stigli_u_cilj;
	}



	public void PostaviNoveElemente()
	{
		for (int i = 0; i < BROJ_ELEMENATA; i++)
		{
			if (elementPostoji[i])
			{
				// The integer Random.Range gives kinds from VRSTA_ELEMENTA_MIN to
				// VRSTA_ELEMENTA_MAX − 1. mustraMiniGameElementi needs a template for each of
				// these kinds, because the sprite is copied from the template at the kind's index.
				vrstaElementa[i] = Random.Range(VRSTA_ELEMENTA_MIN, VRSTA_ELEMENTA_MAX);
				miniGameElementi[i].GetComponent<SpriteRenderer>().sprite = mustraMiniGameElementi[vrstaElementa[i]].GetComponent<SpriteRenderer>().sprite;
			}
		}
	}
}
