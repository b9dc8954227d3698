// The device console's commands and screen, over the Android stand-in (AndroidHost.Phone). After each
// command it waits until the app is idle and prints the screen: the activity, its title, each view
// (kind, id name if any, text and state), an open dialog, a toast, a crash.
using System.Globalization;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Android.App;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using AndroidHost;

namespace DeviceConsole
{
    public static class Shell
    {
        public const string Help = "commands: type ID TEXT | click ID-or-shown-text | check ID | date YYYY-MM-DD | lens [FILE] | up | back | quit";

        /// <summary>Launches the app's MainLauncher activity; the first screen.</summary>
        public static string Start()
        {
            Phone.Launch(typeof(MIRETEC.MainActivity).Assembly);
            return Screen();
        }

        public static string Do(string line)
        {
            var words = line.Trim().Split(' ', 2);
            string arg = words.Length > 1 ? words[1].Trim() : "";
            switch (words[0])
            {
                case "type":
                    var parts = arg.Split(' ', 2);
                    if (Find(parts[0]) is not EditText edit) return "no field " + parts[0] + "\n" + Screen();
                    Phone.Run(() => edit.Text = parts.Length > 1 ? parts[1] : "");
                    break;
                case "click":
                    var view = Find(arg);
                    if (view == null || !view.Enabled) return "nothing to click: " + arg + "\n" + Screen();
                    Phone.Run(() => view.PerformClick());
                    break;
                case "check":
                    if (Find(arg) is not CheckBox box) return "no check box " + arg + "\n" + Screen();
                    Phone.Run(() => box.Checked = !box.Checked);
                    break;
                case "date":
                    if (Phone.Dialog is not DatePickerDialog picker) return "no date picker open\n" + Screen();
                    var date = DateTime.ParseExact(arg, "yyyy-MM-dd", CultureInfo.InvariantCulture);
                    Phone.Run(() => picker.Pick(date.Year, date.Month - 1, date.Day));
                    break;
                case "lens":
                    Phone.Lens = arg == "" ? null : Path.GetFullPath(arg);
                    break;
                case "up":
                    Phone.Run(Phone.Up);
                    break;
                case "back":
                    Phone.Run(Phone.Back);
                    break;
                default:
                    return Help;
            }
            return Screen();
        }

        /// <summary>Waits until the app is idle, then shows what a user sees.</summary>
        public static string Screen()
        {
            var screen = new StringBuilder();
            if (!Phone.WaitIdle(TimeSpan.FromSeconds(60))) screen.AppendLine("(the app is still busy)");
            if (Phone.Crash != null) screen.AppendLine("*** WELNODOR_BMM has stopped: " + Phone.Crash);
            var top = Phone.Top;
            if (top == null) return screen.Append("(no app running)").ToString();
            screen.AppendLine("== " + top.GetType().Name + ": " + top.Title + (top.ActionBar.DisplayHomeAsUp ? "  [up]" : ""));
            if (top.ContentView != null) Print(top.ContentView, "  ", screen);
            if (Phone.Dialog is DatePickerDialog picker) screen.AppendLine("dialog: date picker " + picker.Date.ToString("yyyy-MM-dd"));
            if (Phone.Toast != null) screen.AppendLine("toast: " + Phone.Toast);
            Phone.Toast = null;
            return screen.ToString().TrimEnd();
        }

        static void Print(View view, string indent, StringBuilder screen)
        {
            screen.Append(indent + view.GetType().Name);
            string id = Phone.ResourceName("Id", view.Id);
            if (id != null) screen.Append(" " + id);
            if (view is TextView text)
                screen.Append(" \"" + text.Text + "\"" + (text.TextColor == null ? "" : " color=" + text.TextColor)
                    + (text.Typeface == null ? "" : " font=" + text.Typeface.FamilyName));
            if (view is CheckBox box) screen.Append(box.Checked ? " [x]" : " [ ]");
            if (!view.Enabled) screen.Append(" disabled");
            if (view.BackgroundColor != null) screen.Append(" bg=" + view.BackgroundColor);
            if (view.BackgroundResource != null) screen.Append(" bg=@drawable/" + view.BackgroundResource);
            if (view is ImageView image) screen.Append(image.Image == null ? " (no image)" : $" image {image.Image.Width}x{image.Image.Height}");
            if (view is WebView web && web.Data != null) screen.Append(" page: " + PageText(web.Data));
            screen.AppendLine();
            if (view is ViewGroup group)
                foreach (var child in group.Children) Print(child, indent + "  ", screen);
        }

        /// <summary>A page's text, each list item after a "|", a coloured one with its colour.</summary>
        static string PageText(string html)
        {
            string text = Regex.Replace(html, "<li style=\"color:(#\\w+)\"\\s*>", "| ($1) ");
            text = Regex.Replace(text.Replace("<li>", "| "), "<[^>]*>", " ");
            return WebUtility.HtmlDecode(Regex.Replace(text, "\\s+", " ").Trim());
        }

        public static View Find(string idOrText) =>
            All(Phone.Top?.ContentView).FirstOrDefault(v => Phone.ResourceName("Id", v.Id) == idOrText)
            ?? All(Phone.Top?.ContentView).FirstOrDefault(v => (v as TextView)?.Text == idOrText);

        static IEnumerable<View> All(View view) =>
            view == null ? Enumerable.Empty<View>() : new[] { view }.Concat((view as ViewGroup)?.Children.SelectMany(All) ?? Enumerable.Empty<View>());
    }
}
