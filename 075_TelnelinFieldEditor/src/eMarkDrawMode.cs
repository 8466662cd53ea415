/*
 * Three mark drawing modes stored in a byte: none, user defined and all.
 */
namespace Telnelin.FieldEditor
{
    public enum eMarkDrawMode : byte
    {
        None = 0,
        UserDefined = 1,
        All = 2
    }
}
