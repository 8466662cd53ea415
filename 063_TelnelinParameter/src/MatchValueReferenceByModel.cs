/*
 * Criterion that selects value references whose Match condition holds, evaluating it with
 * ConditionParser against the given parameter container and parent set.
 */
using System.Xml.XPath;

using Telnelin.Common.Collection;
using Telnelin.Parameter.Serialized;
using Telnelin.Parameter.Condition;

namespace Telnelin.Parameter
{
    public class MatchValueReferenceByModel : ICriteria<XmlValueReference>
    {
        public readonly ParameterContainer  ParameterContainer;
        public readonly ParameterSet        ParentSet;

        public static MatchValueReferenceByModel Create(ParameterContainer parameterContainer, ParameterSet parentSet)
        {
            return new MatchValueReferenceByModel(parameterContainer, parentSet);
        }

        private MatchValueReferenceByModel(ParameterContainer parameterContainer, ParameterSet parentSet)
        {
            ParameterContainer  = parameterContainer;
            ParentSet           = parentSet;
        }

        /// <summary>
        /// The condition is parsed and evaluated again on every call rather than once at creation.
        /// </summary>
        public bool Matches(XmlValueReference item)
        {
            return ConditionParser.Parse (ParameterContainer, item.Match, ParentSet);
        }
    }
}
