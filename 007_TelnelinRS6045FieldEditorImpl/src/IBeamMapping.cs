using System.Drawing;
using Telnelin.Geometric;

using Telnelin.RS6045.FieldEditor;
using Telnelin.FieldEditor;

namespace Telnelin.RS6045.FieldEditorImpl
{
	///<summary>
	/// The IBeamMapping interface provides methods to transform
	/// the physical beam data on a polar coordinate system into
	/// a graphic data area on a cartesian coordinate system.
	///</summary>
	public interface IBeamMapping : IBeamLayer
	{
		int FirstIdx {get;}
		int LastIdx {get;}
		/// <summary>
		/// Switches the mapping between 180 and 270 degree scanning.
		/// </summary>
		bool Degree180 {get;set;}

		//If beam index is outside the field this method corrects the index
		//If the index has been corrected it returns "true"
		bool CheckBeamIndex(ref int index);

		//Calculates the minimal beam with distance to the given point
		//The real beam is above or below of this value and depends on the
		//current markIndex.
		//It should calculate the beam for a radius > 0
		//Returns false, if no nearest beam is found.
		bool MapPoint2Beam(PointD p, ref BeamValue b);

		//Calculates the minimal beam with distance to the given point
		//The real beam is above or below of this value and depends on the
		//current markIndex.
		//It should calculate the beam for a radius = 0		(only for Beam2XY)
		//Returns false, if no nearest beam is found.
		bool MapPoint2Beam270(PointD p, ref BeamValue b);

		//Calculates the XY-position of the beam with polar coordinates
		//This method is used to draw the beam data
		PointD Convert2XY(int Index, ushort Radius);

		//converts beams to xy values but without radius as not all functions
		//work with radius. relatext to mapping of linear angles
		//!! only for editor !!
		PointD Convert2XY_B(int Index, ushort Radius);

		//connect all Beams inclusive between index1 and index2
		//!! only for editor !!
		void ConnectBeamsLinear(FieldBeams fieldBeams, int index1, int index2);

		//Calculates the beam-radius of the given index for the required y-value.
		//defX is the X-component of the point with the highest possible
		//beam-radius and is used to speed up the calculation
		PointD CalcBeamXFromY(int index, double y, double defX);

		//Calculates the beam-radius of the given index for the required x-value.
		//defY is the Y-component of the point with the highest possible
		//beam-radius and is used to speed up the calculation
		PointD CalcBeamYFromX(int index, double x, double defY);

		//Calculate x or y adapt to angle definition for one beam
		//Angle measurement starts at a north position and measurement direction mapped on y
		PointD CalcXYForX(ITransformVP transformVP, double tanAngle, double limitVal, PointD pSI);
		/// <summary>
		/// Same as CalcXYForX, with the roles of x and y swapped.
		/// </summary>
		PointD CalcXYForY(ITransformVP transformVP, double tanAngle, double limitVal, PointD pSI);

		//Calculates x for the given y-value and the
		//required angle.
		//This is a single point calculation method and does not
		//reference any other (this) point
		PointD CalcSingleXYForX(double tanAngle, double limitVal, PointD pSI);

		//Calculates y for the given x-value and the
		//required angle.
		//This is a single point calculation method and does not
		//reference any other (this) point
		PointD CalcSingleXYForY(double tanAngle, double limitVal, PointD pSI);

		//Turns the polar coordinates 270 degree.
		//The calculation takes the turning and the byte order
		//(cw or ccw) into account
		PolarPoint Convert2Polar(BeamValue b);

		//Calculates all values, if the virtual port parameters have changed
		void VPSettingsChanged(ITransformVP transformVP, AxisLimits axisLimit);

		//Draws the current beam data for given color table with enlarged radius to display beam area
		//See FieldBeamsDrawable too
		void DrawBeamArea(Graphics g, ColorTable colorTable);

		//Calculate the position of the enclosing beam indices for any position inside the polygon
		bool GetEnclosingBeamsFromXY(PointD p, ref int index1, ref int index2);

		//Calculates a continuous beam index for the position p.
		//p is in the expericence space
		double CalculateSortedAngleForPoint(PointD p);

		//Calculates the sorted beam indices for the given fieldBeams.
		void CalculateSortIndices(FieldBeams fieldBeams);

		//Calculates the beam-indecies which are the closest points on the left and right side of the beam.
		void FindClosestBeamIndices(int beamIndex, FieldBeams fieldBeams, ref int indexPlus, ref int indexMinus);

		//computer radius for beam index. checks if in field and radius is
		//+/- 1 close to opposite beam in same line
		void RestrictBeamRadius(int beamIndex, FieldBeams fieldBeams);
		
		//use field dependent min/max radius when calculating radius for index
        void RestrictBeamRadius(int beamIndex, ref ushort radius, ushort minRadius, ushort maxRadius);
		
		//calculates sorted indecie without field data to use for mouse and
		//keyboard calculation
		void CalculateSortedIndexesForRadius(ref int[] sortedIndecie, ushort radius);

		//radius level for radius value.
		//radius from 0 to 1000 are data beams with indecie 0 to #beams between MinBeamIndex and MaxBeamIndex
		//radius very near to 0 with values < 5 are in circles grid as additional beams
		//distance from 0-beams to lower side line or upper is one radius step for circle calculation
		//circles are scaled with circle-level * #BeamsPerLaser + 2s
		//i.e. next circle to left/right side line is 1 * #BeamsPerLaser + 2s, 2nd circle ...
		//2s are caused by scaling radius 0 to next non zero level
		ushort RadiusLevel(int radius);

		//real radius for radius level.
		//not valid for radius levels higher than MinBeamIndex + 1
		ushort RadiusValue(int radiusLevel);

		//polygon sort function
		//returns lowest intersection level of beam with other polygon beams
		ushort LowestIntersectionLevel(int beamIndex);

		//polygon sort function
		//returns 1/0 if beam has intersection
		bool HasIntersection(int beamIndex);
	}
}
