using System.Collections.Generic;

namespace Alrotra.FDT.CR1xxDTM.Constants
{
    public static class Constants
    {
        //initialize the supported devices
        public static Dictionary<string, List<string>> DeviceVersionsDictionary = new Dictionary<string, List<string>>()
                                                                                      {
                                                                                          {"CR110", new List<string>() {"1.0.0.0"}},
                                                                                          
                                                                                      };
    }
}
