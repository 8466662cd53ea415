/*
 * Plain data holders for imported or exported field sets. FieldCollectionData pairs a protection
 * mode with a list of FieldInfo entries. Each FieldInfo maps field types to lists of
 * FieldUserPoint, and each point holds optional polar and Cartesian values. None of the
 * constructors validate or copy their arguments.
 */
using System.Collections.Generic;

using Telnelin.FieldEditor;
using Telnelin.Help;
using Telnelin.Parameter;
using Telnelin.RS6045.FieldEditor;

#pragma warning disable 1591

namespace Telnelin.RS6045UI.Fields.ImportExportFields
{
    /// <summary>
    /// Class for Masterdata of FieldProperty-Element
    /// </summary>
    public class FieldCollectionData
    {
        public int ProtMode { get; }
        public List<FieldInfo> FieldInfoCollection { get; }

        public FieldCollectionData(int protMode, List<FieldInfo> fieldInfoCollection)
        {
            this.ProtMode = protMode;
            // The caller's list is stored as the same reference, so changes the caller makes to it
            // later show up here.
            this.FieldInfoCollection = fieldInfoCollection;
        }
    }

    /// <summary>
    /// Class for FieldSet-Informations
    /// </summary>
    public class FieldInfo
    {
        public string ProtectionFunction { get; set; }
        public byte Bank { get; set; }
        public string BankId { get; set; }
        public string FieldRecordId { get; set; }
        public int FieldNumber { get; set; }
        public Dictionary<eFieldType, List<FieldUserPoint>> FieldTypeInfo { get; set; }

        /// <summary>
        /// BankId and FieldRecordId are not set by this constructor and stay null until they are
        /// assigned through their setters.
        /// </summary>
        public FieldInfo(string protectionFunction, byte bank, int fieldNumber,
            Dictionary<eFieldType, List<FieldUserPoint>> fieldTypeInfo)
        {
            this.ProtectionFunction = protectionFunction;
            this.Bank = bank;
            this.FieldNumber = fieldNumber;
            this.FieldTypeInfo = fieldTypeInfo;
        }
        /// <summary>
        /// Every property keeps its default: strings and the dictionary are null, and Bank and
        /// FieldNumber are 0.
        /// </summary>
        public FieldInfo()
        {
        }
    }

    public class FieldUserPoint
    {
        public double? Angle { get; }
        public double? Distance { get; }
        public double? X { get; }
        public double? Y { get; }

        /// <summary>
        /// Every coordinate may be null, and nothing checks that a full angle/distance pair or x/y
        /// pair is present.
        /// </summary>
        public FieldUserPoint(double? angle, double? distance, double? x, double? y)
        {
            this.Angle = angle;
            this.Distance = distance;
            this.X = x;
            this.Y = y;
        }
    }
}
