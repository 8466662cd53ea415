/*
 * Root of the XML-serialized parameter tree. It holds the device information and the top-level
 * structures, and registration starts here: each top-level structure gets the data service and is
 * then registered with no owner.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace Alrotra.PT.Parameter.DataModel
{
    [XmlType("PARAMETER_ROOT")]
    public class ParameterRoot
    {
        #region Fields

        private DeviceInfo deviceInfo;
        private Collection<ParameterStructure> children;

        #endregion

        #region Construction

        public ParameterRoot()
        {
        }

        #endregion

        #region Properties

        [XmlElement(ElementName="DEVICE",Type = typeof(DeviceInfo))]
        public DeviceInfo DeviceInfo
        {
            get { return deviceInfo; }
            set { deviceInfo = value; }
        }

        [XmlElement(ElementName="STRUCTURE",Type = typeof(ParameterStructure))]
        public Collection<ParameterStructure> Children
        {
            get { return children; }
            set { children = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// The service is assigned before each child's Register call. Null is passed as the owner
        /// because top-level structures have no enclosing structure. Children must already be
        /// filled in, for example by XML deserialization; a null collection makes the foreach
        /// throw.
        /// </summary>
        public void Register(Dictionary<string,ParameterItem> dictionary,ParameterDataService service)
        {
            foreach (ParameterStructure child in children)
            {
                child.DataService = service;
                child.Register(dictionary,null);
            }
        }

        #endregion
    }
}
