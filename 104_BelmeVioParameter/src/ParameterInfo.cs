/*
 * Holds a start address and a length, fixed once the constructor sets them.
 */
namespace BelmeVio.Parameter
{
    public class ParameterInfo
    {
        public int Address { get; }
        public int Length { get; }

        public ParameterInfo(int address, int length)
        {
            Address = address;
            Length = length;
        }
    }
}
