// Stand-in of the equipment portal (REST/*.aspx and FRONTENT/*.aspx), which cannot be had here: users,
// equipment and pictures in memory. Every page takes a form POST and answers plain text; an error
// reply never contains "OK".
using System.Globalization;
using System.Security.Cryptography;

Portal.Build(args).Run();

public static class Portal
{
    /// <summary>A record's keys in the order GetBM writes them, each with the form field InsertBMApp fills it from.</summary>
    static readonly (string Key, string Field)[] Columns =
    {
        ("BM_NAME", "BM_NAME"), ("BM_INHABER_GUID", "BM_INHABER_GUID"), ("BM_GUID", "BM_GUID"), ("BM_NR", "BM_NR"),
        ("BM_SERIENNUMMER", "BM_SERIENNUMMER"), ("BM_HER_BEZ", "BM_IDHERSTELLER"), ("BM_DAT_NAECHSTE_PRF", "BM_DAT_NAECHSTE_PRF"),
        ("BM_PRF_INTERVALL", "BM_PRF_INTERVALL"), ("LF_NAME", "BM_IDLIEFERANT"), ("BM_DAT_LIEFERUNG", "BM_DAT_LIEFERUNG"),
        ("BM_ORT_BEZ", "BM_IDEINSATZORT"), ("BM_FREIGABE_KZ", "BM_FREIGABE_KZ"), ("BM_VERFUEGBAR_KZ", "BM_VERFUEGBAR_KZ"),
        ("BM_NOTIZ", "BM_TXT"),
    };

    public static WebApplication Build(string[] args)
    {
        var builder = WebApplication.CreateBuilder(args);
        builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);
        var app = builder.Build();
        var users = new List<Dictionary<string, string>>();
        var equipment = new List<Dictionary<string, string>>();
        var pictures = new Dictionary<string, byte[]>();
        // One lock, on pictures, guards users, equipment and pictures.

        void Page(string path, Func<IFormCollection, string> reply) =>
            app.MapPost(path, async (HttpRequest request) =>
            {
                var form = await request.ReadFormAsync();
                lock (pictures) return reply(form);
            });

        Page("/REST/InsertUserApp.aspx", form =>
        {
            string login = form["MA_LOGINNAME"];
            if (form["Modus"] != "NewMA") return "Fehler: unbekannter Modus";
            if (string.IsNullOrEmpty(login) || users.Any(u => u["MA_LOGINNAME"] == login)) return "Fehler: Loginname leer oder vergeben";
            users.Add(form.ToDictionary(f => f.Key, f => f.Value.ToString()));
            return "OK";
        });

        Page("/FRONTENT/PasswordCheck.aspx", form =>
        {
            string login = form["MA_LOGINNAME"], password = form["MA_PASS"];
            var user = users.FirstOrDefault(u => u["MA_LOGINNAME"] == login && u["MA_PASSWORT"] == password);
            return user == null ? "Anmeldung fehlgeschlagen: Loginname oder Passwort falsch" : user["MA_GUID"] + ":" + user["INHABER_GUID"] + ":OK";
        });

        Page("/FRONTENT/PasswordReset.aspx", form =>
        {
            string email = form["EMAIL"];
            var user = users.FirstOrDefault(u => !string.IsNullOrEmpty(email) && u["MA_EMAIL"] == email);
            if (user == null) return "Fehler: E-Mail-Adresse unbekannt";
            user["MA_PASSWORT"] = Convert.ToHexString(RandomNumberGenerator.GetBytes(5)).ToLowerInvariant();
            Console.WriteLine("Mail an " + email + ": Ihr neues Passwort lautet " + user["MA_PASSWORT"]);
            return "Neues Passwort gesendet";
        });

        Page("/REST/GetBM.aspx", form =>
        {
            string owner = form["BM_INHABER_GUID"], guid = form["BM_GUID"];
            var found = equipment.Where(e => e["BM_INHABER_GUID"] == owner && (string.IsNullOrEmpty(guid) || e["BM_GUID"] == guid)).ToList();
            var records = found.Select(e => string.Join(";", Columns.Select(c => c.Key + ":" + e[c.Key])));
            return string.Join("!", records.Prepend(found.Count.ToString()));
        });

        Page("/REST/InsertBMApp.aspx", form =>
        {
            string guid = form["BM_GUID"];
            var stored = equipment.FirstOrDefault(e => e["BM_GUID"] == guid);
            if (form["Modus"] == "AppBM")
            {
                var record = Columns.ToDictionary(c => c.Key, c => form[c.Field].ToString());
                foreach (var key in new[] { "BM_DAT_NAECHSTE_PRF", "BM_DAT_LIEFERUNG" })
                {
                    if (!DateTime.TryParseExact(record[key], "yyyy-M-d", CultureInfo.InvariantCulture, DateTimeStyles.None, out var date))
                        return "Fehler: " + key + " ist kein Datum yyyy-M-d";
                    record[key] = date.ToString("M/d/yyyy hh:mm:ss tt", CultureInfo.InvariantCulture);
                }
                record["BM_NOTIZ"] = stored?["BM_NOTIZ"] ?? "";
                if (stored != null) equipment.Remove(stored);
                equipment.Add(record);
                return "OK";
            }
            if (stored == null || stored["BM_INHABER_GUID"] != form["BM_INHABER_GUID"]) return "Fehler: Betriebsmittel nicht gefunden";
            if (form["Modus"] == "Buchen") stored["BM_ORT_BEZ"] = form["BM_IDEINSATZORT"];
            else if (form["Modus"] == "Kommentar") stored["BM_NOTIZ"] = form["BM_TXT"];
            else return "Fehler: unbekannter Modus";
            return "OK";
        });

        app.MapPost("/FRONTENT/WebFileManagement.aspx", async (HttpRequest request) =>
        {
            var form = await request.ReadFormAsync();
            foreach (var file in form.Files)
            {
                using var content = new MemoryStream();
                await file.CopyToAsync(content);
                lock (pictures) pictures[Path.GetFileName(file.FileName)] = content.ToArray();
            }
            return form.Files.Count > 0 ? "OK" : "Fehler: keine Datei";
        });

        app.MapGet("/pics/{name}", (string name) =>
        {
            lock (pictures) return pictures.TryGetValue(name, out var picture) ? Results.File(picture, "image/jpeg") : Results.NotFound();
        });
        return app;
    }
}
