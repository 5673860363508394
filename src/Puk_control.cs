/*
 * Two public flags on the two-player scene's multi_goal object; no behaviour here.
 */
using UnityEngine;


public class Puk_control : MonoBehaviour {

	public bool goal;
	public bool vege;
}
