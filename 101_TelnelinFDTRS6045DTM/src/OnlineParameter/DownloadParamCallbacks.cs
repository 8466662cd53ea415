/*
 * Callback signatures reporting whether a single or batch download succeeded.
 */
using System;

namespace Telnelin.FDT.RS6045DTM.OnlineParameter
{
    public delegate void DownloadParamCB(bool success);
    public delegate void DownloadParamsCB(String invokeId, bool success);
}
