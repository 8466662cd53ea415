/*
 * Base for items in the parameter tree: it adds a dotted key, a parent link and the shared data
 * service, and Register fills in all three. Derived types override Register to add their own
 * steps.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Alrotra.PT.Parameter.DataModel
{
    public abstract class ParameterItem : ConfigItem
    {
        #region DataMember

        string _key;

        ParameterItem _parent;

        ParameterDataService _parameterDataService;

        #endregion

        #region Constructor

        protected ParameterItem(string name)
            : base(name)
        {
        }
        #endregion

        #region Properties

        [XmlIgnore]
        public string Key
        {
            get { return _key; }
            protected set { _key = value; }
        }

        [XmlIgnore]
        public ParameterItem Parent
        {
            get { return _parent; }
            protected set { _parent = value; }
        }

        [XmlIgnore]
        public ParameterDataService DataService
        {
            get { return _parameterDataService; }
            set { _parameterDataService = value; }
        }


        #endregion

        #region Service methods

        public virtual void Register(Dictionary<string, ParameterItem> dictionary, ParameterItem owner)
        {
            // The parent must be registered first, because its Key and DataService are copied
            // here; a null owner keeps any DataService already set through the property.
            Parent = owner;
            if (owner != null)
            {
                _parameterDataService = owner.DataService;
            }

            if (this.Parent != null)
            {
                // A parent key "Root" and the name "Speed" give the key "Root.Speed".
                this.Key = Parent.Key + "." + base.Name;
            }
            else
            {
                this.Key = base.Name;
            }

            // Without a data service the item still gets its key but is not registered anywhere.
            if (_parameterDataService != null)
            {
                _parameterDataService.RegisterParameter(this);
            }
        }

        public virtual string TypeString()
		{
			return "ParameterItem";
		}

		#endregion
	}
}
