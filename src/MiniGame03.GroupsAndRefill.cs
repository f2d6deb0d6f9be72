/*
 * Handles a tap on a grid kept in flat row-major arrays (cell = row * BROJ_KOLONA + column): it
 * collects the tapped cell's connected group of same-kind tiles, scores it with rising point
 * popups and falling debris, refills columns with shifted and random tiles, and drives the pulsing
 * and tap handling of power tiles (kinds 6 and 7). The shared state is indexiVezanihElemenata, a
 * list of cell indices padded with -100. DaLiImaPoteza or PostaviPocetnePozicijePowerElementa
 * fills it, and the particle, scoring and refill steps read it afterwards, so one of those two
 * must run first. AnimirajParticles and AnimirajPomeranjeElemenata advance by Time.deltaTime on
 * each call and return true once their motion has finished.
 */
using UnityEngine;
using System;

public partial class MiniGame03 : MonoBehaviour {

	/// <summary>
	/// Starts the point popup of one cell at the cell's resting position (krajnja, not current),
	/// aimed UKUPAN_POMERAJ_POENA higher. Setting animiranjePoena lets the next AnimirajPoene call
	/// do work.
	/// </summary>
	public void PostaviParametreZaPocetakAnimacijePoena(int index)
	{
		animiranjePoena = true;
		timeOfAnimationPoeni[index] = 0.0f;
		animacijaUTokuPoeni[index] = true;
		prikazPoena[index].SetActive(true);

		pocetnaPozicijaXPoen[index] = krajnjaPozicijaXElementa[index];
		pocetnaPozicijaYPoen[index] = krajnjaPozicijaYElementa[index];
		krajnjaPozicijaYPoen[index] = pocetnaPozicijaYPoen[index] + UKUPAN_POMERAJ_POENA;

		prikazPoena[index].transform.localPosition = new Vector3(pocetnaPozicijaXPoen[index], pocetnaPozicijaYPoen[index],1);
	}

	/// <summary>
	/// Advances every running popup by one frame. Each one lasts one second of deltaTime, rising
	/// linearly while fading from opaque to clear. For example, at 0.5 s the popup is halfway to
	/// its target Y with alpha 0.5.
	/// </summary>
	public void AnimirajPoene()
	{
		if(animiranjePoena)
		{
			for(int i = 0; i < BROJ_ELEMENATA; i++)
			{
				if(animacijaUTokuPoeni[i])
				{
					timeOfAnimationPoeni[i] += Time.deltaTime;
					// Past one second the popup snaps to its end Y, stops, resets its timer and is
					// hidden, so the fade never has to reach exactly zero.
					if(timeOfAnimationPoeni[i] > 1)
					{
						trenutnaPozicijaYPoen[i] = krajnjaPozicijaYPoen[i];
						animacijaUTokuPoeni[i] = false;
						timeOfAnimationPoeni[i] = 0;
						prikazPoena[i].SetActive(false);
					}
					else
					{
						trenutnaPozicijaYPoen[i] = pocetnaPozicijaYPoen[i] + (krajnjaPozicijaYPoen[i] - pocetnaPozicijaYPoen[i])*timeOfAnimationPoeni[i]/1.0f;
						float alpha = 1.0f - timeOfAnimationPoeni[i]/1.0f;
						if(alpha < 0)
						{
							alpha = 0;
						}

						prikazPoena[i].transform.localPosition = new Vector3(pocetnaPozicijaXPoen[i],trenutnaPozicijaYPoen[i],1);
						prikazPoena[i].GetComponent<Renderer>().material.color = new Color(1,1,1,alpha);
					}
				}
			}
		}

		// Recomputed on every call, so the shared flag drops to false in the same frame the last
		// popup finishes, and later calls skip the loop.
		animiranjePoena = false;
		for(int i = 0; i < BROJ_ELEMENATA; i++)
		{
			if(animacijaUTokuPoeni[i])
			{
				animiranjePoena = true;
			}
		}
	}
	
