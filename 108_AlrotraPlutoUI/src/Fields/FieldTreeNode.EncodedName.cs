namespace Alrotra.PlutoUI.Fields
{
    public partial class FieldTreeNode
    {
        /// <summary>
        /// The field record's name as the configuration encodes it (IParameterSet.EncodedName).
        /// </summary>
        public byte[] EncodedName { get; set; }
    }
}
