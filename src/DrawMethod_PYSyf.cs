/*
 * Exposes one named draw routine that either builds a closed rectangular outline from numeric
 * parameters or, when given no numbers, hands the collected ids to BuildRoad. The outline is
 * rotated about Z, moved to a base point, tagged with every input value and its id appended to
 * tempIds.
 */
namespace DrawMethod_PYSyf
{
    public class DrawMethod_PYSyf : MainFormWithIterface.IDrawMethod
    {
        public (string[], System.Action<System.Collections.Generic.Dictionary<string, string>, System.Collections.Generic.Dictionary<string, double>, System.Collections.Generic.List<ulong>>) DrawMethod()
        {
            return (new string[] { "PYSyf" }, Draw);
        }

        private void Draw(System.Collections.Generic.Dictionary<string, string> s, System.Collections.Generic.Dictionary<string, double> d, System.Collections.Generic.List<ulong> tempIds)
            {
                // With no numeric parameters nothing is drawn; the ids gathered by earlier calls
                // go to BuildRoad.
                if (d.Count == 0)
                {
                    MainFormWithIterface.BuildRoadExtension.BuildRoad(this, tempIds);
                    return;
                }

                var H1 = d["H1"];
                var PYSW = d["PYSW"];
                var PYH = d["PYH"];
                var W1 = d["W1"];

                var x = d["x"];
                var y = d["y"];
                var z = d["z"];
                var northAngle = d["北偏角"];
                // Only this angle is converted from degrees.
                var rightDeflection = d["右偏角"] * System.Math.PI / 180;

                // Rectangle in the XZ plane; e.g. W1=1, PYSW=2, H1=3, PYH=4 gives corners
                // (1,0,-3), (1,0,-7), (3,0,-7), (3,0,-3).
                Mrx.Plugin.Point[] vertices = new Mrx.Plugin.Point[]
                {
                    new Mrx.Plugin.Point(W1, 0, -H1),
                    new Mrx.Plugin.Point(W1, 0, -H1 - PYH),
                    new Mrx.Plugin.Point(W1 + PYSW, 0, -H1 - PYH),
                    new Mrx.Plugin.Point(W1 + PYSW, 0,  -H1),
                };
                var id = Mrx.Plugin.CCreateObject.CreatePline(ref vertices[0], vertices.Length, true);
                // Rotating before the move keeps the pivot at the origin rather than the target
                // point.
                Mrx.Plugin.CCreateObject.ObjectTransform_Z(id, northAngle + rightDeflection - System.Math.PI / 2);
                Mrx.Plugin.CCreateObject.ObjectMove(id, new Mrx.Plugin.Point(), new Mrx.Plugin.Point(x, y, z));


                foreach (var kv in s)
                    Mrx.Plugin.Tools.AddXData(id, kv.Key, kv.Value);

                foreach (var kv in d)
                    Mrx.Plugin.Tools.AddXData(id, kv.Key, kv.Value.ToString());

                tempIds.Add(id);
            }
    }
}
