/*
 * Wraps a log4net XML configuration loaded from a file or string, points its file-based appenders
 * at a new path, and saves the edited tree. Edits change only the held element, so call WriteTo
 * after SetPath2FileAppender to keep them.
 */
using System;
using System.Linq;
using System.Xml.Linq;

namespace Telnelin.LogService
{
    public class Log4NetConfigXml
    {
        public static Log4NetConfigXml Load(string filePath)
        {
            return new Log4NetConfigXml(XElement.Load(filePath));
        }

        public static Log4NetConfigXml Parse(string xml)
        {
            return new Log4NetConfigXml(XElement.Parse(xml));
        }

        private readonly XElement m_XElement;

        private Log4NetConfigXml(XElement xelement)
        {
            m_XElement = xelement;
        }

        public void WriteTo(string filePath)
        {
            m_XElement.Save(filePath);
        }

        public XElement XElement
        {
            get { return m_XElement;}
        }

        public void SetPath2FileAppender(string filePath)
        {
            // Only direct appender children of the root are searched; every appender needs a type
            // attribute, and matched ones need a file child with a value attribute, or enumeration
            // throws.
            var fileValues = (from appender in m_XElement.Elements("appender")
                where appender.Attribute("type").Value == "log4net.Appender.FileAppender" || appender.Attribute("type").Value == "log4net.Appender.RollingFileAppender"
                       select appender.Element("file").Attribute("value"));

            // The query is lazy and runs here, changing each value attribute in place.
            foreach (var fileValue in fileValues)
            {
                fileValue.Value = filePath;
            }
        }
    }
}
