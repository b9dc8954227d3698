using AndroidHost;
using DeviceConsole;
using Xunit;

// The device is one: tests take turns on it.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The app on the device console, its servers routed to an in-process portal on a free port.</summary>
static class Testbed
{
    static readonly HttpClient portal = new HttpClient();

    static Testbed()
    {
        var server = Portal.Build(new[] { "--urls", "http://127.0.0.1:0" });
        server.StartAsync().GetAwaiter().GetResult();
        portal.BaseAddress = new Uri(server.Urls.First());
        foreach (var host in new[] { "equipment.example", "equipment-portal.example" }) Phone.Route(host, portal.BaseAddress.Authority);
    }

    public static string Start() => Shell.Start();

    /// <summary>Runs the commands as a user types them; the last screen. The app must not crash.</summary>
    public static string Do(params string[] commands)
    {
        string screen = "";
        foreach (var command in commands)
        {
            screen = Shell.Do(command);
            Assert.True(Phone.Crash == null, screen);
        }
        return screen;
    }

    /// <summary>Registers through the app's form, from the login screen.</summary>
    public static string Register(string login, string password, string repeated, string email) =>
        Do("click redUser", "type DC_bereichEingabe Werkstatt", "type DC_VnameEingabe Eva", "type DC_NameEingabe Muster", "type DC_logineingabe " + login,
            "type DC_passwordEingabe " + password, "type DC_password2Eingabe " + repeated, "type DC_EmailEingabe " + email, "click DC_Hinzufuegen");

    public static string LogIn(string login, string password) =>
        Do("type LoginUser " + login, "type LoginPassword " + password, "click blueUser");

    /// <summary>A new user, registered and logged in: the menu. Returns the login name.</summary>
    public static string NewUser()
    {
        string login = "u" + Guid.NewGuid().ToString("N")[..8];
        Start();
        Register(login, "geheim", "geheim", login + "@example.org");
        Assert.StartsWith("== MenuActivity", LogIn(login, "geheim"));
        return login;
    }
}