	/// <summary>
	/// Flood fills from rbElementa through orthogonal neighbours that exist and share its kind,
	/// leaving the group in indexiVezanihElemenata and its size in ukupanBrojVezanihElemenata.
	/// Returns true only for a group of two or more. A lone tile gives false, but the list still
	/// holds that single cell and indexAktivnogElementa is still overwritten.
	/// </summary>
	public bool DaLiImaPoteza(int rbElementa)
	{
		bool ret = true;

		indexAktivnogElementa = rbElementa;

		int i, indElementa;
		for(i = 0; i < BROJ_ELEMENATA; i++)
		{
			// -100 marks an empty slot. VratiBrojElemenataNiza counts non-sentinel slots, so every
			// slot must be reset before a new group is built.
			indexiVezanihElemenata[i] = -100;
		}
		ukupanBrojVezanihElemenata = 0;

		indexiVezanihElemenata[0] = rbElementa;
		ukupanBrojVezanihElemenata = 1;


		int trenBrojElemenataNiza, brojElemenataNizaPrePoslednje;
		trenBrojElemenataNiza = VratiBrojElemenataNiza();
		brojElemenataNizaPrePoslednje = 0;
		while(trenBrojElemenataNiza != brojElemenataNizaPrePoslednje)
		{
			// The loop bound is re-read after each step, so cells appended during the pass are
			// visited in the same pass, like a queue. The group grows until a pass adds nothing
			// new.
			for(int j = 0; j < trenBrojElemenataNiza; trenBrojElemenataNiza = VratiBrojElemenataNiza(), j++)
			{
				// Each direction check first guards the edge: column > 0 for left, column <
				// BROJ_KOLONA - 1 for right, row > 0 for the step of -BROJ_KOLONA. Without these
				// guards, index - 1 at column 0 would wrap to the previous row's last cell. Cells
				// already listed are skipped, so nothing is added twice.
				indElementa = indexiVezanihElemenata[j];

				/*LEVO*/
				if(((indElementa % BROJ_KOLONA) > 0) && (vrstaElementa[indElementa] == vrstaElementa[indElementa - 1]) && (elementPostoji[indElementa - 1]) && (!DaLiJeVecElementUpisanUNiz(indElementa - 1)))
				{
					indexiVezanihElemenata[ukupanBrojVezanihElemenata] = indElementa - 1;
					ukupanBrojVezanihElemenata++;
				}

				/*DESNO*/
				if(((indElementa % BROJ_KOLONA) < (BROJ_KOLONA - 1)) && (vrstaElementa[indElementa] == vrstaElementa[indElementa + 1]) && (elementPostoji[indElementa + 1]) && (!DaLiJeVecElementUpisanUNiz(indElementa + 1)))
				{
					indexiVezanihElemenata[ukupanBrojVezanihElemenata] = indElementa + 1;
					ukupanBrojVezanihElemenata++;
				}

				/*DOLE*/
				if((indElementa > (BROJ_KOLONA - 1)) && (vrstaElementa[indElementa] == vrstaElementa[indElementa - BROJ_KOLONA]) && (elementPostoji[indElementa - BROJ_KOLONA]) && (!DaLiJeVecElementUpisanUNiz(indElementa - BROJ_KOLONA)))
				{
					indexiVezanihElemenata[ukupanBrojVezanihElemenata] = indElementa - BROJ_KOLONA;
					ukupanBrojVezanihElemenata++;
				}

				/*GORE*/
				if( (indElementa < (7*BROJ_KOLONA - BROJ_KOLONA)) && (vrstaElementa[indElementa] == vrstaElementa[indElementa + BROJ_KOLONA]) && (elementPostoji[indElementa + BROJ_KOLONA]) && (!DaLiJeVecElementUpisanUNiz(indElementa + BROJ_KOLONA)))
				{
					// The step of +BROJ_KOLONA is allowed only while the index is below 6 *
					// BROJ_KOLONA, so this search treats the board as seven rows.
					indexiVezanihElemenata[ukupanBrojVezanihElemenata] = indElementa + BROJ_KOLONA;
					ukupanBrojVezanihElemenata++;
				}

				// Records the count seen at this step. Once a step adds nothing, this matches the
				// re-read count and the while loop ends.
				brojElemenataNizaPrePoslednje = trenBrojElemenataNiza;
			}
		}

		if(trenBrojElemenataNiza > 1)
		{
			ret = true;
		}
		else
		{
			ret = false;
		}

		return ret;
	}

	/// <summary>
	/// Scans all slots, not just the filled ones. The -100 sentinel can never equal a real cell
	/// index, so empty slots never match.
	/// </summary>
	public bool DaLiJeVecElementUpisanUNiz(int ind)
	{
		bool ret = false;

		for(int i = 0; i < BROJ_ELEMENATA; i++)
		{
			if(ind == indexiVezanihElemenata[i])
			{
				ret = true;
			}
		}

		return ret;
	}
	/// <summary>
	/// Group size as the number of non-sentinel slots. This matches ukupanBrojVezanihElemenata only
	/// while the group fills slots from 0 without gaps.
	/// </summary>
	public int VratiBrojElemenataNiza()
	{
		int ret = 0;

		for(int i = 0; i < BROJ_ELEMENATA; i++)
		{
			if(indexiVezanihElemenata[i] != -100)
			{
				ret++;
			}
		}

		return ret;
	}

