/*
 * Public fields only, on the puck labda: its three sound sources and the per-level values the
 * tests read.
 */
using UnityEngine;


public class korong_kontroller : MonoBehaviour {

	public int palya;
	public bool olvas;
	public AudioSource gol_vesz;
	public AudioSource labda_hang;
	public AudioSource hungaria;
	public bool kezdes_1;
	public int maxVeloc_update;
	public bool vege;
	public int loket;
	public float loket_2;
	public int velocity_after;
}
