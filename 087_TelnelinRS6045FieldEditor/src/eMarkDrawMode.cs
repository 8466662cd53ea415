namespace Telnelin.RS6045.FieldEditor
{
    /// <summary>
    /// Byte-backed; None is 0, so a default value draws no marks.
    /// </summary>
    public enum eMarkDrawMode : byte
    { 
        None,
        UserDefined,
        All,
        StartStop = UserDefined, // the callers' name: only the user-defined points get marks
        Line = UserDefined, LEGACY = UserDefined, Pixel = All // 108's names: line points only (also its print default), every beam point
    }
}
