/*
 * Constants, enums and helpers shared by field-pair CSV export and import: the delimiter and line
 * prefixes, the protection-function and bank names, the protection-mode enum whose int values are
 * written to files, and the ordered line kinds of a field block. GetConfiguredProtMode reads the
 * protection mode from the configuration and maps it to an eProtMode value. GetFieldPairLocation
 * builds the Location text of a field pair.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Telnelin.ModelDataService;
using Telnelin.Parameter;

namespace Telnelin.RS6045UI.Fields.ImportExportFields
{
    public static class FieldPairsImportExportCommon
    {
        /// <summary>
        /// Member order fixes the ints, from inactive 0 to DualCFP5KB 7. The exporter writes these
        /// ints and PFBProtModes stores them, so reordering the members changes both files and
        /// checks.
        /// </summary>
        public enum eProtMode
        {
            inactive,
            Single1KB10FP,
            Single1KB,
            Dual,
            DualCFP1KB_PFA,
            DualCFP1KB,
            Single10KB,
            DualCFP5KB,
            // Names by field pair count that FieldPairsImporter checks: 110 pairs in one bank,
            // 50 per side in the dual common bank, 70 over ten banks (single) or five banks (dual).
            Pairs110 = Single1KB, Pairs50 = DualCFP1KB, Pairs70A = Single10KB, Pairs70B = DualCFP5KB
        }

        /// <summary>
        /// The lines of a field block in file order, the steps FieldPairsImporter walks through: the
        /// coordinate-system line ("Angle;Distance;X;Y") comes between the field type and the point
        /// lines, so each step has its own value.
        /// </summary>
        public enum eFieldLinesSequence
        {
            EmptyLine,
            LocationLine,
            FieldNmLine,
            FieldTypeLine,
            CoordinationSystemLine,
            AngleDistanceXYLine,
            Location = LocationLine, FieldNumber = FieldNmLine, FieldType = FieldTypeLine
        };

        /// <summary>
        /// AngleDistanceXYLine spells out its semicolons, so it does not follow a change of
        /// Delimiter.
        /// </summary>
        public const Char Delimiter = ';';
        public const string EmptyLine = "EmptyLine";
        /// <summary>
        /// The exporter writes these prefixes followed by a space and the value.
        /// </summary>
        public const string ProtMode = "ProtMode:";
        public const string Location = "Location:";
        public const string FieldNumber = "FieldNumber:";
        public const string FieldType = "FieldType:";
        public const string AngleDistanceXYLine = "Angle;Distance;X;Y";
        public const string ProtFunc = "ProtFunc";
        public const string ProtFuncA = "ProtFuncA";
        public const string ProtFuncB = "ProtFuncB";
        public const string ProtFuncAInstance = "A";
        public const string Bank = "Bank";
        public const string Bank1 = "Bank1";
        public const string Bank2 = "Bank2";
        public const string Bank3 = "Bank3";
        public const string Bank4 = "Bank4";
        public const string Bank5 = "Bank5";
        public const string Bank6 = "Bank6";
        public const string Bank7 = "Bank7";
        public const string Bank8 = "Bank8";
        public const string Bank9 = "Bank9";
        public const string Bank10 = "Bank10";
        public static List<string> LocationPartBanks = new List<string>() { "Bank1", "Bank2", "Bank3", "Bank4", "Bank5", "Bank6", "Bank7", "Bank8", "Bank9", "Bank10" };
        /// <summary>
        /// The upper five entries of LocationPartBanks.
        /// </summary>
        public static List<string> Single10KBCheckList = new List<string>() { "Bank6", "Bank7", "Bank8", "Bank9", "Bank10" };
        /// <summary>
        /// Holds the ints of the four dual modes (3, 4, 5, 7) so they can be compared with the int
        /// from GetConfiguredProtMode.
        /// </summary>
        public static List<int> PFBProtModes = new List<int>() { (int)eProtMode.Dual, (int)eProtMode.DualCFP1KB_PFA, (int)eProtMode.DualCFP1KB, (int)eProtMode.DualCFP5KB };

        /// <summary>
        /// Reads ProtMod under the fixed parameter-set path and parses its text by name.
        /// Enum.IsDefined with a string matches names exactly, case-sensitive and including the
        /// alias names. So "Dual" gives 3 and "Pairs110" gives 2, while "3" or "dual" gets an error
        /// box, a false result and protMode -1.
        /// </summary>
        public static Boolean GetConfiguredProtMode(IModelDataService configService, I18N.CultureSwitcher cultureSwitcher, out int protMode)
        {
            protMode = -1;
            string protModeParameter = configService.GetParameterById(PathTool.JoinPath(new string[] { "R:1[1].CModAset:1[1]", "ProtMod" })).Data.StringValue;
            Type eProtModeType = typeof(eProtMode);
            if ((protModeParameter != null) && (Enum.IsDefined(eProtModeType, protModeParameter)))
            {
                protMode = (int)Enum.Parse(eProtModeType, protModeParameter);
            }
            else
            {
                MessageBox.Show(Properties.Resources.ResourceManager.GetString("ProtModeRetrieveError", cultureSwitcher.Language), Properties.Resources.ResourceManager.GetString("ErrorCaption", cultureSwitcher.Language), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// For example, ("B", 10) gives "ProtFuncB.Bank10".
        /// </summary>
        public static string GetFieldPairLocation(string protectionFunction, byte bank)
        {
            return string.Format("{0}{1}.{2}{3}", ProtFunc, protectionFunction, Bank, bank);
        }
    }
}
