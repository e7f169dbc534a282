// Does the host's part: dotnet run example.cs -- KEY=VALUE …
#:project src/DrawMethod_PYSyf.csproj
using MainFormWithIterface;
using Mrx.Plugin;

// DrawMethod only returns the key list and a delegate; nothing is drawn until draw is called
// below.
var (keys, draw) = new DrawMethod_PYSyf.DrawMethod_PYSyf().DrawMethod();
var s = new Dictionary<string, string>();
var d = new Dictionary<string, double>();
// Each argument is split at its first '=' only, so H1=0.5 lands in d as 0.5, while name=x, whose
// value does not parse as a number, lands in s.
foreach (var kv in args.Select(a => a.Split('=', 2)))
    if (double.TryParse(kv[1], out var number)) d[kv[0]] = number; else s[kv[0]] = kv[1];
var ids = new List<ulong>();
draw(s, d, ids);
Console.WriteLine($"key: {string.Join(", ", keys)}");
Console.WriteLine($"road building requested: {BuildRoadExtension.Calls.Count > 0}");
foreach (var id in ids)
{
    // Each returned id is a key into the stub's in-memory Plines dictionary.
    var pline = CCreateObject.Plines[id];
    Console.WriteLine($"polyline {id}, closed: {pline.Closed}");
    foreach (var point in pline.Points) Console.WriteLine($"  {point}");
    foreach (var x in pline.XData) Console.WriteLine($"  {x.Key} = {x.Value}");
}
