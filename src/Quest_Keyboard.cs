/*
 * Checks typed text against a list of accepted answers and fires the clear event on a match or the
 * ng event otherwise.
 */
using UnityEngine;
using UnityEngine.Events;

public class Quest_Keyboard : MonoBehaviour
{
    string input_text;
    public string[] answer_text;

    [SerializeField]
    protected UnityEvent clear;
    [SerializeField]
    protected UnityEvent ng;

    public void TextInput(string text)
    {
        if (text == null)
            return;

        // Trailing newlines, ASCII spaces and full-width spaces are stripped, so abc followed by a
        // space and a newline compares as abc.
        input_text = text.TrimEnd('\n', ' ', '　'); 
    }

    public void TextCheck()
    {
        // Nothing fires until TextInput has received a non-null string.
        if (input_text == null)
            return;

        input_text = input_text.TrimEnd('\n', ' ', '　');

        for (int i = 0; i < answer_text.Length; i++)
        {
            if (input_text == answer_text[i])
            {
                if (clear != null)
                {
                    clear.Invoke();
                    return;
                }
            }
        }

        if (ng != null)
        {
            ng.Invoke();
        }
    }
}
