/*
 * Builds the label shown for a numbered instance, using the protection mode read from the fixed
 * path "R:1[1].CModAset:1[1]" and the bank label taken from the metapath. For three modes it
 * derives both the bank and the position from the instance alone; otherwise it joins the given
 * bank label and the instance.
 */
using System;
using System.Linq;
using Telnelin.Parameter.Instance;
using Telnelin.Services;
using Telnelin.Parameter;

namespace Telnelin.RS6045.Instance
{
    public class IoConform : IInstanceDisplay
    {
        #region IInstanceDisplay Members

        public string GetDisplayName(Lookup lookup, String metapath, Int64 instance)
        {
            var pModParameter = lookup.LookFor<IParameterContainer>().GetParameter(
                PathTool.JoinPath("R:1[1].CModAset:1[1]", "ProtMod"));

            var path = ParameterPath.CreateFromPath(metapath).Path;

            string bankDisp = path.GetInstanceDisplay("Bank");

            return GetDisplayName(pModParameter.Data.StringValue, bankDisp, instance);
        }

        public string GetDisplayName(string protMod, string bankDisp, long fpInst)
        {
            if ((protMod.Equals("DualCFP1KB")) ||
                (protMod.Equals("DualCFP1KB_PFA")) ||
                (protMod.Equals("Single1KB")))
            {
                // Instances are grouped in tens: 23 gives bank (22)/10+1 = 3 and position 23-20 =
                // 3, so "3.3"; 10 gives "1.10", not "2.0".
                Int64 bankDispValue = (fpInst - 1) / 10 + 1;

                Int64 fpInstDispValue = fpInst - ((fpInst - 1) / 10 * 10);

                return bankDispValue.ToString() + "." + fpInstDispValue.ToString();
            }

            return bankDisp + "." + fpInst;
        }

        #endregion
    }
}
