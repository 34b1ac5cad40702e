// Stand-in for the Android host's part: starts an app's launcher activity on the stand-in device
// (StandIn.Device) and reads a user's commands from the console, a file or a pipe, printing the
// screen after each one once the device is idle.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using StandIn;

static class Shell
{
    static readonly Dictionary<string, string> apps = new Dictionary<string, string>
    {
        { "maniecheck", "ManieCheck" },
        { "dorrerel", "ptdorrerelmobile" },
    };

    const string Help = @"commands:
  screen              show the screen
  tap ID | tap ""text"" tap a view by its id or its text; ID[N]: view N (from 0) of those with the id
  dialog BUTTON-TEXT  press a button of the open dialog
  back                the back key
  tab N               show tab N (from 0)
  item ID N           tap row N of a list (or show page N of a pager)
  scroll ID           scroll a list down by a screen
  type ID text        type the text into a text field
  done ID             the keyboard's action key on a text field
  check ID            tap a check box or radio button
  network on|off      turn the device's network on or off
  location LAT LON    set where the device is
  scan CODE           the barcode the camera sees at the next scan
  web ID text         fill a field of the web page on screen
  webtap ID           press a field of the web page on screen
  quit";

    static int Main(string[] args)
    {
        string name = args.Length > 0 ? args[0].ToLowerInvariant() : "";
        if (!apps.ContainsKey(name))
        {
            Console.Error.WriteLine("usage: Device APP [COMMAND-FILE]   (APP: " + string.Join(", ", apps.Keys) + ")");
            return 2;
        }
        var output = Console.Out;
        // The app's own console lines go to the device's logcat, not to the screen.
        Console.SetOut(TextWriter.Null);
        TextReader input = args.Length > 1 ? File.OpenText(args[1]) : Console.In;

        // STANDIN_NETWORK=off starts the device with its network off.
        var device = Device.Start(Assembly.Load(apps[name]), networkOn: Environment.GetEnvironmentVariable("STANDIN_NETWORK") != "off");
        try
        {
            PrintScreen(device, output);
            string line;
            while ((line = input.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0)
                    continue;
                if (line == "quit")
                    break;
                output.WriteLine("> " + line);
                try
                {
                    if (!Execute(device, line))
                        output.WriteLine(Help);
                }
                catch (Exception e) when (e is ArgumentException || e is InvalidOperationException || e is TimeoutException)
                {
                    output.WriteLine("! " + e.Message);
                }
                PrintScreen(device, output);
            }
        }
        finally
        {
            device.Stop();
        }
        return 0;
    }

    static void PrintScreen(Device device, TextWriter output)
    {
        try
        {
            output.WriteLine(device.Screen());
        }
        catch (TimeoutException e)
        {
            output.WriteLine("! " + e.Message);
        }
    }

    static bool Execute(Device device, string line)
    {
        var m = Regex.Match(line, "^(\\w+)\\s*(.*)$");
        string command = m.Groups[1].Value, rest = m.Groups[2].Value.Trim();
        switch (command)
        {
            case "screen": device.WaitIdle(); return true;
            case "tap": device.Tap(rest); return true;
            case "dialog": device.Dialog(rest.Trim('"')); return true;
            case "back": device.Back(); return true;
            case "tab": device.Tab(int.Parse(rest)); return true;
            case "item":
                var item = Regex.Match(rest, "^(\\S+)\\s+(\\d+)$");
                device.Item(item.Groups[1].Value, int.Parse(item.Groups[2].Value));
                return true;
            case "scroll": device.Scroll(rest); return true;
            case "type":
                var typed = Regex.Match(rest, "^(\\S+)\\s*(.*)$");
                device.Type(typed.Groups[1].Value, typed.Groups[2].Value.Trim('"'));
                return true;
            case "done": device.Done(rest); return true;
            case "check": device.Check(rest); return true;
            case "network": device.SetNetwork(rest == "on"); return true;
            case "location":
                var at = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                device.SetLocation(double.Parse(at[0], CultureInfo.InvariantCulture), double.Parse(at[1], CultureInfo.InvariantCulture));
                return true;
            case "scan": device.NextScan = rest; return true;
            case "web":
                var field = Regex.Match(rest, "^(\\S+)\\s*(.*)$");
                device.Web(field.Groups[1].Value, field.Groups[2].Value.Trim('"'));
                return true;
            case "webtap": device.Web(rest, null); return true;
        }
        return false;
    }
}
