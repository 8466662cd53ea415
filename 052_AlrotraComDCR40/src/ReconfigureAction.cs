/*
 * Parses a reconfiguration command into a two-letter Id and a Value, and records when it was
 * created. IsExpired measures the time since creation, and IsSuccess checks the device reply.
 */
using System;
using System.Text.RegularExpressions;

namespace Alrotra.Com.DCR40
{
    public class ReconfigureAction
    {
        private readonly DateTime _startTime;

        public String Id { get; private set; }

        public String Value { get; private set; }

        protected ReconfigureAction(string id, string value)
        {
            Id = id;
            Value = value;
            _startTime = DateTime.UtcNow;
        }

        public bool IsExpired(Int64 timeout)
        {
            // Uses UTC time, so local clock changes do not affect the result. The action expires
            // only when the elapsed time is strictly greater than timeout.
            return (DateTime.UtcNow - _startTime).TotalMilliseconds > timeout;
        }

        public bool IsSuccess(String response)
        {
            // The comparison is an exact ordinal string match, so a reply that differs only in
            // whitespace or attribute order counts as a failure.
            return "<Response Val=\"0\" Description=\"none\" />".Equals(response);
        }

        public static ReconfigureAction Create(String command)
        {
            // The pattern is not anchored, so it can match anywhere in command. For example,
            // "CMSEPDB1" gives Id "DB" and Value "1".
            var match = Regex.Match(command, @"CMSE[SP](BA|DB|SB|PA|FC)([0-9A-Z]+)");
            if (match.Groups.Count == 3)
            {
                var action = new ReconfigureAction(match.Groups[1].Value, match.Groups[2].Value);
                return action;
            }

            return null;
        }

    }
}
