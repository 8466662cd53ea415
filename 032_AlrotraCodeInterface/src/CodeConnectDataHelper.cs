/*
 * Applies one reconfigure action to a CodeConnectData and reports whether a setting actually
 * changed, so callers can skip pushing identical settings to the device.
 */
using System;
using System.IO.Ports;
using Alrotra.Com.DCR40;
using Wrapper.CodeUtil2.Def.Xml;

namespace Alrotra.CodeInterface
{
    public static class CodeConnectDataHelper
    {
        /// <summary>
        /// Only the ids BA, DB, SB and PA are recognised; any other id, or a value equal to the
        /// current one, returns false without writing anything.
        /// </summary>
        public static bool Update(this CodeConnectData _this, ReconfigureAction a)
        {
            if (a.Id == "BA")
            {
                var baud = Convert.ToInt32(a.Value);
                if (baud != _this.Baudrate)
                {
                    _this.Baudrate = baud;
                    return true;
                }
            }
            else if (a.Id == "DB")
            {
                var data = Convert.ToInt32(a.Value);
                if (data != _this.Databits)
                {
                    _this.Databits = data;
                    return true;
                }
            }
            else if (a.Id == "SB")
            {
                // Only "2" gives Two; any other value, such as "1", gives One, so OnePointFive is
                // never set here.
                var stop = a.Value == "2" ? StopBits.Two : StopBits.One;
                if (stop != _this.Stopbits)
                {
                    _this.Stopbits = stop;
                    return true;
                }
            }
            else if (a.Id == "PA")
            {
                // "E" gives Even, "O" gives Odd and anything else gives None, so Mark and Space
                // cannot be set through this path.
                var parity = a.Value == "E" ? Parity.Even : a.Value == "O" ? Parity.Odd : Parity.None;
                if (parity != _this.Parity)
                {
                    _this.Parity = parity;
                    return true;
                }
            }
            return false;
        }
    }
}
