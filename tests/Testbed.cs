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
}
