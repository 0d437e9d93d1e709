using UnityEngine;
using UnityEngine.UI;//required when Using UI elements.
public class LevelScreenManager : MonoBehaviour {
	public Button[] levelButtonObjs;
	// Use this for initialization
    void OnEnable ( )
    {
        int unlockedLevel = PlayerPrefs.GetInt("PlayableLevels", 1);
        Debug.Log("Levels, .........................." + unlockedLevel);
        for (int i = 0; i < levelButtonObjs.Length; i++) // levelButtonObjs is the array of button objects. You simply need to put all level buttons in the inspector.
        {
            // Button index i is level i+1. With PlayableLevels 3, buttons 0 to 2 are interactable,
            // and with no saved key only the first one is.
            levelButtonObjs[i].interactable = i < unlockedLevel; // Keep the buttons from Levels 1-curLevel is enabled, rest are disabled.
        }
    }

}