	/// <summary>
	/// For every grouped cell, hides its board piece. Cells whose podlogaPostoji is set are scored
	/// and launch their five debris particles from their start positions. The shared debris timer
	/// restarts once at the end, so all cells fly together.
	/// </summary>
	public void PostaviPocetneVrednostiZaParticles()
	{
		int brojElemenataNiza = VratiBrojElemenataNiza();
		for(int i = 0; i < brojElemenataNiza; i++)
		{
			miniGameDrvenaPodloga[indexiVezanihElemenata[i]].SetActive(false);
			if(podlogaPostoji[indexiVezanihElemenata[i]])
			{
				PostaviParametreZaPocetakAnimacijePoena(indexiVezanihElemenata[i]);
				// Each cell with podlogaPostoji adds 100. For example, a group of four with three
				// such cells adds 300 and starts three popups. Cells without it score nothing.
				currentPlayerBrojPoena += 100;
				PostaviParametreZaPocetakAnimacijeScore();
				textScore.text = Convert.ToString(currentPlayerBrojPoena);

				// Each cell owns five consecutive particle slots, 5*cell to 5*cell+4; cell 3, for
				// example, uses slots 15–19.
				miniGameParticlesDrvenePodloge[5*indexiVezanihElemenata[i]].SetActive(true);
				miniGameParticlesDrvenePodloge[5*indexiVezanihElemenata[i]+1].SetActive(true);
				miniGameParticlesDrvenePodloge[5*indexiVezanihElemenata[i]+2].SetActive(true);
				miniGameParticlesDrvenePodloge[5*indexiVezanihElemenata[i]+3].SetActive(true);
				miniGameParticlesDrvenePodloge[5*indexiVezanihElemenata[i]+4].SetActive(true);
				trenutnaPozicijaXParticleDrvenePodloge[5*indexiVezanihElemenata[i]] = pocetnaPozicijaXParticleDrvenePodloge[5*indexiVezanihElemenata[i]];
				trenutnaPozicijaYParticleDrvenePodloge[5*indexiVezanihElemenata[i]] = pocetnaPozicijaYParticleDrvenePodloge[5*indexiVezanihElemenata[i]];
				trenutnaPozicijaXParticleDrvenePodloge[5*indexiVezanihElemenata[i]+1] = pocetnaPozicijaXParticleDrvenePodloge[5*indexiVezanihElemenata[i]+1];
				trenutnaPozicijaYParticleDrvenePodloge[5*indexiVezanihElemenata[i]+1] = pocetnaPozicijaYParticleDrvenePodloge[5*indexiVezanihElemenata[i]+1];
				trenutnaPozicijaXParticleDrvenePodloge[5*indexiVezanihElemenata[i]+2] = pocetnaPozicijaXParticleDrvenePodloge[5*indexiVezanihElemenata[i]+2];
				trenutnaPozicijaYParticleDrvenePodloge[5*indexiVezanihElemenata[i]+2] = pocetnaPozicijaYParticleDrvenePodloge[5*indexiVezanihElemenata[i]+2];
				trenutnaPozicijaXParticleDrvenePodloge[5*indexiVezanihElemenata[i]+3] = pocetnaPozicijaXParticleDrvenePodloge[5*indexiVezanihElemenata[i]+3];
				trenutnaPozicijaYParticleDrvenePodloge[5*indexiVezanihElemenata[i]+3] = pocetnaPozicijaYParticleDrvenePodloge[5*indexiVezanihElemenata[i]+3];
				trenutnaPozicijaXParticleDrvenePodloge[5*indexiVezanihElemenata[i]+4] = pocetnaPozicijaXParticleDrvenePodloge[5*indexiVezanihElemenata[i]+4];
				trenutnaPozicijaYParticleDrvenePodloge[5*indexiVezanihElemenata[i]+4] = pocetnaPozicijaYParticleDrvenePodloge[5*indexiVezanihElemenata[i]+4];
			}
		}

		timeOfAnimationParticles = 0.0f;
	}

