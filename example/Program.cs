using System;
using System.Globalization;

// The start: builds the scene named on the command line, then reads taps and waits from standard
// input, a line each: a tag taps the live object with that tag, "wait S" runs S seconds of frames.
Scenes.Load(args.Length > 0 ? args[0] : "shapes");
Console.WriteLine(Scenes.Show());
string line;
while ((line = Console.ReadLine()) != null)
{
    line = line.Trim();
    if (line.StartsWith("wait "))
        Scenes.Wait(double.Parse(line.Substring(5), CultureInfo.InvariantCulture));
    else if (!Scenes.Tap(line))
        Console.WriteLine("nothing tagged " + line);
    Console.WriteLine(Scenes.Show());
}
