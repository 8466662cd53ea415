/*
 * File kinds; None is -1, so Firmware is 0 and License 1.
 */
namespace Wrapper.CodeUtil2.Def
{
    public enum FileType
    {
        None = -1,
        
        Firmware,
        License,
        
        ByFileType,
        NumFileTypes,
    }
}