	/// <summary>
	/// Moves every debris particle of the current group along a thrown arc. Returns false while any
	/// is still above PARTICLE_IZASAO_VAN_EKRANA_KOORDINATA_Y. Once all are at or below it, the
	/// podlogaPostoji flag of each grouped cell is cleared and their particles are hidden. A group
	/// with no such cells finishes on the first call.
	/// </summary>
	public bool AnimirajParticles()
	{
		bool ret = true;

		// Animation time runs at twice real time, so 0.5 s of frames gives t = 1.0.
		timeOfAnimationParticles += 2.0f * Time.deltaTime;
		int brojElemenataNiza = VratiBrojElemenataNiza();
		for(int i = 0; i < brojElemenataNiza; i++)
		{
			if(podlogaPostoji[indexiVezanihElemenata[i]])
			{
				// Projectile motion from the start point: x = x0 + v·cos(a)·t, y = y0 + v·sin(a)·t
				// − 1000·t²/2, with BRZINA_PARTICLES as v and a fixed per particle. At t = 1.0 the
				// fall term alone is 500 units.
				trenutnaPozicijaXParticleDrvenePodloge[5*indexiVezanihElemenata[i]] = pocetnaPozicijaXParticleDrvenePodloge[5*indexiVezanihElemenata[i]] + BRZINA_PARTICLES*Mathf.Cos(alphaParticleDrvenePodloge[5*indexiVezanihElemenata[i]])*timeOfAnimationParticles;
				trenutnaPozicijaYParticleDrvenePodloge[5*indexiVezanihElemenata[i]] = pocetnaPozicijaYParticleDrvenePodloge[5*indexiVezanihElemenata[i]] + BRZINA_PARTICLES*Mathf.Sin(alphaParticleDrvenePodloge[5*indexiVezanihElemenata[i]])*timeOfAnimationParticles - 1000.0f*timeOfAnimationParticles*timeOfAnimationParticles/2.0f;

				trenutnaPozicijaXParticleDrvenePodloge[5*indexiVezanihElemenata[i]+1] = pocetnaPozicijaXParticleDrvenePodloge[5*indexiVezanihElemenata[i]+1] + BRZINA_PARTICLES*Mathf.Cos(alphaParticleDrvenePodloge[5*indexiVezanihElemenata[i]+1])*timeOfAnimationParticles;
				trenutnaPozicijaYParticleDrvenePodloge[5*indexiVezanihElemenata[i]+1] = pocetnaPozicijaYParticleDrvenePodloge[5*indexiVezanihElemenata[i]+1] + BRZINA_PARTICLES*Mathf.Sin(alphaParticleDrvenePodloge[5*indexiVezanihElemenata[i]+1])*timeOfAnimationParticles - 1000.0f*timeOfAnimationParticles*timeOfAnimationParticles/2.0f;

				trenutnaPozicijaXParticleDrvenePodloge[5*indexiVezanihElemenata[i]+2] = pocetnaPozicijaXParticleDrvenePodloge[5*indexiVezanihElemenata[i]+2] + BRZINA_PARTICLES*Mathf.Cos(alphaParticleDrvenePodloge[5*indexiVezanihElemenata[i]+2])*timeOfAnimationParticles;
				trenutnaPozicijaYParticleDrvenePodloge[5*indexiVezanihElemenata[i]+2] = pocetnaPozicijaYParticleDrvenePodloge[5*indexiVezanihElemenata[i]+2] + BRZINA_PARTICLES*Mathf.Sin(alphaParticleDrvenePodloge[5*indexiVezanihElemenata[i]+2])*timeOfAnimationParticles - 1000.0f*timeOfAnimationParticles*timeOfAnimationParticles/2.0f;

				trenutnaPozicijaXParticleDrvenePodloge[5*indexiVezanihElemenata[i]+3] = pocetnaPozicijaXParticleDrvenePodloge[5*indexiVezanihElemenata[i]+3] + BRZINA_PARTICLES*Mathf.Cos(alphaParticleDrvenePodloge[5*indexiVezanihElemenata[i]+3])*timeOfAnimationParticles;
				trenutnaPozicijaYParticleDrvenePodloge[5*indexiVezanihElemenata[i]+3] = pocetnaPozicijaYParticleDrvenePodloge[5*indexiVezanihElemenata[i]+3] + BRZINA_PARTICLES*Mathf.Sin(alphaParticleDrvenePodloge[5*indexiVezanihElemenata[i]+3])*timeOfAnimationParticles - 1000.0f*timeOfAnimationParticles*timeOfAnimationParticles/2.0f;

				trenutnaPozicijaXParticleDrvenePodloge[5*indexiVezanihElemenata[i]+4] = pocetnaPozicijaXParticleDrvenePodloge[5*indexiVezanihElemenata[i]+4] + BRZINA_PARTICLES*Mathf.Cos(alphaParticleDrvenePodloge[5*indexiVezanihElemenata[i]+4])*timeOfAnimationParticles;
				trenutnaPozicijaYParticleDrvenePodloge[5*indexiVezanihElemenata[i]+4] = pocetnaPozicijaYParticleDrvenePodloge[5*indexiVezanihElemenata[i]+4] + BRZINA_PARTICLES*Mathf.Sin(alphaParticleDrvenePodloge[5*indexiVezanihElemenata[i]+4])*timeOfAnimationParticles - 1000.0f*timeOfAnimationParticles*timeOfAnimationParticles/2.0f;

				miniGameParticlesDrvenePodloge[5*indexiVezanihElemenata[i]].transform.localPosition = new Vector3(trenutnaPozicijaXParticleDrvenePodloge[5*indexiVezanihElemenata[i]],trenutnaPozicijaYParticleDrvenePodloge[5*indexiVezanihElemenata[i]],1);
				miniGameParticlesDrvenePodloge[5*indexiVezanihElemenata[i]+1].transform.localPosition = new Vector3(trenutnaPozicijaXParticleDrvenePodloge[5*indexiVezanihElemenata[i]+1],trenutnaPozicijaYParticleDrvenePodloge[5*indexiVezanihElemenata[i]+1],1);
				miniGameParticlesDrvenePodloge[5*indexiVezanihElemenata[i]+2].transform.localPosition = new Vector3(trenutnaPozicijaXParticleDrvenePodloge[5*indexiVezanihElemenata[i]+2],trenutnaPozicijaYParticleDrvenePodloge[5*indexiVezanihElemenata[i]+2],1);
				miniGameParticlesDrvenePodloge[5*indexiVezanihElemenata[i]+3].transform.localPosition = new Vector3(trenutnaPozicijaXParticleDrvenePodloge[5*indexiVezanihElemenata[i]+3],trenutnaPozicijaYParticleDrvenePodloge[5*indexiVezanihElemenata[i]+3],1);
				miniGameParticlesDrvenePodloge[5*indexiVezanihElemenata[i]+4].transform.localPosition = new Vector3(trenutnaPozicijaXParticleDrvenePodloge[5*indexiVezanihElemenata[i]+4],trenutnaPozicijaYParticleDrvenePodloge[5*indexiVezanihElemenata[i]+4],1);
			}
		}

		for(int i = 0; i < brojElemenataNiza; i++)
		{
			if(podlogaPostoji[indexiVezanihElemenata[i]])
			{
				if(trenutnaPozicijaYParticleDrvenePodloge[5*indexiVezanihElemenata[i]] > PARTICLE_IZASAO_VAN_EKRANA_KOORDINATA_Y)
				{
					ret = false;
				}
				if(trenutnaPozicijaYParticleDrvenePodloge[5*indexiVezanihElemenata[i]+1] > PARTICLE_IZASAO_VAN_EKRANA_KOORDINATA_Y)
				{
					ret = false;
				}
				if(trenutnaPozicijaYParticleDrvenePodloge[5*indexiVezanihElemenata[i]+2] > PARTICLE_IZASAO_VAN_EKRANA_KOORDINATA_Y)
				{
					ret = false;
				}
				if(trenutnaPozicijaYParticleDrvenePodloge[5*indexiVezanihElemenata[i]+3] > PARTICLE_IZASAO_VAN_EKRANA_KOORDINATA_Y)
				{
					ret = false;
				}
				if(trenutnaPozicijaYParticleDrvenePodloge[5*indexiVezanihElemenata[i]+4] > PARTICLE_IZASAO_VAN_EKRANA_KOORDINATA_Y)
				{
					ret = false;
				}
			}
		}
		// Cleanup runs only when every particle has passed the threshold, so podlogaPostoji is
		// cleared for the whole group at once.
		if(ret)
		{
			for(int i = 0; i < brojElemenataNiza; i++)
			{
				podlogaPostoji[indexiVezanihElemenata[i]] = false;
				miniGameParticlesDrvenePodloge[5*indexiVezanihElemenata[i]].SetActive(false);
				miniGameParticlesDrvenePodloge[5*indexiVezanihElemenata[i]+1].SetActive(false);
				miniGameParticlesDrvenePodloge[5*indexiVezanihElemenata[i]+2].SetActive(false);
				miniGameParticlesDrvenePodloge[5*indexiVezanihElemenata[i]+3].SetActive(false);
				miniGameParticlesDrvenePodloge[5*indexiVezanihElemenata[i]+4].SetActive(false);
			}
		}
		return ret;
	}

