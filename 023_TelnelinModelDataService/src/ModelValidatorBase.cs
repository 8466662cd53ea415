using System.Collections.Generic;
using Telnelin.Parameter;

namespace Telnelin.ModelDataService
{
    /// <summary>
    /// this contain some common operations to validate configurations.
    /// </summary>
    public class ModelValidatorBase
    {
        /// <summary>
        /// header of error messages, all derived class should use this as prefix of error messages.
        /// </summary>
        public const string MsgHeader = "{0}: ";
        /// <summary>
        /// Derived validators collect messages here; it is never cleared in this class, so results
        /// accumulate across runs.
        /// </summary>
        protected List<string> m_result = new List<string>(20);//cache some validation results.

        /// <summary>
        /// starting from any parameterset,then one is passed, all parameters and parametersets directly children to the parameterset is passsed to derived classes to validate.
        /// </summary>
        /// <param name="parentSet"></param>
        protected virtual void ExploreParameterSet(IParameterSet parentSet)
        {
            // Parameters are validated before child sets are descended, so messages come out in
            // depth-first order.
            if (parentSet.Parameters != null)
            {
                foreach (IParameter param in parentSet.Parameters)
                {
                    // Null entries in either collection are skipped rather than passed on.
                    if (null != param)
                    {
                        Validate(param, parentSet);
                    }
                }
            }

            if (parentSet.ParameterSets != null)
            {
                foreach (IParameterSet child in parentSet.ParameterSets)
                {
                    if (null != child)
                    {
                        // Recursion has no depth limit or cycle check, so a set that contains
                        // itself would overflow the stack.
                        ExploreParameterSet(child);
                    }
                }
            }
        }


        /// <summary>
        /// derived class should override this method to validate a parameter.
        /// </summary>
        /// <param name="param"></param>
        /// <param name="parentSet"></param>
        protected virtual void Validate(IParameter param, IParameterSet parentSet)
        {

        }
    }
}
