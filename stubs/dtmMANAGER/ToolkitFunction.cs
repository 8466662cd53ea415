// Stand-in for the native dtmMANAGER CFunctionBase/CFunctionManager state: one registered DTM
// function (id, application id, the ProgId of its user interface, accepted state, flags).
using System.Collections.Generic;

namespace dtmMANAGER
{
    internal sealed class ToolkitFunction
    {
        public int Id;
        public int ApplicationId;
        public string ProgId = string.Empty;
        public int AcceptedState;
        public string Label = string.Empty;
        public string Name = string.Empty;
        public bool Enabled = true;
        public bool Visible = true;
        public bool Checked;
        public bool Hidden;
    }

    internal sealed class ToolkitFunctionList
    {
        public readonly List<ToolkitFunction> Functions = new List<ToolkitFunction>();
        public int DefaultFunctionId = -1;
    }
}