	/// <summary>
	/// Rebuilds each column after a group is removed. Surviving tiles are packed toward the highest
	/// row indices in their original order, and freed cells at the low end get random new kinds.
	/// Each rewritten cell is offset by 128·koliko in Y, so that AnimirajPomeranjeElemenata can
	/// bring it back down to its resting Y.
	/// </summary>
	public void PostaviNoveVrednostiZaPozicijeElemenata()
	{
		int[] kolikoSeMenjaUKoloni = new int[BROJ_KOLONA];

		for(int i = 0; i < BROJ_KOLONA; i++)
		{
			kolikoSeMenjaUKoloni[i] = KolikoImaElemenataKojiSeMenjajuUKoloni(i);
		}

		for(int kol = 0; kol < BROJ_KOLONA; kol++)
		{
			// A column is taken as BROJ_KOLONA - 5 rows, indexed from BROJ_KOLONA - 6 down to 0.
			// The kinds and existence flags are snapshotted before anything is overwritten.
			int[] rbStareVrsteElementa = new int[BROJ_KOLONA - 5];
			bool[] postojalElement = new bool[BROJ_KOLONA - 5];
			int[] koliko = new int[BROJ_KOLONA - 5];

			for(int i = BROJ_KOLONA - 1 - 5; i >= 0; i--)
			{
				rbStareVrsteElementa[i] = vrstaElementa[kol + i*BROJ_KOLONA];
				postojalElement[i] = elementPostoji[kol + i*BROJ_KOLONA];
				koliko[i] = 0;
			}

			// pocetniIndex is the next slot, scanning downward, that can receive a surviving tile.
			int pocetniIndex = BROJ_KOLONA - 1 - 5;
			int najdalePomereno = 0;

			int tempBrVezanihElemenata = 0;

			for(int i = BROJ_KOLONA - 1 - 5; i >= 0; i--)
			{
				if(elementPostoji[kol + i*BROJ_KOLONA])
				{
					if(!DaLiJeElementUNizuVezanihElemenata(kol + i*BROJ_KOLONA))
					{
						bool nadjen = false;
						// Slots that never held a tile are skipped, so board gaps stay empty and
						// survivors jump over them.
						while((!nadjen) && (pocetniIndex >= 0))
						{
							if(postojalElement[pocetniIndex])
							{
								nadjen = true;

								rbStareVrsteElementa[pocetniIndex] = vrstaElementa[kol + i*BROJ_KOLONA];

								// For example, in a four-row column with all cells present and row
								// 2 in the group: row 3 stays (koliko 0), rows 1 and 0 move to
								// slots 2 and 1 (koliko 1 each), and slot 0 gets a new tile.
								koliko[pocetniIndex] = pocetniIndex - i;
								if(koliko[pocetniIndex] > najdalePomereno)
								{
									najdalePomereno = koliko[pocetniIndex];
								}
							}
							pocetniIndex--;
						}
					}
					else
					{
						// Counts the grouped cells in this column. Every new tile is raised by
						// this many rows, so they all fall the same distance.
						tempBrVezanihElemenata++;
					}
				}
			}
			// Slots left below the cursor receive random kinds. In the example above, slot 0 gets
			// a new kind with koliko 1.
			for(int i = pocetniIndex; i >= 0; i--)
			{
				if(postojalElement[i])
				{
					rbStareVrsteElementa[i] = VratiNoviElement(VRSTA_ELEMENTA_MIN, VRSTA_ELEMENTA_MAX);
					koliko[i] = tempBrVezanihElemenata;
				}
			}
			/*Sredjivanje rbVrsteElementa kolone i koliko[i] kolone*/

			for(int i = BROJ_KOLONA - 1 - 5; i >= 0; i--)
			{
				if(elementPostoji[kol + i*BROJ_KOLONA])
				{
					vrstaElementa[kol + i*BROJ_KOLONA] = rbStareVrsteElementa[i];
					trenutnaPozicijaYElementa[kol + i*BROJ_KOLONA] = trenutnaPozicijaYElementa[kol + i*BROJ_KOLONA] + 128*koliko[i];//128 je velicina elementa

					// The sprite is copied from the template of the new kind, so the on-screen
					// tile matches vrstaElementa.
					miniGameElementi[kol + i*BROJ_KOLONA].GetComponent<SpriteRenderer>().sprite = mustraMiniGameElementi[vrstaElementa[kol + i*BROJ_KOLONA]].GetComponent<SpriteRenderer>().sprite;
				}
			}
		}

		for(int i = 0; i < BROJ_ELEMENATA; i++)
		{
			miniGameElementi[i].transform.localPosition = new Vector3(trenutnaPozicijaXElementa[i],trenutnaPozicijaYElementa[i],1);
		}

		timeOfAnimationPomeranjaElemenata = 0.0f;
	}	

