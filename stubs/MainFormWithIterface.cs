// Stand-in for the host program (MainFormWithIterface): road building calls are only recorded.

namespace MainFormWithIterface
{
    public interface IDrawMethod
    {
        (string[], Action<Dictionary<string, string>, Dictionary<string, double>, List<ulong>>) DrawMethod();
    }

    public static class BuildRoadExtension
    {
        public static List<(IDrawMethod Method, List<ulong> Ids)> Calls = new();

        public static void BuildRoad(this IDrawMethod method, List<ulong> ids) => Calls.Add((method, ids));
    }
}
