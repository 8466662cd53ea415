/*
 * Converts lengths between E units and pixels for a given zoom factor. It also maps points between
 * canvas, viewport, E and general E coordinates, and builds on the viewport settings.
 */
using Telnelin.Geometric;

namespace Telnelin.FieldEditor
{
    public interface ITransformVP : IVPSettings
    {
        double ConvertE2Pixel(double eValue, double zoomFaktor);
        double ConvertPixel2E(double pValue, double zoomFaktor);

        /// <summary>
        /// The canvas and E transforms return their result through a ref parameter, while the VP
        /// variants return a new PointD.
        /// </summary>
        void TransformCanvas2E(PointD pValue, ref PointD eValue);
        void TransformE2Canvas(PointD eValue, ref PointD pValue);
        void TransformGeneralE2Canvas(PointD eValue, ref PointD pValue);
        void TransformCanvas2VP(PointD p);
        void TransformVP2Canvas(PointD p);
        PointD TransformE2VP(PointD eValue);
        PointD TransformVP2E(PointD pValue);
        PointD TransformVP2GeneralE(PointD pValue);
        PointD TransformGeneralE2VP(PointD pValue);

        PointD TransformGeneralE2E(PointD p);
        PointD TransformE2GeneralE(PointD p);

    }
}
