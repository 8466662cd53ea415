/*
 * Loads an IProtocol implementation by protocol name through reflection. The name serves both as
 * the assembly name searched for in a directory and as the namespace of a class named
 * ProtSerializer, which is built with the logger as its only constructor argument. When loading or
 * construction fails, null is returned instead of an exception.
 */
using log4net;
using Telnelin.Common.Utils;
using System;
using System.IO;
using System.Reflection;
namespace Alrotra.ProtocolInterface
{
    public class ProtocolFactory
    {
        public const string ProtSerializer = "ProtSerializer";
        private static string GetClassNameFromProtocol(string protocolName)
        {
            // For protocol name Foo this yields Foo.ProtSerializer.
            return string.Format("{0}.{1}", protocolName, "ProtSerializer");
        }
        public static IProtocol CreateInstance(string protocolName, ILog logger)
        {
            return ProtocolFactory.CreateInstance(string.Empty, protocolName, logger);
        }
        public static IProtocol CreateInstance(string location, string protocolName, ILog logger)
        {
            IProtocol protocol = null;
            try
            {
                if (string.IsNullOrEmpty(location))
                {
                    // With no location given, the directory holding this assembly is searched.
                    location = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                }
                string classNameFromProtocol = ProtocolFactory.GetClassNameFromProtocol(protocolName);
                Assembly assemblyFromName = AssemblyTool.GetAssemblyFromName(location, protocolName);
                if (assemblyFromName != null)
                {
                    Type type = assemblyFromName.GetType(classNameFromProtocol, false, false);
                    if (type != null)
                    {
                        // The type needs a constructor accepting the single logger argument; a
                        // type that does not implement IProtocol gives null through the as cast.
                        protocol = (Activator.CreateInstance(type, new object[]
					{
						logger
					}) as IProtocol);
                    }
                }
                if (protocol != null)
                {
                    logger.InfoFormat("ProtocolSerializer: {0}:{1} successfully created", protocol.GetType().AssemblyQualifiedName, protocol.GetType().ToString());
                }
                else
                {
                    logger.FatalFormat("Cant't create ProtocolSerializer for Id: {0}", classNameFromProtocol);
                }
            }
            catch (Exception ex)
            {
                // Without a logger the exception is only swallowed, and null is returned.
                if (logger != null)
                {
                    logger.Fatal(string.Format("Can't create ProtocolSerializer for Id: {0}", protocolName), ex);
                }
            }
            return protocol;
        }
    }
}
