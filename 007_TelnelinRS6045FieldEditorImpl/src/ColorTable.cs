/*
 * Maps each drawing role of the field editor, named by a string constant, to a default color that
 * the constructor registers through the base class's Add. Drawing code looks colors up by key, as
 * DangerZone.Draw does with DangerZoneLine and EventLogViolations.Draw with EventLogPFViolation,
 * so each key needs a matching Add call.
 */
using System.Drawing;
using Ixmerix.UIControlLibrary;

namespace Telnelin.RS6045.FieldEditorImpl
{
    public class ColorTable : Telnelin.FieldEditor.ColorTableBase
    {
        #region 0 => Settings
        /// <summary>
        /// Each key's string value is the same text as its constant name, and the shown callers
        /// pass the constants rather than literal strings.
        /// </summary>
        public const string Change = "Change";
        public const string Invalid = "Invalid";
        #endregion 0 => Settings

        #region 1 => Editor
        public const string EditorBack = "EditorBack";
        public const string EditorFore = "EditorFore";
        #endregion 1 => Editor

        #region 2 => Canvas
        public const string CanvasGrid = "CanvasGrid";
        public const string CanvasBack = "CanvasBack";

        public const string BeamArea = "BeamArea";
        public const string ReducedDetectionMinArea = "ReducedDetectionMinArea";
        public const string DangerZoneLine = "DangerZoneLine";
        #endregion 2 => Canvas

        #region 3 => Field
        public const string ReflectorLine = "ReflectorLine";

        public const string RefContourPFLine = "RefContourPFLine";
        public const string RefContourPFArea = "RefContourPFArea";

        public const string RefContourWFLine = "RefContourWFLine";
        public const string RefContourWFArea = "RefContourWFArea";

        public const string WarningFieldArea = "WarningFieldArea";
        public const string WarningFieldAreaSecond = "WarningFieldAreaSecond";
        public const string WarningFieldLine = "WarningFieldLine";
        public const string WarningFieldActiveLine = "WarningFieldActiveLine";

        public const string WarningFieldAsPFArea = "WarningFieldAsPFArea";
        public const string WarningFieldAsPFLine = "WarningFieldAsPFLine";
        public const string WarningFieldAsPFActiveLine = "WarningFieldAsPFActiveLine";

        public const string ProtectionFieldArea = "ProtectionFieldArea";
        public const string ProtectionFieldLine = "ProtectionFieldLine";
        public const string ProtectionFieldActiveLine = "ProtectionFieldActiveLine";
        #endregion 3 => Field

        #region 4 => Measure
        public const string MeasureContour = "MeasureContour";
        public const string MeasureContourPFViolation = "MeasureContourPFViolation";
        public const string MeasureContourWFViolation = "MeasureContourWFViolation";
        #endregion 4 => Measure

        #region 5 => Automatic Contouring
        public const string AutoContIntermedObjects = "AutoContIntermedObjects";
        public const string AutoContEnvScan = "AutoContEnvScan";
        public const string ProposedContour = "ProposedContour";
        public const string AddRefContour = "AddRefContour";
        public const string ReduceRefContour = "ReduceRefContour"; 
        #endregion 5 => Automatic Contouring

        #region 6 => Device
        public const string EventLogPFViolation = "EventLogPFViolation";
        #endregion 6 => Device

        /// <summary>
        /// Initialize runs after the base constructor has received 25, so every key already has a
        /// color once the table is built.
        /// </summary>
        public ColorTable()
            : base(25)
        {
            Initialize();
        }

        /// <summary>
        /// This method is virtual and called from the constructor, so an override in a subclass
        /// runs before that subclass's own constructor body and cannot rely on fields set there. An
        /// override that calls base.Initialize keeps these defaults.
        /// </summary>
        protected virtual void Initialize()
        {
            #region 0 => Settings
            Add(Change, Color.Black);
            Add(Invalid, Color.Red);
            #endregion 0 => Settings

            #region 1 => Editor
            // The editor background comes from a constant in the shared UI control library rather
            // than a value fixed here.
            Add(EditorBack, Konstanten.colorBackPanel);
            Add(EditorFore, Color.Black);
            #endregion 1 => Editor

            #region 2 => Canvas
            Add(CanvasGrid, Color.FromArgb(239, 239, 239));
            Add(CanvasBack, Color.FromArgb(162, 165, 169));

            Add(BeamArea, Color.FromArgb(204, 205, 205));
            Add(ReducedDetectionMinArea, Color.LightBlue);
            Add(DangerZoneLine, Color.DarkGreen);
            #endregion 2 => Canvas

            #region 3 => Field
            Add(ReflectorLine, Color.FromArgb(237, 210, 27));

            // The protection and warning reference contours share one line color and one fill
            // color. They are separate entries, so either can be changed alone.
            Add(RefContourPFLine, Color.Blue);
            Add(RefContourPFArea, Color.FromArgb(0, 255, 255));

            Add(RefContourWFLine, Color.Blue);
            Add(RefContourWFArea, Color.FromArgb(0, 255, 255));

            // Each field kind has a dark line, a lighter area and a saturated active line. The
            // warning field also has a second, paler area color.
            Add(WarningFieldLine, Color.FromArgb(122, 135, 97));
            Add(WarningFieldArea, Color.FromArgb(165, 183, 131));
            Add(WarningFieldAreaSecond, Color.FromArgb(209, 218, 190));
            Add(WarningFieldActiveLine, Color.FromArgb(140, 239, 0));

            // Warning fields shown as protection fields use pink tones that differ from both the
            // plain warning and the plain protection field colors.
            Add(WarningFieldAsPFLine, Color.FromArgb(176, 128, 160));
            Add(WarningFieldAsPFArea, Color.FromArgb(252, 116, 184));
            Add(WarningFieldAsPFActiveLine, Color.FromArgb(255, 0, 160));

            Add(ProtectionFieldLine, Color.FromArgb(122, 99, 108));
            Add(ProtectionFieldArea, Color.FromArgb(224, 133, 141));
            Add(ProtectionFieldActiveLine, Color.FromArgb(225, 0, 65));
            #endregion 3 => Field

            #region 4 => Measure
            Add(MeasureContour, Color.Black);
            // The protection-field violation color equals ProtectionFieldActiveLine (225,0,65),
            // while the warning-field violation color is orange (255,165,0).
            Add(MeasureContourPFViolation, Color.FromArgb(225, 0, 65));
            Add(MeasureContourWFViolation, Color.FromArgb(255, 165, 0));
            #endregion 4 => Measure

            #region 5 => Automatic Contouring
            Add(AutoContIntermedObjects, Color.DarkGreen);
            Add(AutoContEnvScan, Color.Blue);
            Add(ProposedContour, Color.Yellow);
            // AddRefContour and ReduceRefContour reuse the blue and cyan of the reference contour
            // entries but are looked up on their own.
            Add(AddRefContour, Color.Blue);
            Add(ReduceRefContour, Color.FromArgb(0, 255, 255));
            #endregion 5 => Automatic Contouring

            #region 6 => Device
            // EventLogViolations.Draw uses this color for its 3-pixel violation polylines.
            Add(EventLogPFViolation, Color.FromArgb(245, 0, 50));
            #endregion 6 => Device
        }
    }
}
