/*
 * Reads a toolkit function's id, flags, label and name from the object kept as native state of
 * m_pFunctionBase, fetching that object afresh through Function on every call; none of the flag
 * results depend on the operation phase passed in.
 */
namespace dtmMANAGERWrapper
{
    using System;

    /// <summary>
    /// The read side of a function: the values the toolkit keeps for it in its native object.
    /// </summary>
    public partial class CdmFunctionBase
    {
        private unsafe dtmMANAGER.ToolkitFunction Function
        {
            get { return (dtmMANAGER.ToolkitFunction)Module1.NativeState(m_pFunctionBase); }
        }

        public Int32 GetFunctionId() { return Function.Id; }
        public bool IsEnabled(dmLibConst.OperationPhase eOperationPhase) { return Function.Enabled; }
        /// <summary>
        /// A function counts as visible only when Visible is set and Hidden is not.
        /// </summary>
        public bool IsVisible(dmLibConst.OperationPhase eOperationPhase) { return Function.Visible && !Function.Hidden; }
        public bool IsChecked(dmLibConst.OperationPhase eOperationPhase) { return Function.Checked; }
        public bool HasLabel() { return !string.IsNullOrEmpty(Function.Label); }
        public String GetLabel() { return Function.Label; }
        public bool HasName() { return !string.IsNullOrEmpty(Function.Name); }
        public String GetName() { return Function.Name; }
    }
}
