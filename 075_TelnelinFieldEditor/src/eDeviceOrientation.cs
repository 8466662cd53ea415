/*
 * Eight distinct device orientations, numbered 0 to 7, with the many alias names mapped onto those
 * eight values.
 */
namespace Telnelin.FieldEditor
{
    /// <summary>
    /// Because aliases share values, a switch may use only one case label per value, and comparing
    /// two aliases compares their numbers. ToString or Enum.GetName on a value can return any of
    /// the names for it, so store or parse the number rather than the name.
    /// </summary>
    public enum eDeviceOrientation
    {
        Top = 0,
        Right = 1,
        Bottom = 2,
        Left = 3,
        /// <summary>
        /// Values 4 to 7 are the corner orientations, and every alias in the later lists resolves
        /// to one of the eight.
        /// </summary>
        CornerLeftFront = 4,
        CornerLeftBack = 5,
        CornerRightFront = 6,
        CornerRightBack = 7,

        // The same eight orientations under the names the editors and views use.
        Up = Top, Down = Bottom, ESC = Top, Base = Top,
        Deg0 = Top, Deg90 = Right, Deg180 = Bottom, Deg270 = Left,
        Deg45 = CornerLeftFront, Deg315 = CornerLeftBack, Deg135 = CornerRightFront, Deg225 = CornerRightBack,
        Rotated0 = Top, Rotated90 = Right, Rotated180 = Bottom, Rotated270 = Left,
        XbYpZb = CornerLeftFront, XbYmZb = CornerLeftBack, YbZbXm = CornerRightFront, YbZbXb = CornerRightBack,
        OrientationFront = Top, OrientationTopDown = Right, OrientationBack = Bottom, OrientationBottomUp = Left,
        OrientationLeft = CornerLeftFront, OrientationLeftMirrored = CornerLeftBack, OrientationRight = CornerRightFront, OrientationRightMirrored = CornerRightBack,
        BeamFront_RxStarboard_BackUp = CornerLeftFront, BeamFront_RxPort_BackUp = CornerLeftBack, BeamFront_RxPort_BackDown = CornerRightFront, BeamFront_RxStarboard_BackDown = CornerRightBack,
        Base0 = Top, Trans0 = Right, Base2 = Bottom, Trans2 = Left,
        deviceFront = Top, deviceRight = Right, deviceBack = Bottom, deviceLeft = Left,
        TopLeft = CornerLeftFront, BottomLeft = CornerLeftBack, TopRight = CornerRightFront, BottomRight = CornerRightBack,
        UP_PLUS_GENERAL = CornerLeftFront, REVERSE_UP_PLUS_GENERAL = CornerLeftBack, ROT_PLUS_90_PLUS_GENERAL = CornerRightFront, REVERSE_90_PLUS_GENERAL = CornerRightBack,
    }
}
