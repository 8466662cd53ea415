/*
 * Carries three lists side by side, as sorted by the caller: compatible field pairs, and the names
 * of incompatible and to-be-overwritten ones.
 */
using System;
using System.Collections.Generic;

namespace Telnelin.RS6045UI.Fields.ImportExportFields
{
    public class SortedFieldInformation
    {
        public List<FieldInfo> CompatibleFieldPairs { get; }
        public List<String> IncompatibleFieldPairsNames { get; }
        public List<String> ToBeOverwrittenFieldPairsNames { get; }

        /// <summary>
        /// The lists are kept by reference, so later changes by the caller show through the
        /// properties.
        /// </summary>
        public SortedFieldInformation(List<FieldInfo> compatibleFieldPairs, List<String> incompatibleFieldPairsNames, List<String> toBeOverwrittenFieldPairsNames)
        {
            CompatibleFieldPairs = compatibleFieldPairs;
            IncompatibleFieldPairsNames = incompatibleFieldPairsNames;
            ToBeOverwrittenFieldPairsNames = toBeOverwrittenFieldPairsNames;
        }
    }
}
