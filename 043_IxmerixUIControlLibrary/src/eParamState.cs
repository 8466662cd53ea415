namespace Ixmerix.UIControlLibrary
{
    /// <summary>
    /// State of a parameter value as the views show it (ParamStatusPicture draws one image per
    /// state). None is the default; the other names are those the DTMs use, each its own state
    /// (ParamStatusPicture keeps one map entry per value).
    /// </summary>
    public enum eParamState
    {
        None = 0,
        none,
        Normal,
        NormalDefault,
        Default,
        DEFAULT,
        DefaultEntry,
        DifferentFromDefault,
        DifferntFromDefault,
        NormalDifferentFromDefault,
        Modified,
        modified,
        eModified,
        ModifiedNormal,
        modified_differnt,
        New,
        InvalidModified,
        InsecureValue,
        DynamicValue,
        UnconfirmedModified,
        Unconfirmed,
        Matched,
        eSaved,
        Valid,
        Available,
        VALID_NOT_RESIDENT,
        SERVICE,
        INIT_SET,
    }
}
