/*
 * Lists what commands need from their host: protocol id, system tag, logger, culture for messages,
 * the communication provider, and callbacks through which each command kind reports its outcome.
 */
using System.Globalization;
using log4net;
using Telnelin.TransactionService;
using dtmMANAGERWrapper;

namespace Telnelin.FDT.DTMCommon.Commands
{
    public interface ICommunicationEnvironment
    {
        string SupportetProtocolUuid { get; }

        string SystemTag { get; }

        ILog Logger { get; }

        CultureInfo Language { get; }

        CdmCommunicationProvider CommunicationProvider { get; }

        void OnConnectResponse(ConnectCommand command);

        void OnTransactionResponse(ITransactionCommand command);

        void OnDisconnectResponse(DisconnectCommand command);
    }
}