	public bool AnimirajPomeranjeElemenata()
	{
		bool ret = true;

		// Only this frame's delta is used; the position itself carries the progress, so the fall
		// speed is constant at BRZINA_SPUSTANJA_ELEMENATA per second.
		timeOfAnimationPomeranjaElemenata = Time.deltaTime;
		for(int i = 0; i < BROJ_ELEMENATA; i++)
		{
			if(elementPostoji[i])
			{
				trenutnaPozicijaYElementa[i] = trenutnaPozicijaYElementa[i] - BRZINA_SPUSTANJA_ELEMENATA*timeOfAnimationPomeranjaElemenata;
			}
		}

		for(int i = 0; i < BROJ_ELEMENATA; i++)
		{
			// Clamping assigns the exact resting value, which lets the check below use exact
			// equality on floats.
			if(elementPostoji[i] && trenutnaPozicijaYElementa[i] < krajnjaPozicijaYElementa[i])
			{
				trenutnaPozicijaYElementa[i] = krajnjaPozicijaYElementa[i];
			}
		}

		for(int i = 0; i < BROJ_ELEMENATA; i++)
		{
			if(elementPostoji[i] && trenutnaPozicijaYElementa[i] != krajnjaPozicijaYElementa[i])
			{
				ret = false;
			}
		}

		// Every tile's transform is written, including missing tiles, which stay where their
		// stored positions put them.
		for(int i = 0; i < BROJ_ELEMENATA; i++)
		{
			miniGameElementi[i].transform.localPosition = new Vector3(trenutnaPozicijaXElementa[i],trenutnaPozicijaYElementa[i],1);
		}

		return ret;
	}

