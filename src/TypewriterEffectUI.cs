using UnityEngine;
using System.Collections;
using UnityEngine.UI;//You need to include this if we are trying to use the Text class.

[RequireComponent(typeof(Text))]//This part gets confusing to take on in short notice. But what it mainly does is, to make sure you are using the text component.
public class TypewriterEffectUI : MonoBehaviour {

    private Text textBox;

    //I could have types manually but thier is an easier way of doing this utilizing the Text box attached and grabbing its text string.
    private string fullText = "1. Sam's super awesome custom typewriter script" +
        "2. You can click to skip to the next text"+
        "3.All text is stored in a single string array" +
        "4. Ok, now we can continue" +
        "5. End Kappa";

    void OnEnable()
    {
        //Most of this is pretty self explanatory it sets small variables for how you want the typewriter to work.
        textBox = GetComponent<Text>();
        // The component's current text always replaces the default string, and is then cleared so
        // it can be typed back in.
        fullText = textBox.text;
        textBox.text = string.Empty;
        StartCoroutine(AnimateText());
    }

    // Puts the whole text back, so typing cut short starts over from it when the object is enabled again.
    void OnDisable()
    {
        textBox.text = fullText;
    }

    //I never liked Iterators I avoid them they are kind of hard to learn from thinking in code terms but for our purpose of animating text it works just fine.
    IEnumerator AnimateText()
    {
        // Runs through Length inclusive so the last step shows the whole string. A 100-character
        // text takes 101 steps, about 3 seconds at 0.03 s each.
        for (int i = 0; i < (fullText.Length + 1); i++)
        {
            //take a substring from the beginning to i character's
            textBox.text = fullText.Substring(0, i);
            //this is how you wait for iterators which basically is just simulating a loop with a count.
            yield return new WaitForSeconds(0.03f);
        }
    }
}
