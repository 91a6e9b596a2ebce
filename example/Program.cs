// Does the Unity host's part, on the stand-in for the engine in stubs/.
using System;
using UnityEngine;

TypewritterEffectNew window = Scene.Build().typewritterEffect;
ChatController.Instance.ShowContinuesChat(args);
string shown = "";
bool waiting = true;
while (true)
{
    // A hidden window reads as empty, so hiding it prints a bare timestamp.
    string now = window.gameObject.activeSelf ? window.text : "";
    if (now != shown)
    {
        Console.WriteLine($"{Time.time:0.00}s {now}");
        shown = now;
    }
    // Checked after printing, so the text left after the final Advance is still printed.
    if (!waiting)
    {
        break;
    }
    waiting = MonoBehaviour.Advance(0.05f);
}

static class Scene
{
    public static ChatController Build()
    {
        GameObject window = new GameObject();
        // Starting hidden lets a later SetActive(true) send OnEnable and start typing; SetActive
        // ignores a call that changes nothing.
        window.SetActive(false);
        ChatController chat = new GameObject().AddComponent<ChatController>();
        chat.typewritterEffect = window.AddComponent<TypewritterEffectNew>();
        return chat;
    }
}
