using Xunit;

public class AccountTests
{
    [Fact]
    public void ARegisteredUserLogsInToTheMenu()
    {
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
    public void DifferingPasswordsRegisterNobodyAndGoBackToLogin()
    {
        string login = Testbed.NewLogin();
        Testbed.Start();

        Assert.StartsWith("== MainActivity", Testbed.Register(login, "geheim", "anders", login + "@example.org"));
        Assert.StartsWith("== MainActivity", Testbed.LogIn(login, "geheim"));
        Assert.StartsWith("== MainActivity", Testbed.LogIn(login, "anders"));
    }

    [Fact]
    public void AResetMailsANewPasswordThatReplacesTheOld()
    {
        string login = Testbed.NewUser();
        Testbed.Start();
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

        Testbed.Do("click changePW", "type PWFText niemand@example.org", "click ButtonPW", "back");

        Assert.StartsWith("== MenuActivity", Testbed.LogIn(login, "geheim"));
    }
}
