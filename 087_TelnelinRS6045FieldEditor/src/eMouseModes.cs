namespace Telnelin.RS6045.FieldEditor
{
    /// <summary>
    /// Values are implicit from 0 in order; inserting a member shifts all later values.
    /// </summary>
    public enum eMouseModes
    {
        MoveVP,
        ZoomVP,
        DrawPolygon,
        DrawEllipse,
        DrawRectangle,
        InsertMark,
        MoveMark,
        RemoveMark,
        RemoveSegment,
        AddRefKontur,
        ReduceRefKontur,
        DZDrawPolygon,
        DZMovePolygon,
        DZRemovePolygon,

        DZInsertMark
    }
}
