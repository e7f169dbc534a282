// Stand-in for the CAD system's plug-in API (Mrx.Plugin): a drawing kept in memory.
using System.Runtime.InteropServices;

namespace Mrx.Plugin
{
    public record struct Point(double X, double Y, double Z);

    public record Pline(Point[] Points, bool Closed)
    {
        public Dictionary<string, string> XData = new();
    }

    public static class CCreateObject
    {
        public static Dictionary<ulong, Pline> Plines = new();

        public static ulong CreatePline(ref Point first, int count, bool closed)
        {
            var id = (ulong)Plines.Count + 1;
            Plines[id] = new Pline(MemoryMarshal.CreateSpan(ref first, count).ToArray(), closed);
            return id;
        }

        public static void ObjectTransform_Z(ulong id, double angle)
        {
            double cos = Math.Cos(angle), sin = Math.Sin(angle);
            foreach (ref var p in Plines[id].Points.AsSpan())
                (p.X, p.Y) = (p.X * cos - p.Y * sin, p.X * sin + p.Y * cos);
        }

        public static void ObjectMove(ulong id, Point from, Point to)
        {
            foreach (ref var p in Plines[id].Points.AsSpan())
                p = new Point(p.X + to.X - from.X, p.Y + to.Y - from.Y, p.Z + to.Z - from.Z);
        }
    }

    public static class Tools
    {
        public static void AddXData(ulong id, string key, string value) => CCreateObject.Plines[id].XData[key] = value;
    }
}