	/// <summary>
	/// Counts the grouped cells whose column (index % BROJ_KOLONA) equals index.
	/// </summary>
	public int KolikoImaElemenataKojiSeMenjajuUKoloni(int index)
	{
		int ret = 0;

		int brojElemenataNiza = VratiBrojElemenataNiza();
		for(int i = 0; i < brojElemenataNiza; i++)
		{
			if(index == indexiVezanihElemenata[i]%(BROJ_KOLONA))
			{
				ret++;
			}
		}

		return ret;
	}

	/// <summary>
	/// Unlike DaLiJeVecElementUpisanUNiz, this checks only the first VratiBrojElemenataNiza slots,
	/// so it relies on the group being stored without gaps from slot 0.
	/// </summary>
	public bool DaLiJeElementUNizuVezanihElemenata(int indexElementa)
	{
		bool ret = false;

		int brojElemenata = VratiBrojElemenataNiza();
		for(int i = 0; i < brojElemenata; i++)
		{
			if(indexElementa == indexiVezanihElemenata[i])
			{
				ret = true;
			}
		}

		return ret;
	}

	/// <summary>
	/// Picks a tile kind. Each regular kind min..max-1 gets (1 − 0.03)/(max − min) of the
	/// probability, 0.97 in total. The remaining 0.03 of the draw goes to power kinds: 6 for the
	/// next VEROVATNOCA_POWER_2 of it, 7 above that. For example, if max − min were 4, each bucket
	/// would be 0.2425 wide and a draw of 0.5 would give min + 2.
	/// </summary>
	public int VratiNoviElement(int min, int max)
	{
		int ret = 0;
		int rangeOfValues = max - min;
		float rangeOfProbabilities = 1.0f/rangeOfValues - 0.03f/rangeOfValues;

		float probability = UnityEngine.Random.Range(0.0f, 1.0f);
		if(probability < rangeOfValues*rangeOfProbabilities)
		{
			for(int i = 0; i < rangeOfValues; i++)
			{
				if((probability >= (i)*rangeOfProbabilities) && (probability < ((i+1)*rangeOfProbabilities)))
				{
					ret = i + min;
				}
			}
		}
		// The draw is at or above 0.97 here. It falls in the kind-6 band up to 0.97 +
		// VEROVATNOCA_POWER_2, and everything above yields 7.
		if(probability >= rangeOfValues*rangeOfProbabilities)
		{
			if((probability >= rangeOfValues*rangeOfProbabilities) && (probability < rangeOfValues*rangeOfProbabilities + VEROVATNOCA_POWER_2))
			{
				ret = 6;
			}
			if((probability >= rangeOfValues*rangeOfProbabilities + VEROVATNOCA_POWER_2))
			{
				ret = 7;
			}
		}

		return ret;
	}

	/// <summary>
	/// Pulses the scale of every present power tile with its own timer, so each tile keeps its
	/// phase between frames.
	/// </summary>
	public void AnimirajPulsiranjePowerElemenata()
	{
		float timeDelta = Time.deltaTime;
		for(int i = 0; i < BROJ_ELEMENATA; i++)
		{
			if(elementPostoji[i])
			{
				if(vrstaElementa[i] == 6 || vrstaElementa[i] == 7)
				{
					timeOfAnimationPowerElemenata[i] += timeDelta;
					// The scale oscillates between 0.9 and 1.1, with a period of 2π/10, about 0.63
					// s.
					sizePowerElemenata[i] = 1.0f + 0.1f*Mathf.Sin(10.0f*timeOfAnimationPowerElemenata[i]);
					miniGameElementi[i].transform.localScale = new Vector3(sizePowerElemenata[i], sizePowerElemenata[i],1);
				}
			}
		}
	}

