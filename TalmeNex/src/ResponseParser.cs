/*
 * Holds one XML response and looks up text in it by attribute value. Setting Response stores the
 * string and parses it into xmlRes. GetResponse then walks the parsed nodes depth-first through
 * GetNodeValue. Instance lazily creates one shared parser, so Response should be set on it before
 * lookups give results.
 */
using System.Xml;

namespace TalmeNex {
    class ResponseParser {
        static ResponseParser instance;

        string currentResponse;
        public ResponseParser() {
            xmlRes = new XmlDocument();
        }

        public static ResponseParser Instance {
            get {
                if (instance == null) {
                    instance = new ResponseParser();
                }
                return instance;
            }
        }

        public string Response {
            get {
                return currentResponse;
            }
            set {
                currentResponse = value;
                // LoadXml throws on malformed XML, but currentResponse already holds the new
                // string by then.
                xmlRes.LoadXml(currentResponse);
            }
        }

        XmlDocument xmlRes;

        private string GetNodeValue(XmlNode current, string id) {
            if (current == null || current.Attributes == null) {
                return null;
            }
            // Matches any attribute's value, not its name; e.g. with id "x", <item
            // key="x">5</item> yields "5".
            foreach (XmlAttribute a in current.Attributes) {
                if (a != null && a.Value == id) {
                    return current.InnerText;
                }
            }
            if (current.ChildNodes.Count == 0)
                return null;
            // Children are searched in document order, so the first match found depth-first wins.
            foreach (XmlNode n in current.ChildNodes) {
                string value = GetNodeValue(n, id);
                if (value != null)
                    return value;
            }
            return null;
        }

        public string GetResponse(string resId) {
            if (xmlRes == null)
                return null;
            // With no response loaded the document has no children, so this returns null.
            foreach (XmlNode n in xmlRes.ChildNodes) {
                string value = GetNodeValue(n, resId);
                if (value != null)
                    return value;
            }
            return null;
        }
    }
}
