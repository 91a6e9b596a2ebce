using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ChatController : MonoBehaviour
{
    private static ChatController _instance;

    public TypewritterEffectNew typewritterEffect;
    private bool skipAllChatFlag;

    private float timeToStayOnChatWindow = 1f;

    public static ChatController Instance
    {
        get
        {
            // Looked up in the scene only until Start assigns this instance.
            if (_instance == null)
            {
                _instance = FindObjectOfType<ChatController>();
            }
            return _instance;
        }
    }

    public float TimeToStayOnChatWindow
    {
        get
        {
            return timeToStayOnChatWindow;
        }

        set
        {
            timeToStayOnChatWindow = value;
        }
    }

    // Start is called before the first frame update
    void Start()
    {
        _instance = this;
    }
    
    public void ShowOneTimeChat(string value)
    {
        // Each call adds a listener; it is removed once typing completes.
        typewritterEffect.currentTypeCompleted.AddListener(OnOneTimeChatCompleted);
        typewritterEffect.m_text = value;
        typewritterEffect.gameObject.SetActive(true);

    }

    void OnOneTimeChatCompleted()
    {
        typewritterEffect.currentTypeCompleted.RemoveAllListeners();
        // Hides the window only after the stay time has passed.
        StartCoroutine(DisableObject(typewritterEffect.gameObject, TimeToStayOnChatWindow));
    }
    public void ShowContinuesChat(string[] value)
    {
        skipAllChatFlag = false;
        StartCoroutine(ShowingContinuesChat(value));
    }
    IEnumerator ShowingContinuesChat(string[] value)
    {
        for(int i =0; i < value.Length; i++)
        {
            if(skipAllChatFlag)
            {
                break;
            }
            ShowOneTimeChat(value[i]);

            // Wait time is the typing time plus the stay time; 20 characters at an interval of
            // 0.05 give 1 second of typing, then 1 more second of display, so 2 seconds.
            float waitTime = value[i].Length;
            waitTime *= typewritterEffect.m_characterInterval;
            waitTime += TimeToStayOnChatWindow;
            yield return new WaitForSeconds(waitTime);
            // Waits while the window still shows, so that a late hide cannot fall on the next message.
            while (typewritterEffect.gameObject.activeSelf)
            {
                yield return new WaitForSeconds(typewritterEffect.m_characterInterval);
            }
        }
        // Cleared after the loop ends so the next sequence does not start already skipped.
        skipAllChatFlag = false;
    }


    IEnumerator DisableObject(GameObject gameObject,float timeToDisable = 1f)
    {
        yield return new WaitForSeconds(timeToDisable);
        gameObject.SetActive(false);
    }

    // this function can be called form a button to skip a one time message.
    //also stop the continius chat. 
    public void SkipCurrentChat()
    {
        typewritterEffect.currentTypeCompleted.RemoveAllListeners();
        StopAllCoroutines();
        typewritterEffect.gameObject.SetActive(false);
    }

    // this function can be called form a button to skip a continues chat.
    public void SkipContinuesChat()
    {
        typewritterEffect.currentTypeCompleted.RemoveAllListeners();
        StopAllCoroutines();
        typewritterEffect.gameObject.SetActive(false);
        skipAllChatFlag = true;
    }

}
