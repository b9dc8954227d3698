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
        Route();
    }

    /// <summary>Sends the app's servers to address (host:port), or back to the test portal.</summary>
    public static void Route(string address = null)
    {
        foreach (var host in new[] { "equipment.example", "equipment-portal.example" }) Phone.Route(host, address ?? portal.BaseAddress.Authority);
    }

    public static string Start() => Shell.Start();

    /// <summary>A page of the portal, asked as the app asks it.</summary>
    public static string Ask(string page, params (string Name, string Value)[] fields) =>
        portal.PostAsync(page, new FormUrlEncodedContent(fields.Select(f => KeyValuePair.Create(f.Name, f.Value)))).Result.Content.ReadAsStringAsync().Result;

    /// <summary>The logged-in owner's equipment records on the portal.</summary>
    public static string Records() => Ask("REST/GetBM.aspx", ("BM_INHABER_GUID", MIRETEC.WELNODOR_BMM_SESSION.currentMAGUID), ("BM_GUID", ""));

    /// <summary>From the menu: new equipment with that name, inspection date (yyyy-MM-dd) and location, saved.</summary>
    public static string Create(string name, string inspection, string location = "Lager") =>
        Do("click button3", "type Bezeichnung " + name, "click WartungsDatum", "date " + inspection, "click DatLieferung", "date 2026-01-05",
            "type IDEinsatzort " + location, "click button2");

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

    public static string NewLogin() => "u" + Guid.NewGuid().ToString("N")[..8];

    /// <summary>A new user, registered and logged in: the menu. Returns the login name.</summary>
    public static string NewUser()
    {
        string login = NewLogin();
        Start();
        Register(login, "geheim", "geheim", login + "@example.org");
        Assert.StartsWith("== MenuActivity", LogIn(login, "geheim"));
        return login;
    }
}