	/// <summary>
	/// Resets every tile's scale to 1 and its pulse timer to 0, so a later pulse starts from rest.
	/// </summary>
	public void UgasiPulsiranjePowerElemenata()
	{
		for(int i = 0; i < BROJ_ELEMENATA; i++)
		{
			sizePowerElemenata[i] = 1.0f;
			timeOfAnimationPowerElemenata[i] = 0.0f;
			miniGameElementi[i].transform.localScale = new Vector3(sizePowerElemenata[i], sizePowerElemenata[i],1);
		}
	}

	/// <summary>
	/// Returns true for kinds 6 and 7, recording the tile and its kind for
	/// PostaviPocetnePozicijePowerElementa. Other kinds leave indexAktivnogElementa and
	/// aktivanPowerElement untouched.
	/// </summary>
	public bool DaLiJePritisnutPowerElement(int index)
	{
		bool ret = false;


		if(vrstaElementa[index] == 6)
		{
			indexAktivnogElementa = index;
			aktivanPowerElement = 6;

			ret = true;
		}

		if(vrstaElementa[index] == 7)
		{
			indexAktivnogElementa = index;
			aktivanPowerElement = 7;

			ret = true;
		}

		return ret;
	}

	public void PostaviPocetnePozicijePowerElementa()
	{
		UgasiPulsiranjePowerElemenata();
		PostaviPocetneVrednostiZaSveParticlesIzPowerParticles();

		PostaviPocetneVrednostiZaParticlesIzPowerParticles(indexAktivnogElementa);

		// Row and column come from the flat index. For example, if BROJ_KOLONA were 8, cell 17
		// would be column 1, row 2. Each of the four travel trackers starts at the tapped cell.
		powerParticlePocetnaKolona = indexAktivnogElementa%BROJ_KOLONA;
		powerParticlePocetniRed = indexAktivnogElementa/BROJ_KOLONA;
		powerParticle1StigaoDoKolone = indexAktivnogElementa%BROJ_KOLONA;
		powerParticle2StigaoDoReda = indexAktivnogElementa/BROJ_KOLONA;
		powerParticle3StigaoDoKolone = indexAktivnogElementa%BROJ_KOLONA;
		powerParticle4StigaoDoReda = indexAktivnogElementa/BROJ_KOLONA;

		kretanjePowerElemenataZavrseno = false;

		// The four power particles start 20 units left of, above (+Y), right of and below (−Y) the
		// tapped tile.
		trenutnaPozicijaXPowerElementaParticle[0] = trenutnaPozicijaXElementa[indexAktivnogElementa] + (-20);
		trenutnaPozicijaYPowerElementaParticle[0] = trenutnaPozicijaYElementa[indexAktivnogElementa];
		trenutnaPozicijaXPowerElementaParticle[1] = trenutnaPozicijaXElementa[indexAktivnogElementa];
		trenutnaPozicijaYPowerElementaParticle[1] = trenutnaPozicijaYElementa[indexAktivnogElementa] + (20);
		trenutnaPozicijaXPowerElementaParticle[2] = trenutnaPozicijaXElementa[indexAktivnogElementa] + (20);
		trenutnaPozicijaYPowerElementaParticle[2] = trenutnaPozicijaYElementa[indexAktivnogElementa];
		trenutnaPozicijaXPowerElementaParticle[3] = trenutnaPozicijaXElementa[indexAktivnogElementa];
		trenutnaPozicijaYPowerElementaParticle[3] = trenutnaPozicijaYElementa[indexAktivnogElementa] + (-20);

		for(int i = 0; i < 4; i++)
		{
			powerElementiParticle[i].transform.localPosition = new Vector3(trenutnaPozicijaXPowerElementaParticle[i], trenutnaPozicijaYPowerElementaParticle[i], 1);
		}

		for(int i = 0; i < 4; i++)
		{
			powerElementiParticle[i].SetActive(false);
		}

		// Kind 6 shows only the horizontal pair (particles 0 and 2); kind 7 shows all four.
		if(aktivanPowerElement == 6)
		{
			powerElementiParticle[0].SetActive(true);
			powerElementiParticle[2].SetActive(true);
		}

		if(aktivanPowerElement == 7)
		{
			for(int i = 0; i < 4; i++)
			{
				powerElementiParticle[i].SetActive(true);
			}
		}
		// The tapped tile is removed and starts the group list anew (the cells of an earlier move
		// are cleared from it), so the refill and scoring steps treat it as cleared.
		for(int i = 0; i < BROJ_ELEMENATA; i++)
		{
			indexiVezanihElemenata[i] = -100;
		}
		elementPostoji[indexAktivnogElementa] = false;
		miniGameElementi[indexAktivnogElementa].SetActive(false);
		indexiVezanihElemenata[0] = indexAktivnogElementa;
		ukupanBrojVezanihElemenata = 1;
	}
}
