namespace Telnelin.Parameter
{
    /// <summary>
    /// Interface for non-instance dependent ParameterSet metaproperties.
    /// </summary>
    public interface IParameterSetMetaInfo : IHelpAccess
    {
        /// <summary>
        /// Gets the instance count.
        /// </summary>
        /// <value>
        /// Number of instances of this ParameterSet.
        /// </value>
        long InstanceCount { get; }

        /// <summary>
        /// Gets the display order.
        /// </summary>
        /// <value>The display order.</value>
        int DisplayOrder { get; }
    }
}
