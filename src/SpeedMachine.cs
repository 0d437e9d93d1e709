/*
 * Each frame, eases this object's local height and a displayed speed toward targets scaled from
 * the slider value, and writes the truncated speed plus "m/s" to the label.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class SpeedMachine:MonoBehaviour {

	public Slider speed_slider;				// 速度ゲージ
	public Text speed_label;				// 速度ゲージラベル	
	private float speed;						// 速度
	private float height_val;

	//	▽	初期化処理　--------------------------------------

	void Start () {
	}


	//　▽	更新時処理　------------------------------------------------
	
	void Update () {
		// A slider value of 0.5 targets y = 0, while x and z stay pinned at 85 and 0.
		transform.localPosition = new Vector3 (85, Mathf.Lerp(transform.localPosition.y, speed_slider.value * 200 - 100, Time.deltaTime * 0.1f), 0);
		speed = Mathf.Lerp(speed, speed_slider.value*300, Time.deltaTime * 0.3f);
		speed_label.text = Mathf.FloorToInt (speed).ToString ( ) + "m/s";		
	}
}
