namespace Alrotra.CR50.Parameter
{
    /// <summary>
    /// Enumeration for the different value types of the parameter objects
    /// </summary>
    public enum DataType {Long, Double, Text}
}
