/*
 * Lists the mouse tools. Values are implicit, 0 to 14 in declared order, so inserting a member
 * renumbers every member after it.
 */
namespace Telnelin.FieldEditor
{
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
