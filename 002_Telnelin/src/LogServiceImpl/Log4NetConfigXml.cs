/*
 * Wraps a log4net XML configuration read from a file or a string, lets the caller point its file
 * appenders at a new log path, and saves the result. Load and Parse are the only ways to create
 * it. The held XElement is edited in place, so changes show through the XElement property and are
 * written out by WriteTo.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Telnelin.LogServiceImpl
{
    /// <summary>
    /// Help manage log4net file
    /// </summary>
    public class Log4NetConfigXml
    {
        public static Log4NetConfigXml Load(String filePath)
        {
            return new Log4NetConfigXml(XElement.Load(filePath));
        }

        public static Log4NetConfigXml Parse(String xml)
        {
            return new Log4NetConfigXml(XElement.Parse(xml));
        }

        private Log4NetConfigXml(XElement xelement)
        {
            this.m_XElement = xelement;
        }
        
        public void WriteTo(String filePath)
        {
            this.m_XElement.Save(filePath);
        }

        public XElement XElement{
            get {return this.m_XElement;}
        }

        public void SetPath2FileAppender(String filePath)
        {
           
            // Only direct appender children of the root whose type is exactly FileAppender or
            // RollingFileAppender are matched. The value attribute of each match's file element is
            // overwritten, and other appenders are left as they are.
            foreach (var attr in m_XElement.Elements("appender")
                .Where(appender => appender.Attribute("type").Value == "log4net.Appender.FileAppender" ||
                                appender.Attribute("type").Value == "log4net.Appender.RollingFileAppender")
                .Select(appender => appender.Element("file").Attribute("value")))
            {
                attr.Value = filePath;
            }
        }

        private readonly XElement m_XElement;
    }
}
