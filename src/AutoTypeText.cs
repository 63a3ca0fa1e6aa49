/*
 * Reveals a UI Text one character at a time. Start saves the text, blanks it and starts a
 * coroutine that appends one letter every letterPause seconds, so 10 characters at the default 0.2
 * take about 2 seconds.
 */
using UnityEngine;
using System.Collections;

public class AutoTypeText : MonoBehaviour
{
    string word;

    public AudioClip sound;

    public float letterPause = 0.2f;

    void Start()
    {
        word = GetComponent<UnityEngine.UI.Text>().text;
        GetComponent<UnityEngine.UI.Text>().text = string.Empty;

        StartCoroutine(TypeText());
    }

    void OnDisable()
    {
        GetComponent<UnityEngine.UI.Text>().text = string.Empty;
    }

    IEnumerator TypeText()
    {
        Debug.Log("L: " + word.Length);
        foreach (char letter in word.ToCharArray())
        {
            GetComponent<UnityEngine.UI.Text>().text += letter;
            // A click plays only when the Music preference is 0 and a clip is assigned.
            if (PlayerPrefs.GetInt("Music") == 0)
                if (sound)
                    GetComponent<AudioSource>().PlayOneShot(sound);

            yield return new WaitForSeconds(letterPause);
        }
    }
}
