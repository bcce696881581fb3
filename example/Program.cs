// Does the engine's part: one scene, driven by lines of "<frames> [KeyCode ...]" on standard input.
using System;
using System.Linq;
using UnityEngine;

var vehicle = new GameObject();
vehicle.AddComponent<Rigidbody>();
// No argument gives null, which falls to the default arm like an unknown name, so both print the
// usage and exit with 2.
Component script = args.FirstOrDefault() switch
{
    "Run" => vehicle.AddComponent<Run>(),
    "Turn" => vehicle.AddComponent<Turn>(),
    "Tilt" => vehicle.AddComponent<Tilt>(),
    "TurnTilt" => vehicle.AddComponent<TurnTilt>(),
    "PushPlayer" => vehicle.AddComponent<PushPlayer>(),
    _ => null,
};
if (script == null)
{
    Console.WriteLine("usage: Example Run|Turn|Tilt|TurnTilt|PushPlayer, with lines of '<frames> [KeyCode ...]' on standard input");
    return 2;
}

var camera = new GameObject();
// Follow's fields are set before the first Engine.Step, so they are in place before any of its
// Start or Update runs.
var follow = camera.AddComponent<Follow>();
follow.objTarget = vehicle;
follow.v3Pos = new Vector3(0, 2, -5);

int frames = 0;
string line;
while ((line = Console.ReadLine()) != null)
{
    // The first word is the frame count and the rest are the keys held on every one of those
    // frames; extra spaces are dropped.
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    var keys = new KeyCode[words.Length - 1];
    for (int i = 1; i < words.Length; i++)
    {
        // TryParse also accepts numbers, so IsDefined is needed: "1" passes as LeftArrow, while
        // "9" parses but is rejected.
        if (!Enum.TryParse(words[i], out keys[i - 1]) || !Enum.IsDefined(keys[i - 1]))
        {
            Console.WriteLine($"unknown key: {words[i]}");
            return 2;
        }
    }
    // frames keeps counting across all lines, so t is the total time: lines "50" then "25" print t
    // 1.00 and then t 1.50.
    for (int count = int.Parse(words[0]); count > 0; count--, frames++)
        Engine.Step(0.02f, keys);
    Console.WriteLine($"t {frames * 0.02:F2} vehicle {Format(vehicle.transform.position)} {Format(vehicle.transform.eulerAngles)} camera {Format(camera.transform.position)} {Format(camera.transform.eulerAngles)}");
}
return 0;

// Invariant keeps the decimal point a dot in any locale.
static string Format(Vector3 v) => FormattableString.Invariant($"({v.x:F2}, {v.y:F2}, {v.z:F2})");
