// Stand-in for the phone, not part of the app: it launches the app's MainLauncher activity (or the [Activity] class named
// as the argument) on the Android stand-in, reads commands from standard input, one a line, until `quit` or the end of
// input, and after each waits until the app is idle and prints the screen. A crash ends the run with exit code 1.
// Commands: type <view> <text>, tap <view>, select <view> <item>, menu <title>, pick <file>, marker <title>, back,
// start <Activity>, wait <seconds>, show, quit. A <view> is its id name, its #number on the screen, or its text.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using Android.App;
using Android.Gms.Maps;
using Android.Views;
using Android.Widget;

namespace Device
{
    static class Program
    {
        const int IdleBound = 30;

        static readonly Type[] Activities = typeof(Airsoftandroidappv2.Resource).Assembly.GetTypes()
            .Where(t => t.GetCustomAttribute<ActivityAttribute>() != null).ToArray();

        static readonly List<View> Shown = new List<View>();

        static int Main(string[] args)
        {
            Type first = args.Length > 0 ? Find(args[0]) : Activities.FirstOrDefault(t => t.GetCustomAttribute<ActivityAttribute>().MainLauncher);
            if (first == null)
            {
                Console.WriteLine("no [Activity] class " + args[0]);
                return 2;
            }
            Instrumentation.Start(first);
            Show();
            string line;
            while (Instrumentation.Crash == null && (line = Console.ReadLine()) != null && line.Trim() != "quit")
            {
                if (line.Trim().Length == 0)
                {
                    continue;
                }
                Console.WriteLine("> " + line.Trim());
                string problem = Run(line.Trim());
                if (problem != null)
                {
                    Console.WriteLine("! " + problem);
                }
                Show();
            }
            return Instrumentation.Crash == null ? 0 : 1;
        }

        /// <summary>Carries out one command; the text of what stopped it, or null.</summary>
        static string Run(string line)
        {
            string[] words = line.Split(' ', 2);
            string rest = words.Length > 1 ? words[1].Trim() : "";
            string[] parts = rest.Split(' ', 2);
            View view = FindView(parts[0]);
            string value = parts.Length > 1 ? parts[1] : "";
            switch (words[0])
            {
                case "tap":
                    view = FindView(rest) ?? view;
                    return view == null ? "no view " + rest : Instrumentation.Tap(view) ? null : rest + " is not shown";
                case "type":
                    if (!(view is EditText field))
                    {
                        return "no field " + parts[0];
                    }
                    // Sets the field's whole text in one step rather than typing it key by key as
                    // a phone's keyboard would.
                    Instrumentation.RunOnMainSync(() => field.Text = value);
                    return null;
                case "select":
                    if (!(view is Spinner spinner) || spinner.Adapter == null)
                    {
                        return "no spinner " + parts[0];
                    }
                    int position = Enumerable.Range(0, spinner.Adapter.Count).FirstOrDefault(i => spinner.Adapter.GetItem(i).ToString() == value, -1);
                    if (position < 0)
                    {
                        return "no item " + value;
                    }
                    Instrumentation.RunOnMainSync(() => spinner.SetSelection(position));
                    return null;
                case "menu":
                    return Instrumentation.Menu(rest) ? null : "no menu item " + rest;
                case "pick":
                    return !File.Exists(rest) ? "no file " + rest : Instrumentation.Pick(rest) ? null : "nothing waits for a picture";
                case "marker":
                    MapFragment map = Shown.OfType<MapFragment>().FirstOrDefault();
                    return map != null && Instrumentation.InfoWindow(map.Map, rest) ? null : "no marker " + rest;
                case "back":
                    Instrumentation.Back();
                    return null;
                case "start":
                    Type activity = Find(rest);
                    if (activity == null)
                    {
                        return "no [Activity] class " + rest;
                    }
                    Instrumentation.Start(activity);
                    return null;
                case "wait":
                    Thread.Sleep(TimeSpan.FromSeconds(double.Parse(rest, CultureInfo.InvariantCulture)));
                    return null;
                case "show":
                    return null;
                default:
                    return "unknown command " + words[0];
            }
        }

        static Type Find(string name) => Activities.FirstOrDefault(t => t.Name == name || t.FullName == name);

