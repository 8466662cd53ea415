namespace Telnelin.Parameter
{
    /// <summary>
    /// Defines the behaviour of InteractiveParameter.RefreshTreeView when tree
    /// is refreshed with the configuration from a saved file for which the
    /// configuration is incomplete since it was saved before a protocol upgrade
    /// </summary>
    public enum MissingConfigurationValueAction
    {
        /// <summary>
        /// A saved configuration lacking a value is resolved by one of these actions, picked by the
        /// handler below.
        /// </summary>
        None,
        UseValue,
        UseDefaultValue
    }
    
    public delegate void MissingConfigurationValueHandler(object sender, MissingConfigurationValueArgs args);
}
