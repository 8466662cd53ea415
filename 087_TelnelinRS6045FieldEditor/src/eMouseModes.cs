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

        DZInsertMark,

        // Names the callers use for the same modes.
        Move = MoveVP, ZoomIn = ZoomVP, MarkInsert = InsertMark, MarkMove = MoveMark, MarkRemove = RemoveMark,
        FieldPolygon = DrawPolygon, FieldEllipse = DrawEllipse, FieldRectangle = DrawRectangle, FieldRemoveSegment = RemoveSegment,
        RefContourAdd = AddRefKontur, RefContourReduce = ReduceRefKontur,
        DangerZonePolygon = DZDrawPolygon, DangerZoneMove = DZMovePolygon, DangerZoneDelete = DZRemovePolygon, DangerZoneInsert = DZInsertMark,
        DrawDZContour = DZDrawPolygon, MoveDZContour = DZMovePolygon, DeleteContour = DZRemovePolygon, DrawContour = DZInsertMark,
        SelectField = MoveVP // 108's fallback: the editor's default mode, in which a click selects a field
    }
}
