// Stand-in for Le.RS4.Config.DynamicType (the RS4 configuration library), which no registry here
// serves: one parameter of the RS4 configuration layout, as DynamicConfig.GetParameter hands it to
// 102's ImportFromRS4Item (name, byte offset in the configuration image, number of words).
namespace Le.RS4.Config
{
    public class DynamicType
    {
        public DynamicType(string name, int offset, int count)
        {
            Name = name;
            Offset = offset;
            Count = count;
        }

        public string Name { get; private set; }

        public int Offset { get; private set; }

        public int Count { get; private set; }
    }
}
