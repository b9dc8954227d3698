/*
 * Drives the login screen through Testbed against the in-process portal: registering, logging in,
 * a refused registration, an unreachable portal and a password reset. Each test makes its own
 * login name with NewLogin or NewUser, so the users that earlier tests left on the shared portal
 * never clash with it.
 */
using Xunit;

public class AccountTests
{
    [Fact]
    public void ARegisteredUserLogsInToTheMenu()
    {
        // NewLogin only makes a name and registers nothing, so Start puts the app on the login
        // screen, and Register comes back to it before LogIn.
        string login = Testbed.NewLogin();
        Testbed.Start();

        Assert.StartsWith("== MainActivity", Testbed.Register(login, "geheim", "geheim", login + "@example.org"));
        Assert.StartsWith("== MenuActivity", Testbed.LogIn(login, "geheim"));
    }

    [Fact]
    public void AWrongPasswordKeepsTheLoginScreenWithThePortalsText()
    {
        string login = Testbed.NewUser();
        Testbed.Start();

        string screen = Testbed.LogIn(login, "falsch");

        Assert.StartsWith("== MainActivity", screen);
        Assert.Contains("TextView LoginError \"Anmeldung fehlgeschlagen: Loginname oder Passwort falsch\"", screen);
    }

    [Fact]
    public void ARegistrationThatIsRefusedKeepsTheFormAndSaysWhy()
    {
        string login = Testbed.NewLogin();
        Testbed.Start();

        string screen = Testbed.Register(login, "geheim", "anders", login + "@example.org");
        Assert.StartsWith("== CRUActivity", screen);
        Assert.Contains("toast: Die Passwörter stimmen nicht überein", screen);
        // After going back, both logins fail, which shows that the refused form stored no user
        // under either password.
        Testbed.Do("back");
        Assert.StartsWith("== MainActivity", Testbed.LogIn(login, "geheim"));
        Assert.StartsWith("== MainActivity", Testbed.LogIn(login, "anders"));

        // NewUser leaves the app on the menu, so Start is needed again before the same login is
        // registered a second time; the portal refuses a login it already holds, and its text
        // reaches the toast.
        string taken = Testbed.NewUser();
        Testbed.Start();
        screen = Testbed.Register(taken, "neu", "neu", "neu@example.org");
        Assert.StartsWith("== CRUActivity", screen);
        Assert.Contains("toast: Fehler: Loginname leer oder vergeben", screen);
    }

    [Fact]
    public void LoggingInWithoutThePortalShowsWhyOnTheLoginScreen()
    {
        Testbed.Start();
        // Port 1 on loopback refuses the connection, and finally routes the hosts back to the test
        // portal so that later tests, which run one at a time, still reach it.
        Testbed.Route("127.0.0.1:1");
        string screen;
        try { screen = Testbed.LogIn("eva", "geheim"); }
        finally { Testbed.Route(); }

        Assert.StartsWith("== MainActivity", screen);
        Assert.Contains("TextView LoginError \"Connection refused", screen);
    }

    [Fact]
    public void AResetMailsANewPasswordThatReplacesTheOld()
    {
        string login = Testbed.NewUser();
        Testbed.Start();
        // The stub portal writes the reset mail to Console.Out, so Console.Out is a StringWriter
        // while the reset runs and is restored in finally; the new password is five random bytes
        // as lowercase hex, ten characters that \w+ captures.
        var mail = new StringWriter();
        var console = Console.Out;
        Console.SetOut(mail);
        try { Testbed.Do("click changePW", "type PWFText " + login + "@example.org", "click ButtonPW", "back"); }
        finally { Console.SetOut(console); }

        var sent = System.Text.RegularExpressions.Regex.Match(mail.ToString(), "Mail an " + login + "@example.org: Ihr neues Passwort lautet (\\w+)");
        Assert.True(sent.Success, mail.ToString());
        Assert.StartsWith("== MainActivity", Testbed.LogIn(login, "geheim"));
        Assert.StartsWith("== MenuActivity", Testbed.LogIn(login, sent.Groups[1].Value));
    }

    [Fact]
    public void AResetForAnUnknownAddressChangesNothing()
    {
        string login = Testbed.NewUser();
        Testbed.Start();

        // An unknown address makes the portal answer with an error before it touches any user, so
        // the old password still leads to the menu.
        Testbed.Do("click changePW", "type PWFText niemand@example.org", "click ButtonPW", "back");

        Assert.StartsWith("== MenuActivity", Testbed.LogIn(login, "geheim"));
    }
}