        /// <summary>A view of the last screen by #number, id name or text.</summary>
        static View FindView(string reference)
        {
            if (reference.StartsWith("#") && int.TryParse(reference.Substring(1), out int number))
            {
                return number >= 1 && number <= Shown.Count ? Shown[number - 1] : null;
            }
            return Shown.FirstOrDefault(v => IdName(v.Id) == reference) ?? Shown.FirstOrDefault(v => v is TextView text && text.Text == reference);
        }

        static string IdName(int id) =>
            typeof(Airsoftandroidappv2.Resource.Id).GetFields().FirstOrDefault(f => f.IsLiteral && (int)f.GetValue(null) == id)?.Name;

        static void Show()
        {
            if (!Instrumentation.WaitForIdle(IdleBound))
            {
                Console.WriteLine($"! still busy after {IdleBound} s");
            }
            if (Instrumentation.Crash != null)
            {
                Console.WriteLine("!! the app crashed: " + Instrumentation.Crash);
                return;
            }
            var screen = new StringBuilder();
            Instrumentation.RunOnMainSync(() => Describe(screen));
            Console.Write(screen);
        }

        static void Describe(StringBuilder screen)
        {
            Shown.Clear();
            Activity top = Instrumentation.Top;
            if (top == null)
            {
                screen.AppendLine("== no activity: the app is closed");
            }
            else
            {
                screen.AppendLine($"== {top.GetType().Name}" + (top.ActionBar.IsShowing ? $" \"{top.ActionBar.Title}\"" : " (action bar hidden)"));
                Tree(screen, top.Window.DecorView, 1);
            }
            foreach (Dialog dialog in Instrumentation.Dialogs)
            {
                screen.AppendLine("-- dialog");
                Tree(screen, dialog.Window.DecorView, 1);
            }
            foreach (string toast in Instrumentation.TakeToasts())
            {
                screen.AppendLine("toast: " + toast);
            }
        }

        static void Tree(StringBuilder screen, View view, int depth)
        {
            if (view == null)
            {
                return;
            }
            Shown.Add(view);
            var line = new StringBuilder($"#{Shown.Count,-3}{new string(' ', depth * 2)}{view.GetType().Name}");
            string id = IdName(view.Id);
            if (id != null)
            {
                line.Append(' ').Append(id);
            }
            if (view is TextView text)
            {
                line.Append($" \"{text.Text.Replace("\n", "\\n")}\"");
                line.Append(text.Error != null ? " error: " + text.Error : "");
            }
            if (view is ToggleButton toggle)
            {
                line.Append(toggle.Checked ? " [on]" : " [off]");
            }
            if (view is ImageView image)
            {
                line.Append(" shows " + ((image.Drawable ?? image.Background)?.ToString() ?? "nothing"));
            }
            if (view is Spinner choice)
            {
                line.Append($" \"{choice.SelectedItem}\"");
            }
            if (view.LayoutParameters is GridLayout.LayoutParams cell)
            {
                line.Append($" row {cell.RowSpec.Start} column {cell.ColumnSpec.Start}");
            }
            if (view.Visibility != ViewStates.Visible)
            {
                line.Append($" ({view.Visibility.ToString().ToLowerInvariant()})");
            }
            screen.AppendLine(line.ToString());
            if (view is MapFragment fragment)
            {
                GoogleMap map = fragment.Map;
                string camera = map.CameraPosition == null ? "not moved" : $"{map.CameraPosition.Target} zoom {map.CameraPosition.Zoom}";
                screen.AppendLine($"{"",4}{new string(' ', depth * 2)}  map type {map.MapType}, {(map.Style == null ? "default style" : "styled")}, camera {camera}");
                foreach (var marker in map.Markers)
                {
                    screen.AppendLine($"{"",4}{new string(' ', depth * 2)}  marker \"{marker.Title}\" ({marker.Snippet}) at {marker.Position}, icon {marker.Icon}");
                }
            }
            if (view is ViewGroup group)
            {
                for (int i = 0; i < group.ChildCount; i++)
                {
                    Tree(screen, group.GetChildAt(i), depth + 1);
                }
            }
        }
    }
}
