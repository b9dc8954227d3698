// The start: a console "phone" (a stand-in, as no Android device can be had here). It reads the hosts
// setting, launches the app's MainLauncher activity on the Android stand-in, then takes a user's
// commands line by line and prints the screen after each (see Shell).
using AndroidHost;
using DeviceConsole;

foreach (var entry in File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "hosts")))
{
    var words = entry.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0 || words[0].StartsWith('#')) continue;
    foreach (var host in words.Skip(1)) Phone.Route(host, words[0]);
}
Console.WriteLine(Shell.Start());
for (string line; (line = Console.ReadLine()) != null && line.Trim() != "quit";)
    Console.WriteLine(Shell.Do(line));
