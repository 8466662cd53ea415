/*
 * Finds, among every IModelDataService registered in a Lookup, the first whose parameter container
 * tag equals the given model tag, and returns null when the lookup is null or nothing matches.
 */
using System;
using System.Linq;
using Telnelin.Services;

namespace Telnelin.ModelDataService
{
    public class ModelServiceSelector
    {
        public static IModelDataService LookFor(Lookup lookup, string modelTag)
        {
            IModelDataService returnResult = null;

            if(lookup != null)
            {
                returnResult = lookup.LookForAll<IModelDataService>()
                                     .Where(model =>
                                            {
                                                // The tag is cast with as, so a tag that is not a
                                                // string becomes null and, like an empty one, never
                                                // matches; a null modelTag never matches either.
                                                string tag = model.ParamContainer.Tag as string;

                                                if(String.IsNullOrEmpty(tag))
                                                {
                                                    return false;
                                                }

// ReSharper disable PossibleNullReferenceException
                                                return tag.Equals(modelTag);
// ReSharper restore PossibleNullReferenceException
                                            })
                                     .FirstOrDefault();
            }

            return returnResult;
        }
    }
}
