/*
 * Public fields only, on puk_2; the tests read speed, alap_speed and over.
 */
using UnityEngine;


public class enemy_controller : MonoBehaviour {

	public bool over;
	public float speed;
	public float alap_speed;
}
