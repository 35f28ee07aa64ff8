// Stand-in for SimpleJSON's JSON entry point: parses a text into JSONNodes.
namespace SimpleJSON
{
    public static class JSON
    {
        // Throws on a text that is not JSON.
        public static JSONNode Parse(string aJSON)
        {
            return JSONNode.Parse(aJSON);
        }
    }
}
