/*
 * Starts the app and checks the login screen's title and views by id, and that text typed into
 * LoginUser shows in it.
 */
using Xunit;

public class StartTests
{
    [Fact]
    public void TheAppStartsOnTheLoginScreenAndTakesTyping()
    {
        string screen = Testbed.Start();

        Assert.StartsWith("== MainActivity: WELNODOR_BMM", screen);
        foreach (var view in new[] { "EditText LoginUser", "EditText LoginPassword", "Button blueUser \"Anmelden\"", "Button redUser", "Button changePW", "TextView LoginError" })
            Assert.Contains(view, screen);
        Assert.Contains("EditText LoginUser \"x\"", Testbed.Do("type LoginUser x"));
    }
}
