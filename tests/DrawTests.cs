/*
 * Runs the DrawMethod_PYSyf draw delegate against the in-memory stubs and checks the closed
 * profile it draws with its XData, the hand-off to BuildRoad when no numbers are given, and the
 * exception for a missing input. Plines and Calls are static and outlive each test, so the tests
 * look at the last call or a count taken beforehand, not at totals.
 */
using MainFormWithIterface;
using Mrx.Plugin;
using Xunit;

public class DrawTests
{
    DrawMethod_PYSyf.DrawMethod_PYSyf method = new();
    Dictionary<string, string> s = new() { ["name"] = "沟" };
    Dictionary<string, double> d = new()
    {
        ["H1"] = 0.5, ["PYSW"] = 1, ["PYH"] = 0.3, ["W1"] = 2, ["x"] = 10, ["y"] = 20, ["z"] = 5,
        ["北偏角"] = Math.PI / 4, ["右偏角"] = 135,
    };
    List<ulong> ids = new();

    [Fact]
    public void DrawsTheTurnedAndMovedProfile()
    {
        var (keys, draw) = method.DrawMethod();
        draw(s, d, ids);

        Assert.Equal(new[] { "PYSyf" }, keys);
        var pline = CCreateObject.Plines[Assert.Single(ids)];
        Assert.True(pline.Closed);
        // All four expected corners keep X = 10, the "x" input, so the profile lies in a plane of
        // constant X.
        Assert.Equal(new Point[] { new(10, 22, 4.5), new(10, 22, 4.2), new(10, 23, 4.2), new(10, 23, 4.5) }, pline.Points);
        Assert.Equal("沟", pline.XData["name"]);
        // Every numeric input, the angles included, must be copied to XData under its own key as
        // its default ToString text.
        foreach (var kv in d)
            Assert.Equal(kv.Value.ToString(), pline.XData[kv.Key]);
    }

    [Fact]
    public void NoNumbersHandsItselfToRoadBuilding()
    {
        var count = CCreateObject.Plines.Count;
        method.DrawMethod().Item2(s, new(), ids);

        var call = BuildRoadExtension.Calls.Last();
        Assert.Same(method, call.Method);
        Assert.Same(ids, call.Ids);
        Assert.Empty(ids);
        // An unchanged count shows that the no-numbers path draws nothing.
        Assert.Equal(count, CCreateObject.Plines.Count);
    }

    [Fact]
    public void MissingValueThrows()
    {
        d.Remove("W1");
        Assert.Throws<KeyNotFoundException>(() => method.DrawMethod().Item2(s, d, ids));
    }
}
