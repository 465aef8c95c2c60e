/*
 * After 2 seconds, sets the text for saved levels 1 and 2, then retypes the current text at one
 * letter every 0.04 seconds. "This Is Your Target..." takes 22 steps, about 0.88 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Text;


public class FadeAnimScript : MonoBehaviour
{

    bool iswhite = false;
    public Text text;
    string words_;
    // Use this for initialization
    void Start()
    {

        StartCoroutine(delay());
    }

    IEnumerator delay()
    {
        yield return new WaitForSeconds(2);
        switch (PlayerPrefs.GetInt("Level"))
        {

            case 1:
                text.text = "This Is Your Target...";
                break;
            case 2:
                text.text = "Zebra in safari jungle...";
                break;
                



        }
        type_();




    }



    public IEnumerator WriteText(string words)
    {
        // Writes into the Text component on this object, which may not be the text field that
        // type_ reads from.
        Text textbox = gameObject.GetComponent<Text>();
        StringBuilder sb = new StringBuilder();

        foreach (char letter in words)
        {
            sb.Append(letter);
            textbox.text = sb.ToString();

            yield return new WaitForSeconds(0.04f);
        }
    }
    

public void type_ ()
    {
        this.words_ = text.text;
        StartCoroutine(this.WriteText(words_));
    }
}
