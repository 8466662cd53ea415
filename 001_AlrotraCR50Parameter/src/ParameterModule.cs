/*
 * Builds the composite tree of parameters: a module holds child components, which can be modules
 * or single parameters, and the XML attributes let a serializer read and write that tree under
 * ParameterList. After loading, linkItems and updateModel walk the tree recursively, set each
 * child's Owner back to its module, and collect the leaf parameters. linkItems puts them into a
 * name-keyed dictionary and updateModel passes them to a ParameterDataService. ParameterRoot is
 * the top node, with no owner.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Alrotra.CR50.Parameter
{
    public class ParameterModule : ParameterComponent
    {
        /// <summary>
        /// Children in insertion order; this list is never null after either constructor, but the
        /// Parameters setter can replace it.
        /// </summary>
        private List<ParameterComponent> parameterItems;

        public ParameterModule()
        {
            parameterItems = new List<ParameterComponent>();
        }

        public ParameterModule(ParameterComponent owner, int id, int va, string instanceName)
            : base(owner, id, va, instanceName)
        {
            parameterItems = new List<ParameterComponent>();
        }

        override public void Add(ParameterComponent item)
        {
            parameterItems.Add(item);
        }

        [XmlArray("ParameterList")]
        [XmlArrayItem("ParameterModule", typeof(ParameterModule))]
        [XmlArrayItem("Parameter", typeof(Parameter))]
        public List<ParameterComponent> Parameters
        {
            get
            {
                return parameterItems;
            }
            set
            {
                parameterItems = value;
                // Deserialized children do not know their parent, so the setter re-links each
                // one's Owner.
                foreach (ParameterComponent item in parameterItems)
                {
                    item.Owner = this;
                }
            }
        }

        public void linkItems(System.Collections.Generic.Dictionary<string, ParameterComponent> parameterDictionary)
        {
            foreach (ParameterComponent item in parameterItems)
            {
                item.Owner = this;
                ParameterModule module = item as ParameterModule;
                if (module != null)
                {
                    module.linkItems(parameterDictionary);
                }
                else
                {
                    ParameterComponent parameter = item;
                    if (parameter != null)
                    {
                        // Every non-module child is keyed by Name, and nested modules add to the
                        // same dictionary, so Dictionary.Add throws ArgumentException when two
                        // leaves anywhere in the tree share a name.
                        parameterDictionary.Add(parameter.Name, parameter);
                    }
                }
            }
        }

        public void updateModel(ParameterDataService dataService)
        {
            foreach (ParameterComponent item in parameterItems)
            {
                item.Owner = this;
                ParameterModule module = item as ParameterModule;
                if (module != null)
                {
                    module.updateModel(dataService);
                } else
                {
                    // Only Parameter instances reach the data service; other non-module components
                    // are skipped here.
                    Parameter parameter = item as Parameter;
                    if (parameter != null)
                    {
                        dataService.AddParameter(parameter);
                    }
                }
            }
        }
    }

    [XmlRoot("ParameterRoot")]
    public class ParameterRoot : ParameterModule
    {
        public ParameterRoot()
            : base(null, 0, 0, "root")
        {
            
        }

        public ParameterRoot(string name)
            : base(null, 0, 0, name)
        {

        }
    }
}
