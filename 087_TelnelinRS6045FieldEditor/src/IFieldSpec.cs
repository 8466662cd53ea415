namespace Telnelin.RS6045.FieldEditor
{
    public interface IFieldSpec
    {
        /// <summary>
        /// Angles use the Telnelin angle form. Radius limits are double here but ushort on beams.
        /// </summary>
        double MinTelnelinAngle { get; }
        double MaxTelnelinAngle { get; }
        double MinRadius { get; }
        double MaxRadius { get; }
    }
}
