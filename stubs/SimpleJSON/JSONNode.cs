// Stand-in for SimpleJSON's JSONNode: one node of a parsed text; a missing key reads as null.
using System.Text.Json.Nodes;

namespace SimpleJSON
{
    public class JSONNode
    {
        private JsonNode m_node;

        private JSONNode(JsonNode node)
        {
            m_node = node;
        }

        public static JSONNode Parse(string aJSON)
        {
            return Wrap(JsonNode.Parse(aJSON));
        }

        public JSONNode this[string aKey]
        {
            get
            {
                JsonObject obj = m_node as JsonObject;
                JsonNode child;
                return obj != null && obj.TryGetPropertyValue(aKey, out child) ? Wrap(child) : null;
            }
        }

        // The element at aIndex of an array node; null past its end or on any other node.
        public JSONNode this[int aIndex]
        {
            get
            {
                JsonArray arr = m_node as JsonArray;
                return arr != null && aIndex >= 0 && aIndex < arr.Count ? Wrap(arr[aIndex]) : null;
            }
        }

        // The number of elements of an array or members of an object; 0 for a value.
        public int Count
        {
            get
            {
                if (m_node is JsonArray)
                {
                    return m_node.AsArray().Count;
                }
                if (m_node is JsonObject)
                {
                    return m_node.AsObject().Count;
                }
                return 0;
            }
        }

        // The text of a value node (a number or bool as written); an object or array as JSON.
        public string Value
        {
            get
            {
                if (m_node is JsonValue)
                {
                    string text;
                    return m_node.AsValue().TryGetValue(out text) ? text : m_node.ToJsonString();
                }
                return m_node.ToJsonString();
            }
        }

        private static JSONNode Wrap(JsonNode node)
        {
            return node == null ? null : new JSONNode(node);
        }
    }
}
