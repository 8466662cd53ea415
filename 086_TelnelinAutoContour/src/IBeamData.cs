namespace Telnelin.AutoContour
{
    /// <summary>
    /// Contains data of the scanned environment, as single /or multipe "beams".
    /// </summary>
    public interface IBeamData
    {
        /// <summary>
        /// Amount of beams.
        /// </summary>
        int Length { get; }

        /// <summary>
        /// Beam value.
        /// Represent going beam lenght in physical world.
        /// </summary>
        /// <param name="index">Beam number.</param>
        double this[int index] { get; }

        /// <summary>
        /// Returns all beams' values.
        /// Beams' index is not significant.
        /// </summary>
        double[] Values { get; }
    }
}
