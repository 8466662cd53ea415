/*
 * Builds a status text for a transaction command result that always starts with the "TIMEOUT ?"
 * prefix.
 */
using System;
using Telnelin.TransactionService;

namespace Telnelin.Development.RS6045UI
{
    public class MessageSupport
    {
        public static string MeldeCommandResult(ITransactionCommand command)
        {
            string text = "TIMEOUT ?   ";
            // A null command adds a notice, a command with an exception adds its message in
            // brackets, and otherwise only the prefix is returned.
            if (command == null)
            {
                text += "ITransactionCommand == null !!!" ;
            }
            else if (command.Exception != null)
            {
                text = text + " [" + command.Exception.Message + "]";
            }
            return text;
        }
    }
}
