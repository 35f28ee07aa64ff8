/*
 * Reads an XML file whole and parses it with Mono's SecurityParser, logging any failure to the
 * assets log channel.
 */
using System;
using System.IO;
using Mono.Xml;

namespace Common
{
    public static class MonoXmlUtils
    {
        // Parses an XML file; null when it cannot be read or parsed.
        public static SecurityParser LoadXml(string filePath)
        {
            try
            {
                SecurityParser parser = new SecurityParser();
                parser.LoadXml(File.ReadAllText(filePath));
                return parser;
            }
            catch (Exception ex)
            {
                // Only the exception message is logged. A missing file and malformed XML end the
                // same way.
                ULogFile.sharedInstance.LogErrorEx(ULogChannels.AssetsLog, "LoadXml failed! File:{0}, error:{1}", filePath, ex.Message);
                return null;
            }
        }
    }
}
