// Stand-in for Mono.Xml.SecurityParser: reads XML text into a System.Security.SecurityElement tree.
using System.Collections.Generic;
using System.IO;
using System.Security;
using System.Xml;

namespace Mono.Xml
{
    public class SecurityParser
    {
        private SecurityElement m_root;

        // Builds the element tree; values are stored escaped, as SecurityElement hands them back unescaped.
        public void LoadXml(string xml)
        {
            m_root = null;
            Stack<SecurityElement> open = new Stack<SecurityElement>();
            XmlReaderSettings settings = new XmlReaderSettings { IgnoreComments = true, IgnoreWhitespace = true, DtdProcessing = DtdProcessing.Ignore };
            using (XmlReader reader = XmlReader.Create(new StringReader(xml), settings))
            {
                while (reader.Read())
                {
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element:
                            SecurityElement element = new SecurityElement(reader.Name);
                            bool empty = reader.IsEmptyElement;
                            while (reader.MoveToNextAttribute())
                            {
                                element.AddAttribute(reader.Name, SecurityElement.Escape(reader.Value));
                            }
                            if (open.Count > 0)
                            {
                                open.Peek().AddChild(element);
                            }
                            else
                            {
                                m_root = element;
                            }
                            if (!empty)
                            {
                                open.Push(element);
                            }
                            break;
                        case XmlNodeType.Text:
                        case XmlNodeType.CDATA:
                            open.Peek().Text = SecurityElement.Escape(reader.Value);
                            break;
                        case XmlNodeType.EndElement:
                            open.Pop();
                            break;
                    }
                }
            }
        }

        public SecurityElement ToXml()
        {
            return m_root;
        }
    }
}
