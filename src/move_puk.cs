/*
 * Public fields only, on puk_1; the tests read finish and max_velo.
 */
using UnityEngine;


public class move_puk : MonoBehaviour {

	public bool finish;
	public float max_velo;
}
