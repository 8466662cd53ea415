using System.Windows.Forms;

using Telnelin.Geometric;

using Telnelin.Parameter;
using Telnelin.FieldEditor;
using Telnelin.RS6045.FieldEditor;

namespace Telnelin.RS6045.FieldEditorImpl
{
	///<summary>
	/// The IChangeHandler interface provides properties and methods
	/// for receiving change events and updating the views.
	///</summary>
	public interface IChangeHandler
	{
		/// <summary>
		/// Every mouse action reaches the canvas, beam layer and fields through this handler.
		/// </summary>
		ColorTable ColorTable {get;}
		ICanvas Canvas {get;}
		IBeamMapping BeamLayer {get;}
		FieldCollection FieldCollection {get;}
		DangerZone DangerZone {get;}
		FieldAccessProfile FieldAccessProfile {get;}
		ParameterAccessProfile ParameterAccessProfile {get;}

		void SetHighlightedPoint(PointD location);
		void FitZoom2Rect(RectangleD rect);
		/// <summary>
		/// The partial finish keeps only changed beams; the full finish takes the whole field.
		/// </summary>
		void FinishPartialFieldChange(FieldIdent ident, FieldBeams fieldChanges, bool fitZoom);
		void FinishFieldChange(FieldIdent ident, FieldBeams fieldChanges, bool fitZoom);
		void FinishFieldChange(IParameter fieldParam, FieldIdent ident, byte[] fieldData, bool fitZoom);
	}

	///<summary>
	/// Defines if the inactive field shall be drawm in other color.
	///</summary>
	public enum eFieldDrawMode : byte
	{
		///<summary>
		/// Always draw the active field in in own color. 
		///</summary>
		ActiveAll,
		///<summary>
		/// Draw the active field inclusive the monitoring area in own color.
		///</summary>
		ActiveArea,
		///<summary>
		/// Draw the active field lines only in own color.
		///</summary>
		ActiveLine,
		///<summary>
		/// Always draw with the same canvas color.
		///</summary>
		Line,
	}
}
