/*
 * Reveals m_text one more character every m_characterInterval seconds, then sets the full string
 * and raises currentTypeCompleted for its listeners.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class TypewritterEffectNew : Text
{
    public string m_text;
    public float m_characterInterval = 0.05f;
    public UnityEvent currentTypeCompleted = new UnityEvent();

    // Types m_text from its beginning each time the window is shown.
    void OnEnable()
    {
        StartCoroutine(Typing());
    }

    IEnumerator Typing()
    {
        // For "Hello" with the 0.05 s default, this sets H, He, Hel and Hell at 0, 0.05, 0.10 and
        // 0.15 s, and the full text follows at 0.20 s.
        for (int i = 1; i < m_text.Length; i++)
        {
            text = m_text.Substring(0, i);
            yield return new WaitForSeconds(m_characterInterval);
        }
        text = m_text;
        currentTypeCompleted.Invoke();
    }
}
