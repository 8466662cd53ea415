// Stand-in for the resources of the RS4 configuration library (Le.RS4.Config), which no registry
// here serves: rs4cfglayout, the layout of the RS4 configuration image (rs4cfglayout.xml).
using System.IO;

namespace Le.RS4.Config.Properties
{
    public static class Resources
    {
        public static string rs4cfglayout
        {
            get
            {
                using (Stream stream = typeof(Resources).Assembly.GetManifestResourceStream("Le.RS4.Config.rs4cfglayout.xml"))
                using (StreamReader reader = new StreamReader(stream))
                {
                    return reader.ReadToEnd();
                }
            }
        }
    }
}
