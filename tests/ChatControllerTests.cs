/*
 * Drives ChatController through the stub clock and checks what the typewriter window shows at set
 * times, with null meaning hidden. The clock and the lists of components and coroutines are
 * static, so they carry over from one test and one Build to the next.
 */
using UnityEngine;
using Xunit;

public class ChatControllerTests
{
    ChatController chat = Scene.Build();

    // Advances the clock; the window's text, or null while hidden.
    string After(float seconds)
    {
        MonoBehaviour.Advance(seconds);
        return chat.typewritterEffect.gameObject.activeSelf ? chat.typewritterEffect.text : null;
    }

    [Fact]
    public void OneTimeChatIsTypedThenHidden()
    {
        ChatController.Instance.TimeToStayOnChatWindow = 0.5f;
        ChatController.Instance.ShowOneTimeChat("Hello");
        Assert.Equal("Hel", After(0.12f));
        Assert.Equal("Hello", After(0.48f));
        Assert.Null(After(0.2f));
    }

    [Fact]
    public void ContinuousChatShowsEachMessageInTurn()
    {
        chat.ShowContinuesChat(new[] { "Hi", "Yo", "Ok" });
        Assert.Null(After(1.08f));
        Assert.Equal("Y", After(0.04f));
        chat.SkipCurrentChat();
        // Advance(0) runs only routines already due, so this reads the state right after the skip
        // with no time passing.
        Assert.Null(After(0));
        Assert.Null(After(1.1f));
    }

    [Fact]
    public void SkipContinuesChatEndsTheChat()
    {
        chat.ShowContinuesChat(new[] { "Hi", "Yo" });
        Assert.Equal("Hi", After(0.1f));
        chat.SkipContinuesChat();
        Assert.Null(After(0));
        chat.ShowContinuesChat(new[] { "Ok" });
        Assert.Equal("Ok", After(1.02f));
    }
}
