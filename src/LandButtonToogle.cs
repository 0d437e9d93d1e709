using UnityEngine;
using UnityEngine.UI;

public class LandButtonToogle : MonoBehaviour {

    public Slider speedSlider;
    Sprite NormalSprite;
    public float tempValue;
    public Slider myslider;

	// Use this for initialization
	void Start ()
    {
        // Start copies speedSlider into myslider so both begin with the same value.
        myslider.value = speedSlider.value;
    }

    // Update is called once per frame
    void Update ()
    {
        // Runs every frame, so direct changes to speedSlider are overwritten by myslider.
        speedSlider.value = myslider.value;
    }
}
