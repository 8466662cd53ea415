/*
 * Lets a user pick a telegram command from a list, builds and serializes the matching request,
 * sends it through the RS6045 transaction service found via a Lookup, and shows the request's
 * header, command, reserve and payload fields. The service later invokes one of the
 * OnTransactionCB_ callbacks with the finished transaction command. Each callback deserializes
 * RecvData into its response type and writes a readable summary into receivedData; all but the
 * IGetDiagMeasController one then call ResponseDatenAnzeigen for the response header, status
 * bytes, hex and UTF-8 payload and elapsed time. Two fields carry state between sending and the
 * callback: the start time set in resetParams and the expected response command set before a reset
 * request. The order per click is resetParams, build request, TransactionRequest,
 * RequestDatenAnzeigen; the response display follows in the callback.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;

using System.IO;
using System.Xml.Schema;

using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;

using Telnelin.Services;
using Telnelin.Common;
using Telnelin.TransactionService;
using Telnelin.RS6045.TransactionService;

using Alrotra.Telegrams.RS.Base;
using Alrotra.Telegrams.RS.Common;
using Alrotra.Telegrams.RS.Common.Ident;

using Telnelin.RS6045.Telegrams;
using Telnelin.RS6045.Telegrams.Internal.Commands;
// Both telegram sets are imported (CS0104): the older RS6045 set answers the names by default;
// the newer set (088/037) is named where a command uses it (generic, identification, reset, com config).
using TeleBase = Telnelin.RS6045.Telegrams.TeleBase;
using TeleRequest = Telnelin.RS6045.Telegrams.TeleRequest;
using TeleResponse = Telnelin.RS6045.Telegrams.TeleResponse;
using ResponseNegativeException = Telnelin.RS6045.Telegrams.ResponseNegativeException;
using ResponseUnexpectedCommandException = Telnelin.RS6045.Telegrams.ResponseUnexpectedCommandException;
using ResponseIncompleteException = Telnelin.RS6045.Telegrams.ResponseIncompleteException;
using ResponseInconsistentNumberMeaValuesException = Telnelin.RS6045.Telegrams.ResponseInconsistentNumberMeaValuesException;
using TeleIdentParameterReq = Alrotra.Telegrams.RS.Common.TeleIdentParameterReq;
using TeleResetDeviceReq = Alrotra.Telegrams.RS.Common.TeleResetDeviceReq;
using TeleResetDeviceRes = Alrotra.Telegrams.RS.Common.TeleResetDeviceRes;
using TeleSetComConfigRes = Alrotra.Telegrams.RS.Common.TeleSetComConfigRes;

namespace Telnelin.DevelopmentElsw.RS6045UI
{
	public partial class TestCommunicationCtrl2 : System.Windows.Forms.UserControl
	{
		#region Konstruktoren etc.
		/// <summary>
		/// Service lookup handed in by the second constructor; it is passed along with every
		/// TransactionRequest and stays null when only the parameterless constructor is used.
		/// </summary>
		private	Lookup							m_lookup = null;
		/// <summary>
		/// Resolved once in the constructor from m_lookup; while it is null the send button only
		/// clears the display. Both display methods also read its EmbGWProtSerializer for header
		/// sizes and addresses.
		/// </summary>
		private IRS6045TransactionService		m_transService = null;
		/// <summary>
		/// Set in resetParams just before a request is built and read in setTransactionInformation,
		/// so the shown duration spans from the click to the display of the response.
		/// </summary>
		private DateTimeOffset					m_beginnTansaction;
		/// <summary>
		/// Tells OnTransactionCB_StdSimpleResponse which response type to deserialize, since that
		/// callback serves more than one command; only the reset case (ID 100) assigns it, and it
		/// must be assigned before the request is sent.
		/// </summary>
		private eTeleCmdCommon					m_expectedTeleCmdRes;

		/// <summary>
		/// One entry of the command list: Name is the text the ComboBox shows through ToString, ID
		/// is the key both switch statements branch on.
		/// </summary>
		private class KommandoAuswahl	
		{
			public string	Name;
			public int		ID;
			public KommandoAuswahl(string name, int id)	{ Name = name;  ID = id;	}
			public override string ToString()			{ return Name; }		
		}

		/// <summary>
		/// IDs here must match a case in transactionCmdRequestButton_Click, otherwise its default
		/// branch returns without sending; ID 1 is also the only one
		/// kommandosComboBox_SelectedIndexChanged reacts to. The ranges in the texts of 50, 51 and
		/// 55 match the constructor arguments used in those cases.
		/// </summary>
		private KommandoAuswahl[] m_kommandos = { new KommandoAuswahl("Telegramm individuell aufbauen", 1)	
												, new KommandoAuswahl("Seriennummer ermitteln", 10)
												, new KommandoAuswahl("Ident-Parameter von Gerät ermitteln", 20)
												, new KommandoAuswahl("Messkontur ermitteln  [   0 - 2699,  Auflösung: 1] ", 50)		
												, new KommandoAuswahl("Messkontur ermitteln  [1000 - 1200,  Auflösung: 4] ", 51)		
												, new KommandoAuswahl("Überwachtes Feldpaar ermitteln  [ProtSetA, 0 - 2699, Auflösung 1]", 55)		
												, new KommandoAuswahl("Betriebszustände ermitteln", 60)
												, new KommandoAuswahl("PROFINET Betriebszustände ermitteln", 65)
												, new KommandoAuswahl("Betriebsstundenzähler ermitteln", 70)		
												, new KommandoAuswahl("Scanner ausrichten", 80)		
												, new KommandoAuswahl("Gerät zurücksetzen", 100)

												, new KommandoAuswahl("IGetDiagMeasController Index1", 504)		
												, new KommandoAuswahl("DiagDataAbsWincheckLimits", 614)		
												, new KommandoAuswahl("DiagDataWincheckCalib", 618)		
												, new KommandoAuswahl("DiagDataSensors", 620)		
												, new KommandoAuswahl("DiagDataWincheckMeas", 628)		
												};

		/// <summary>
		/// Builds the controls, fills the command list and sets inputs for the custom telegram; no
		/// service is resolved here, so sending needs the Lookup constructor.
		/// </summary>
		public TestCommunicationCtrl2()
		{
			InitializeComponent();
			// Fill docking makes the control take the whole client area of its parent;
			// AutoScrollMinSize from the designer then adds scroll bars when the parent is
			// smaller.
			Dock = DockStyle.Fill;
			// The ComboBox keeps the KommandoAuswahl objects themselves, so SelectedItem can be
			// cast back to read the ID; nothing is selected yet.
			kommandosComboBox.Items.AddRange(m_kommandos);
			// nur zu Testzwecken !
			editDest.Text = "1";
			editType.Text = "50";
			editCmd.Text  = "111";
			editFileName.Text = "";
			// Called directly with null arguments to apply the visibility rules for the empty
			// selection, which hides every input of the custom telegram until ID 1 is chosen.
			kommandosComboBox_SelectedIndexChanged(null, null);
		}

		/// <summary>
		/// The this() call runs first, so the UI exists before the service is looked up; a null
		/// lookup leaves m_transService null.
		/// </summary>
		public TestCommunicationCtrl2(Lookup lookup)
			: this()
		{
			m_lookup = lookup;
			if (m_lookup != null)
				m_transService = m_lookup.LookFor<IRS6045TransactionService>();
		}

		#endregion
		#region  Ereignisbehandlungen

		/// <summary>
		/// First hides every input that belongs to the custom telegram, then shows them again only
		/// for ID 1, so switching away from that entry always hides them.
		/// </summary>
		private void kommandosComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			lblDest.Visible = false;
			lblType.Visible = false;
			lblCmd.Visible = false;
			lblOpenFile.Visible = false;
			lblFileName.Visible = false;
			editDest.Visible = false;
			editType.Visible = false;
			editCmd.Visible = false;
			buttonOpenFile.Visible = false;
			editFileName.Visible = false;
			lblDezimalEingabe.Visible = false;

			// The as-cast yields null when nothing is selected, as in the call from the
			// constructor, and the method then ends with everything hidden.
			KommandoAuswahl kommando = kommandosComboBox.SelectedItem as KommandoAuswahl;
			if (kommando != null)
			{
				switch (kommando.ID)
				{					
					case  1:  
						{		// Telegramm individuell aufbauen
							lblDest.Visible = true;
							lblType.Visible = true;
							lblCmd.Visible = true;
							lblOpenFile.Visible = true;	
							lblFileName.Visible = true;	
							editDest.Visible = true;
							editType.Visible = true;
							editCmd.Visible = true;
							buttonOpenFile.Visible = true;	
							editFileName.Visible = true;	
							lblDezimalEingabe.Visible = true;
							break;
						}
					default  :  break;
				}
			}
		}

		#endregion
		#region  Function und Procedure

		/// <summary>
		/// Clears the decoded text, the duration and every request and response field, and stamps
		/// the start time, so values from an earlier transaction never mix with the new one.
		/// </summary>
		private void	resetParams()
		{
			receivedData.Text							= "";
			durationTextBox.Text						= "";
			m_beginnTansaction							= DateTimeOffset.Now;

			reqHeader2Size.Text							= "";
			reqHeader2Dest.Text							= "";
			reqHeader2Source.Text						= "";
			reqHeader2Type.Text							= "";
			reqRes1.Text								= "";
			reqRes2.Text								= "";
			reqKommandoCmd.Text							= "";
			reqNutzdaten.Text							= "";
			reqNutzdatenAufbereitet.Text				= "";

			resHeader1TotalSize.Text					= "";
			resHeader1Size.Text							= "";
			resHeader1FollowFlag.Text					= "";
			resHeader1RequestID.Text					= "";

			resHeader2Size.Text							= "";
			resHeader2Dest.Text							= "";
			resHeader2Source.Text						= "";
			resHeader2Type.Text							= "";
			resKommandoCmd.Text							= "";
			resSB1.Text									= "";
			resSB2.Text									= "";
			resNutzdaten.Text							= "";
			resNutzdatenAufbereitet.Text				= "";

			// Repaints synchronously so the cleared fields are visible before the rest of the
			// click handler and the transaction run.
			Refresh();
		}

		/// <summary>
		/// Shows the time since resetParams together with the number of received bytes; the
		/// TimeSpan prints in its default format, e.g. 00:00:00.1234567.
		/// </summary>
		public	void	setTransactionInformation(int byteAnzahl)
		{
			TimeSpan dauer = DateTimeOffset.Now - m_beginnTansaction;
			durationTextBox.Text = "Dauer der Aktion: '" + dauer + "'    (empfangene Zeichen in Response: " + byteAnzahl + ")";
		}

		/// <summary>
		/// Runs the whole send path for the selected command: reset display, check connection,
		/// build request and serialized bytes, pick the callback, send, then show the request.
		/// </summary>
		private void transactionCmdRequestButton_Click(object sender, EventArgs e)
		{
			resetParams();

			// Without a service the click only leaves the cleared display; no message is shown.
			if (m_transService == null)
				return;

			// An existing but disconnected service is reported to the user and nothing is built or
			// sent.
			if (!m_transService.Connected)
			{
				System.Windows.Forms.MessageBox.Show("Es besteht keine aktive Verbindung.  Verbindung mit Gerät aufbauen!");
				return;
			}

			// request and data are kept apart because the bytes sent need not come from request:
			// in case 504 request only supplies the header values and data is serialized from a
			// different object.
			ITeleRequest				request				= null;
			// A new GUID in the hyphenated D format is created for every click and given to the
			// service as the transaction's identifier.
			String					transactionID		= Guid.NewGuid().ToString("D");
			byte[]					data				= null;
			// The callback the service invokes with the result; each case sets the one that knows
			// its response type.
			TransactionCB			tcb					= null;

			try
			{
				// With nothing selected the handler returns after the display was cleared; the
				// return inside try skips the send step.
				KommandoAuswahl kommando = kommandosComboBox.SelectedItem as KommandoAuswahl;
				if (kommando == null)
					return;
	
				switch (kommando.ID)
				{					
					case  1:  
						{		// Telegramm individuell aufbauen
							// Payload for the custom telegram; it stays null when no file is given
							// or reading fails, so the telegram is sent without payload.
							byte[] data2 = null;
							try
							{
								// An empty path throws and lands in the catch; the message is only
								// shown when a path was actually entered, so an empty field
								// silently means no payload.
								data2 = File.ReadAllBytes(editFileName.Text);
							}
							catch (Exception)
							{
								if (editFileName.Text.Length > 0)
									MessageBox.Show("Problem beim Lesen aus der Datei '" + editFileName.Text + "'");
							}

							try
							{
								byte	destination	= 0;
								byte	type		= 0;
								UInt16	cmd			= 0;
								// TryParse sets the out value to 0 on failure, so text that is not
								// a decimal number in range becomes 0; e.g. 256 or 0x32 for type
								// gives 0.
								Byte.TryParse(editType.Text, out type);
								Byte.TryParse(editDest.Text, out destination);
								UInt16.TryParse(editCmd.Text, out cmd);
								
								// Built from the newer telegram set, so its response is handled by
								// OnTransactionCB_UniversalTele with the newer exception types.
								request	= new TeleGenericReq (cmd, destination, type, data2);
								data	= request.Serialize ();
								// That callback reads editCmd again when the response arrives to
								// work out the expected response command, so the field should stay
								// unchanged until then.
								tcb = OnTransactionCB_UniversalTele;
							}
							catch (Exception ex)
							{
								MessageBox.Show("FEHLER: " + ex.Message);		
							}

							break;
						}
					case  10  :  
						{		// Seriennummer
							request	= new TeleSerialNumberReq ();
							data	= request.Serialize ();
							tcb = OnTransactionCB_SerialNumber;
							break;
						}
					case  20  :  
						{		//	IdentParameter
							// Typed as the newer set's identification request through the alias
							// and serialized through that reference; request only carries it on
							// for header values and display.
							TeleIdentParameterReq iReq = new TeleIdentParameterReq ();
							request	= iReq;
							data	= iReq.Serialize ();
							tcb = OnTransactionCB_DeviceIdent;
							break;
						}
					case  50  :  
						{	// Messkonur
							// Start index 0, stop index 2699, resolution 1, matching the list text
							// of ID 50.
							request	= new TeleMeaStd1Req (0,2699,1);
							data	= request.Serialize ();
							tcb = OnTransactionCB_MeaStd1;
							break;
						}
					case  51  :  
						{	// Messkonur
							// Start 1000, stop 1200, resolution 4, matching the list text of ID
							// 51; OnTransactionCB_MeaStd1 serves both cases.
							request	= new TeleMeaStd1Req (1000, 1200, 4);
							data	= request.Serialize ();
							tcb = OnTransactionCB_MeaStd1;
							break;
						}
					case  55  :  
						{	// ProtectionFieldParam
							// Asks for protection set A over index range 0 to 2699 with resolution
							// 1, as in the list text of ID 55.
							request	= new TeleMonitoredFieldpairReq(TeleMeasurementDefs.eProtSetIdent.ProtSetA, 0, 2699, 1);
							data	= request.Serialize ();
							tcb = OnTransactionCB_MonitoredFieldpair;
							break;
						}
					case  60  :  
						{		// Betriebszustände
							request	= new TeleOperatingParameterReq ();
							data	= request.Serialize ();
							tcb = OnTransactionCB_OperatingParameter;
							break;
						}
					case  65  :  
						{		// PROFINET-Betriebszustände
							request	= new TelePnOperatingParameterReq ();
							data	= request.Serialize ();
							tcb = OnTransactionCB_PnOperatingParameter;
							break;
						}
					case  70  :  
						{		// Betriebsstundenzähler
							request	= new TeleHourCounterReq ();
							data	= request.Serialize ();
							tcb = OnTransactionCB_HourCounter;
							break;
						}
					case  80  :  
						{		// Scanner ausrichten
							request	= new TeleAlignDeviceReq ();
							data	= request.Serialize ();
							tcb = OnTransactionCB_AlignDevice;
							break;
						}
					case  100  :  
						{		// Gerät zurücksetzen
							// Must be set here, before sending, because
							// OnTransactionCB_StdSimpleResponse chooses TeleResetDeviceRes from
							// this field when the response arrives.
							m_expectedTeleCmdRes	= eTeleCmdCommon.RESETDEVICE_RES;
							request					= new TeleResetDeviceReq ();
							data					= request.Serialize ();
							tcb						= OnTransactionCB_StdSimpleResponse;
							break;
						}
					case  504  :  
						{		// IGetDiagMeasController();
							// This request is never serialized; it only provides Header2Type and
							// Header2Dest for the send call and the request display.
							request	= new TeleDiagDataSensorsReq ();		// nur zum befüllen der Header2
							// The bytes actually sent come from the command handler wrapping
							// GetDiagMeasControllerReq with argument 1, so the request display
							// shows these bytes under the header of the sensors request.
							data	= new CommandRequestHandler (new GetDiagMeasControllerReq(1)).Serialize ();
							tcb = OnTransactionCB_IGetDiagMeasController;
							break;
						}
					case  614  :  
						{		// DiagDataAbsWincheckLimits();
							request	= new TeleDiagDataAbsWincheckLimitsReq ();
							data	= request.Serialize ();
							tcb = OnTransactionCB_DiagDataAbsWincheckLimits;
							break;
						}
					case  618  :  
						{		// DiagDataWincheckCalib();
							request	= new TeleDiagDataWincheckCalibReq ();
							data	= request.Serialize ();
							tcb = OnTransactionCB_DiagDataWincheckCalib;
							break;
						}
					case  620  :  
						{		// DiagDataSensors();
							request	= new TeleDiagDataSensorsReq ();
							data	= request.Serialize ();
							tcb = OnTransactionCB_DiagDataSensors;
							break;
						}
					case  628  :  
						{		// DiagDataWincheckMeas();
							request	= new TeleDiagDataWincheckMeasReq ();
							data	= request.Serialize ();
							tcb = OnTransactionCB_DiagDataWincheckMeas;
							break;
						}
					// An ID without a case returns here without sending; the display stays
					// cleared.
					default  :  return;
				}
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.StackTrace, ex.Message);
			}

			try 
			{
				// The header type and destination come from the request object, independent of the
				// bytes in data; tcb is what the service invokes later with the transaction
				// result.
				m_transService.TransactionRequest (transactionID, data, m_lookup, tcb, request.Header2Type, request.Header2Dest);
				// Only reached when TransactionRequest returns without throwing, so a failed send
				// leaves the request fields blank.
				RequestDatenAnzeigen (request, data);
			}
			catch (Exception ex)
			{
				// Any exception of the send call or of the request display ends up here as one
				// message box.
				System.Windows.Forms.MessageBox.Show("Fehler beim Übertragen aufgetreten  (" + ex.Message + ")");
			}

		}

		// Reqest-Daten zur Anzeige aufbereiten
		public void RequestDatenAnzeigen(ITeleRequest teleRequ, byte[] data)
		{
			// Nothing is shown without a request object or without bytes; an empty array would
			// also make the byte reads below fail.
			if (teleRequ == null)
				return;

			if (data == null || data.Length == 0)
				return ;
	
			// Header2Dest and Header2Type are printed in hex without padding, e.g. 1 prints as 1;
			// size and source below use X2 and get two digits.
			reqHeader2Dest.Text						= teleRequ.Header2Dest.ToString("X");
			reqHeader2Type.Text						= teleRequ.Header2Type.ToString("X");
			// Without a serializer the Size and Source fields stay blank.
			if (m_transService.EmbGWProtSerializer != null)
			{
				reqHeader2Size.Text					= m_transService.EmbGWProtSerializer.HeaderLength.ToString("X2");
				reqHeader2Source.Text				= m_transService.EmbGWProtSerializer.LocalAddr.ToString("X2");
			}

			// The command is read from the first two bytes in little-endian order: bytes 6F 00
			// give 0x006F, shown as 6F.
			eTeleCmd	cmd			= (eTeleCmd)(data[0] + (data[1] << 8));
			reqKommandoCmd.Text						= cmd.ToString("X");
			// Bytes 2 and 3 of the serialized request are shown as the two reserve bytes.
			reqRes1.Text							= data[2].ToString("X2");
			reqRes2.Text							= data[3].ToString("X2");

			String nutzdaten = String.Empty;
			// Payload display starts after the command and reserve fields, so only bytes from cnt
			// on count as payload.
			int cnt = TeleBase.CmdSize + TeleRequest.ResSize;
			// Short requests (under 500 bytes) or a ticked checkbox show every payload byte;
			// longer ones show bytes from cnt up to index 299, a marker, then the last 50. For
			// 1200 bytes that is indices cnt..299 and 1150..1199.
			if (data.Length < 500 || dontReduceReqHexData.Checked)
			{
				for (int i = cnt; i < data.Length; i++)
				{
					nutzdaten += data[i].ToString("X2") + " ";
				}
			}
			else
			{
				for (int i = cnt; i < 300; i++)
				{
					nutzdaten += data[i].ToString("X2") + " ";
				}
				nutzdaten += "   ........    ";
				for (int i = data.Length - 50; i < data.Length; i++)
				{
					nutzdaten += data[i].ToString("X2") + " ";
				}
			}
			reqNutzdaten.Text						= nutzdaten;
			// The same payload bytes are also decoded as UTF-8, so text content can be read in the
			// second box; non-text bytes appear as replacement characters.
			reqNutzdatenAufbereitet.Text			= Encoding.UTF8.GetString(data, cnt, data.Length - cnt);
			Refresh ();
		}

		/// <summary>
		/// Reports a transaction that ended without usable data: the text starts as a timeout guess
		/// and is replaced by the exception message when the command carries one.
		/// </summary>
		private void	MeldeCommandResult (ITransactionCommand command)
		{
			String infoText = "TIMEOUT ?" + "   ";		// wird überschrieben falls bekannt ...
			if (command == null)
			{
				// For a null command the note is appended to the timeout guess, so the box shows
				// both.
				infoText += "ITransactionCommand == null !!!";
				MessageBox.Show(infoText);
				return;
			}

			if (command.Exception != null)
				infoText = command.Exception.Message;
			MessageBox.Show(infoText);
		}

// ---------------------------------------------------------------------------------------
//  allgemeine Behandlung unbekanntes Kommando
// ---------------------------------------------------------------------------------------
		public void	OnTransactionCB_UniversalTele(ITransactionCommand command)
		{
			// All callbacks share this entry: a missing command or one carrying an exception is
			// only reported through MeldeCommandResult, with no deserialization and no response
			// display.
			if (command == null || command.Exception != null)
			{
				MeldeCommandResult (command);
				return;
			}

			// Declared with the newer set's base type because TeleGenericRes belongs to that set;
			// its catches therefore name the newer exception types.
			Alrotra.Telegrams.RS.Base.TeleResponse teleRes = null;
			try
			{
				ushort	reqCmd = 0;
				UInt16.TryParse(editCmd.Text, out reqCmd);
                // The expected response command is derived from the request command entered: an
                // even value is raised by one, an odd one is kept. editCmd 110 gives 111; the
                // default 111 stays 111. Unparsable text gives 0, which becomes 1.
                var res = new TeleGenericRes(reqCmd % 2 == 0 ? (UInt16)(reqCmd + 1) : reqCmd);
                // Assigned before Deserialize so that after a negative or unexpected-command
                // response the object still reaches ResponseDatenAnzeigen and its command and
                // status bytes can be shown.
                teleRes = res;
			    res.Deserialize(command.RecvData);
            }
            catch (Alrotra.Telegrams.RS.Base.ResponseNegativeException ex)
			{
				// A negative response is shown, then control falls through to the response
				// display.
				ResponseNegativeExAnzeigen(ex);
			}
            catch (Alrotra.Telegrams.RS.Base.ResponseUnexpectedCommandException ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.FormattedMessage);
			}
            catch (Alrotra.Telegrams.RS.Base.ResponseIncompleteException ex)
			{
				// An incomplete response is shown and the method returns, so the header and
				// payload fields stay blank.
				ResponseIncompleteExAnzeigen(ex);
				return;
			}
            catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.StackTrace, ex.Message);
			}

            // Reached after success and after every catch except the incomplete one.
            ResponseDatenAnzeigen(command, teleRes);
		}
// ---------------------------------------------------------------------------------------

		public void	OnTransactionCB_SerialNumber(ITransactionCommand command)
		{
			// Same guard as the universal callback; this callback takes ITransactionCommand
			// directly instead of object.
			if (command == null || command.Exception != null)
			{
				MeldeCommandResult (command);
				return;
			}

			TeleResponse teleRes = null;
			{
				try
				{
					// Uses the older telegram set, so the unqualified exception names in its
					// catches are the older set's types.
					TeleSerialNumberRes res = new TeleSerialNumberRes();
					teleRes = res;
					res.Deserialize(command.RecvData);
					const string	cr = "\r\n";
					// Shows the two serial numbers of the response on two lines.
					receivedData.Text = "Seriennummer Anschlussbox: " + res.Content.SnrConBox
									  + cr + "Seriannummer Stator:       " + res.Content.SnrStator;
				}
				catch (ResponseNegativeException ex)
				{
					ResponseNegativeExAnzeigen(ex);
				}
				catch (ResponseUnexpectedCommandException ex)
				{
					System.Windows.Forms.MessageBox.Show(ex.FormattedMessage);
				}
				catch (ResponseIncompleteException ex)
				{
					ResponseIncompleteExAnzeigen(ex);
					return;
				}
				catch (Exception ex)
				{
					System.Windows.Forms.MessageBox.Show(ex.StackTrace, ex.Message);
				}
			}
			ResponseDatenAnzeigen(command, teleRes);
		}

// ---------------------------------------------------------------------------------------
		public void	OnTransactionCB_DeviceIdent(object obj)
		{
			// The argument arrives as object; anything that is not an ITransactionCommand becomes
			// null and is reported like a missing command.
			ITransactionCommand command = obj as ITransactionCommand;
			if (command == null || command.Exception != null)
			{
				MeldeCommandResult (command);
				return;
			}

			Alrotra.Telegrams.RS.Base.TeleResponse teleRes = null;
			{
				try
				{
					// The type argument IdentParamsRsl400 sets the content layout that Deserialize
					// fills; Content then exposes the identification fields read below.
					TeleIdentParameterRes<IdentParamsRsl400> res = new TeleIdentParameterRes<IdentParamsRsl400> ();
					teleRes = res;
					res.Deserialize(command.RecvData);
					const string	cr = "\r\n";
					// Shows a selection of the identification data; the dotted lines stand for
					// fields that are not listed.
					receivedData.Text = "Seriennummer: " + res.Content.StatorSnr 
									  + cr + "Box-Seriennummer: " + res.Content.ConBoxSnr
									  + cr + "Gerätefamilie:" +      res.Content.DevFamily
									  + cr + "Gerätetyp:    " +      res.Content. DevType
									  + cr + "..."
									  + cr + "Gerätename:" +       res.Content. ComConfig.DevName
									  + cr + "IP-Adresse:" +       res.Content. ComConfig.IpDnsAdr
									  + cr + "..."
									  + cr + "FW-Version:   " +    res.Content. FwVersion.VersionString
									  + cr + "Features SimMod:" +  res.Content. Features.SimMod.ToString()
									  + cr;
				}
				catch (Alrotra.Telegrams.RS.Base.ResponseNegativeException ex)
				{
					ResponseNegativeExAnzeigen(ex);
				}
				catch (Alrotra.Telegrams.RS.Base.ResponseUnexpectedCommandException ex)
				{
					System.Windows.Forms.MessageBox.Show(ex.FormattedMessage);
				}
				catch (Alrotra.Telegrams.RS.Base.ResponseIncompleteException ex)
				{
					ResponseIncompleteExAnzeigen(ex);
					return;
				}
				catch (Exception ex)
				{
					System.Windows.Forms.MessageBox.Show(ex.StackTrace, ex.Message);
				}
			}
			ResponseDatenAnzeigen(command, teleRes);
		}

// ---------------------------------------------------------------------------------------
		public void	OnTransactionCB_MeaStd1(object obj)
		{
			// Serves IDs 50 and 51; the index range and resolution shown come from the response
			// content, not from the request.
			ITransactionCommand command = obj as ITransactionCommand;
			if (command == null || command.Exception != null)
			{
				MeldeCommandResult (command);
				return;
			}

			TeleResponse teleRes = null;
			{
				try
				{
					// Type from the older set; its catches include the inconsistent measurement
					// count exception of that set.
					TeleMeaStd1Res res = new TeleMeaStd1Res();
					teleRes = res;
					res.Deserialize(command.RecvData);
					string	resultText = string.Empty;
					const string	cr = "\r\n";
					// BitConverter.ToString joins the state image bytes as 0A-1B-…; the Replace
					// turns that into 0A 1B … .
					resultText += "StateImage Byte[2]-[19] (hex):       "
						        + BitConverter.ToString(res.Content.StateImage.GetBytes ()).Replace("-", " ") + cr;
					resultText += "OpMode: " + res.Content.StateImage.OperationMode.ToString()
						        + " OSSDA: " + res.Content.StateImage.IsOssdA.ToString() + cr;
					resultText += "Scan-Nummer: " + res.Content.StateImage.ScanNo.ToString() + cr;
					resultText += "Start-Index:" + res.Content.StartIdx.ToString()
						        + " StopIndex:" + res.Content.StopIdx.ToString() 
								+ " Auflösung:" + res.Content.Resolution.ToString() + cr;
					// Without measurement values only the state and range lines are shown.
					if (res.Content.MeaValues != null)
					{
						for (int i = 0; i < res.Content.MeaValues.Length; i++)
						{
							TeleMeaStd1Res.DataContent.MeaVal val = res.Content.MeaValues[i];
							// One line per value: index, distance in mm and the three flags of the
							// response.
							resultText += "[" + val.Index.ToString() + "] Dist:" + val.Distance.ToString() + "mm"
								        + "  SF(A):" + val.IsProtSetAPfViolated.ToString()
								        + "  WF(A):" + val.IsProtSetAWfViolated.ToString()
								        + "  Ref(A):" + val.IsReflectorMarkIdent.ToString() + cr;
						}
					}
					receivedData.Text = resultText;
				}
				catch (ResponseNegativeException ex)
				{
					ResponseNegativeExAnzeigen(ex);
				}
				catch (ResponseUnexpectedCommandException ex)
				{
					System.Windows.Forms.MessageBox.Show(ex.FormattedMessage);
				}
				catch (ResponseIncompleteException ex)
				{
					ResponseIncompleteExAnzeigen(ex);
					return;
				}
                catch (ResponseInconsistentNumberMeaValuesException ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.FormattedMessage);
                }
                catch (Exception ex)
				{
					System.Windows.Forms.MessageBox.Show(ex.StackTrace, ex.Message);
				}
			}
			ResponseDatenAnzeigen(command, teleRes);
		}

		public void	OnTransactionCB_MonitoredFieldpair(object obj)
		{
			ITransactionCommand command = obj as ITransactionCommand;
			if (command == null || command.Exception != null)
			{
				MeldeCommandResult (command);
				return;
			}

			TeleResponse teleRes = null;
			{
				try
				{
					// Same pattern as the measurement contour: header lines from the content, then
					// one line per field pair value if FpValues is set.
					TeleMonitoredFieldpairRes res = new TeleMonitoredFieldpairRes();
					teleRes = res;
					res.Deserialize(command.RecvData);
					string	resultText = string.Empty;
					const string	cr = "\r\n";
					resultText = "Bank:" + res.Content.GetBank.ToString() 
						       + "  FP1:" + res.Content.GetFp1.ToString()
							   + "  FP2:" + res.Content.GetFp2.ToString()
							   + "  FP3:" + res.Content.GetFp3.ToString() + cr;
					// GetMonitoredFpCounter is printed as the number of the field pair currently
					// monitored.
					resultText += "Nummer des aktuell überwachten Feldpaares:" + res.Content.GetMonitoredFpCounter.ToString() + cr;
					resultText += "Warnfeldverarbeitung 'sicher':" + res.Content.IsWfAsPf.ToString()  + cr;
					resultText += "ProtSet:" + res.Content.ProtSet.ToString()  + cr;
					resultText += "Start-Index:" + res.Content.StartIdx.ToString()
						        + " StopIndex:" + res.Content.StopIdx.ToString() 
								+ " Auflösung:" + res.Content.Resolution.ToString() + cr;
					if (res.Content.FpValues != null)
					{
						for (int i = 0; i < res.Content.FpValues.Length; i++)
						{
							TeleMonitoredFieldpairRes.DataContent.FpVal val = res.Content.FpValues[i];
							resultText += "[" + val.Index.ToString() + "] PfDist:" + val.DistPf.ToString() + "mm"
								        + "  WfDist:" + val.DistWf.ToString() + "mm"
								        + "  PfRefCon:" + val.IsPfRefCon.ToString() + cr;
						}
					}
					receivedData.Text = resultText;
				}
				catch (ResponseNegativeException ex)
				{
					ResponseNegativeExAnzeigen(ex);
				}
				catch (ResponseUnexpectedCommandException ex)
				{
					System.Windows.Forms.MessageBox.Show(ex.FormattedMessage);
				}
				catch (ResponseIncompleteException ex)
				{
					ResponseIncompleteExAnzeigen(ex);
					return;
				}
                catch (ResponseInconsistentNumberFpValuesException ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.FormattedMessage);
                }
                catch (Exception ex)
				{
					System.Windows.Forms.MessageBox.Show(ex.StackTrace, ex.Message);
				}
			}
			ResponseDatenAnzeigen(command, teleRes);
		}

// ---------------------------------------------------------------------------------------
//			 TeleOperatingParameterRes
// ---------------------------------------------------------------------------------------
		public void	OnTransactionCB_OperatingParameter(object obj)
		{
			// Fills receivedData step by step with the state image bytes, decoded state bits, LED
			// states and display text of the operating state response.
			ITransactionCommand command = obj as ITransactionCommand;
			if (command == null || command.Exception != null)
			{
				MeldeCommandResult (command);
				return;
			}

			TeleResponse teleRes = null;
			{
				try
				{
					TeleOperatingParameterRes res = new TeleOperatingParameterRes();
					teleRes = res;
					// Besides the response exceptions, deserialization here can throw
					// FileNotFoundException for a schema file or XmlSchemaValidationException;
					// both get their own messages below.
					res.Deserialize(command.RecvData);
					const string	cr = "\r\n";
					// The first assignment replaces the previous text; every following line
					// appends to it.
					receivedData.Text  = "StateImage Byte[0]-[19] (hex): "  + BitConverter.ToString(res.Content.StateImageData).Replace("-", " ") + cr;
					receivedData.Text += "aktuelle Betriebsart:  " + res.Content.StateImage.OperationMode.ToString() + cr;
					receivedData.Text += "Optikhaube:  " + res.Content.CoverState.ToString() + cr;
					receivedData.Text += "Geräte-ERROR:  " + res.Content.StateImage.IsError.ToString()  + cr;
					receivedData.Text += "Geräte-ALARM:  " + res.Content.StateImage.IsAlarm.ToString() + cr;
					receivedData.Text += "OSSD A/B:  " + res.Content.StateImage.IsOssdA.ToString() + " / " + res.Content.StateImage.IsOssdB.ToString() +  cr;
					receivedData.Text += "ProtSetA angewählt Bank/FP:  " + res.Content.StateImage.ProtectionFunctionA.SelectedBank.ToString() + " / " +  res.Content.StateImage.ProtectionFunctionA.SelectedFieldPair1.ToString() +  cr;
					receivedData.Text += "ProtSetA Status überwachtes SF/WF: " + res.Content.StateImage.ProtectionFunctionA.IsPfFree.ToString() + " / " +  res.Content.StateImage.ProtectionFunctionA.IsWfFree.ToString() +  cr;
					receivedData.Text += "ProtSetA Anlauf-/Wiederanlaufsperre:  " + res.Content.StateImage.ProtectionFunctionA.IsRestartActive.ToString() + cr;
					receivedData.Text += "EA1/EA2: " + res.Content.StateImage.IsEA1.ToString() + " / " + res.Content.StateImage.IsEA2.ToString() + cr;
					receivedData.Text += "EA3/EA4: " + res.Content.StateImage.IsEA3.ToString() + " / " + res.Content.StateImage.IsEA4.ToString() + cr;
					receivedData.Text += "LED1: "    + res.Content.LED1.State.ToString() + cr;
					receivedData.Text += "LED2: "    + res.Content.LED2.State.ToString() + cr;
					receivedData.Text += "LED3: "    + res.Content.LED3.State.ToString() + cr;
					receivedData.Text += "LED4: "    + res.Content.LED4.State.ToString() + cr;
					receivedData.Text += " ......." + cr;
					receivedData.Text += "Display Text: " + res.Content.Display.Text + cr;
					// The display text is shown twice, once as plain text and once in the scanner
					// character set.
					receivedData.Text += "Display Text (mit Scannerzeichensatz): " + res.Content.Display.Text_InScannerCharacterSet + cr;

				}
				catch (ResponseNegativeException ex)					{ ResponseNegativeExAnzeigen(ex);	}
				catch (ResponseUnexpectedCommandException ex)			{ System.Windows.Forms.MessageBox.Show(ex.FormattedMessage); }
				catch (ResponseIncompleteException ex)					{ ResponseIncompleteExAnzeigen(ex); return;    }
				catch (FileNotFoundException ex)						{ System.Windows.Forms.MessageBox.Show("Schema-Datei: '" +  ex.FileName + "' wurde nicht gefunden !");    }
				catch (XmlSchemaValidationException ex)					{ System.Windows.Forms.MessageBox.Show("Ungültiger Response durch Schema-Validierung erkannt (" +  ex.Message + ")");   }
				catch (Exception ex)									{ System.Windows.Forms.MessageBox.Show(ex.StackTrace, ex.Message);}
			}
			ResponseDatenAnzeigen(command, teleRes);
		}

// ---------------------------------------------------------------------------------------
//			 TelePnOperatingParameterRes
// ---------------------------------------------------------------------------------------
		public void	OnTransactionCB_PnOperatingParameter(object obj)
		{
			// Shows supply voltage and temperature as formatted by the content, then three LEDs
			// for each of the groups 0 to 4 and the four LED cycle times.
			ITransactionCommand command = obj as ITransactionCommand;
			if (command == null || command.Exception != null)
			{
				MeldeCommandResult (command);
				return;
			}

			TeleResponse teleRes = null;
			{
				try
				{
					TelePnOperatingParameterRes res = new TelePnOperatingParameterRes();
					teleRes = res;
					res.Deserialize(command.RecvData);
					const string	cr = "\r\n";
					receivedData.Text  = "Versorgungsspannung: " + res.Content.GetFormattedPower() + " V" + cr;
					receivedData.Text += "Temperatur:  " + res.Content.GetFormattedTemperature() + " °C" + cr;
 
					receivedData.Text += "LED-Group-0.LED1: " + res.Content.LedGroup0.LED1.ToString() + cr;
					receivedData.Text += "LED-Group-0.LED2: " + res.Content.LedGroup0.LED2.ToString() + cr;
					receivedData.Text += "LED-Group-0.LED3: " + res.Content.LedGroup0.LED3.ToString() + cr;

					receivedData.Text += "LED-Group-1.LED1: " + res.Content.LedGroup1.LED1.ToString() + cr;
					receivedData.Text += "LED-Group-1.LED2: " + res.Content.LedGroup1.LED2.ToString() + cr;
					receivedData.Text += "LED-Group-1.LED3: " + res.Content.LedGroup1.LED3.ToString() + cr;

					receivedData.Text += "LED-Group-2.LED1: " + res.Content.LedGroup2.LED1.ToString() + cr;
					receivedData.Text += "LED-Group-2.LED2: " + res.Content.LedGroup2.LED2.ToString() + cr;
					receivedData.Text += "LED-Group-2.LED3: " + res.Content.LedGroup2.LED3.ToString() + cr;

					receivedData.Text += "LED-Group-3.LED1: " + res.Content.LedGroup3.LED1.ToString() + cr;
					receivedData.Text += "LED-Group-3.LED2: " + res.Content.LedGroup3.LED2.ToString() + cr;
					receivedData.Text += "LED-Group-3.LED3: " + res.Content.LedGroup3.LED3.ToString() + cr;

					receivedData.Text += "LED-Group-4.LED1: " + res.Content.LedGroup4.LED1.ToString() + cr;
					receivedData.Text += "LED-Group-4.LED2: " + res.Content.LedGroup4.LED2.ToString() + cr;
					receivedData.Text += "LED-Group-4.LED3: " + res.Content.LedGroup4.LED3.ToString() + cr;

					receivedData.Text += "LedCycleTime0: " + res.Content.LedCycleTime0.ToString() + cr;
					receivedData.Text += "LedCycleTime1: " + res.Content.LedCycleTime1.ToString() + cr;
					receivedData.Text += "LedCycleTime2: " + res.Content.LedCycleTime2.ToString() + cr;
					receivedData.Text += "LedCycleTime3: " + res.Content.LedCycleTime3.ToString() + cr;
				}
				catch (ResponseNegativeException ex)					{ ResponseNegativeExAnzeigen(ex);	}
				catch (ResponseUnexpectedCommandException ex)			{ System.Windows.Forms.MessageBox.Show(ex.FormattedMessage); }
				catch (ResponseIncompleteException ex)					{ ResponseIncompleteExAnzeigen(ex); return;    }
				catch (Exception ex)									{ System.Windows.Forms.MessageBox.Show(ex.StackTrace, ex.Message);}
			}
			ResponseDatenAnzeigen(command, teleRes);
		}

// ---------------------------------------------------------------------------------------
		public void	OnTransactionCB_HourCounter(object obj)
		{
			// Shows system and laser operating time, each as raw seconds and as text formatted by
			// TimeTool.
			ITransactionCommand command = obj as ITransactionCommand;
			if (command == null || command.Exception != null)
			{
				MeldeCommandResult (command);
				return;
			}

			TeleResponse teleRes = null;
			{
				try
				{
					TeleHourCounterRes res = new TeleHourCounterRes();
					teleRes = res;
					res.Deserialize(command.RecvData);
					const string	cr = "\r\n";
					receivedData.Text  = "System-Sekunden:" + res.Content.SystemSeconds.ToString() + cr;
					receivedData.Text += "System:         " + Telnelin.Common.Utils.TimeTool.OperatingHours_SecondsToString(res.Content.SystemSeconds) + cr;
					receivedData.Text += "Laser-Sekunden: " + res.Content.LaserSeconds.ToString() + cr;
					receivedData.Text += "Laser:          " + Telnelin.Common.Utils.TimeTool.OperatingHours_SecondsToString(res.Content.LaserSeconds) + cr;
				}
				catch (ResponseNegativeException ex)					{ ResponseNegativeExAnzeigen(ex);	}
				catch (ResponseUnexpectedCommandException ex)			{ System.Windows.Forms.MessageBox.Show(ex.FormattedMessage); }
				catch (ResponseIncompleteException ex)					{ ResponseIncompleteExAnzeigen(ex); return;    }
				catch (Exception ex)									{ System.Windows.Forms.MessageBox.Show(ex.StackTrace, ex.Message);}
			}
			ResponseDatenAnzeigen(command, teleRes);
		}

// ---------------------------------------------------------------------------------------
		public void	OnTransactionCB_AlignDevice(object obj)
		{
			// The align response carries nothing that is shown; successful deserialization is
			// confirmed with the local time.
			ITransactionCommand command = obj as ITransactionCommand;
			if (command == null || command.Exception != null)
			{
				MeldeCommandResult (command);
				return;
			}

			TeleResponse teleRes = null;
			{
				try
				{
					TeleAlignDeviceRes res = new TeleAlignDeviceRes ();
					teleRes = res;
					res.Deserialize(command.RecvData);
					receivedData.Text = "korrekten Response erhalten: " + DateTime.Now.ToString ();
				}
				catch (ResponseNegativeException ex)
				{
					ResponseNegativeExAnzeigen(ex);
				}
				catch (ResponseUnexpectedCommandException ex)
				{
					System.Windows.Forms.MessageBox.Show(ex.FormattedMessage);
				}
				catch (ResponseIncompleteException ex)
				{
					ResponseIncompleteExAnzeigen(ex);
					return;
				}
				catch (Exception ex)
				{
					System.Windows.Forms.MessageBox.Show(ex.StackTrace, ex.Message);
				}
			}
			ResponseDatenAnzeigen(command, teleRes);
		}

		
// --------------------------------------------------------------------------------
		public void	OnTransactionCB_DiagDataAbsWincheckLimits(object obj)
		{
			// Shows the limits response field by field with its Crc and Version first.
			ITransactionCommand command = obj as ITransactionCommand;
			if (command == null || command.Exception != null)
			{
				MeldeCommandResult (command);
				return;
			}

			TeleResponse teleRes = null;
			{
				try
				{
					TeleDiagDataAbsWincheckLimitsRes res = new TeleDiagDataAbsWincheckLimitsRes ();
					teleRes = res;
					res.Deserialize(command.RecvData);
					const string	cr = "\r\n";
					receivedData.Text  = "CrC:                       " + res.Content.Crc.ToString() + cr;
					receivedData.Text += "Version:                   " + res.Content.Version.ToString() + cr;
					receivedData.Text += "SenseAmplitudeMax:         " + res.Content.SenseAmplitudeMax.ToString() + cr;
					receivedData.Text += "SenseAmplitudeFlecky:      " + res.Content.SenseAmplitudeFlecky.ToString() + cr;
					receivedData.Text += "SenseAmplitudeFleckyWarn:  " + res.Content.SenseAmplitudeFleckyWarn.ToString() + cr;
					receivedData.Text += "SenseAmplitudeSteady:      " + res.Content.SenseAmplitudeSteady.ToString() + cr;
					receivedData.Text += "SenseAmplitudeSteadyWarn:  " + res.Content.SenseAmplitudeSteadyWarn.ToString() + cr;
					receivedData.Text += "RefOffsetMax:              " + res.Content.RefOffsetMax.ToString() + cr;
					receivedData.Text += "RefAmplitudeMin:           " + res.Content.RefAmplitudeMin.ToString() + cr;
					receivedData.Text += "RefOffsetMax:              " + res.Content.RefOffsetMax.ToString() + cr;
					receivedData.Text += "RefOffsetMin:              " + res.Content.RefOffsetMin.ToString() + cr;
				}
				catch (ResponseNegativeException ex)					{ ResponseNegativeExAnzeigen(ex);	}
				catch (ResponseUnexpectedCommandException ex)			{ System.Windows.Forms.MessageBox.Show(ex.FormattedMessage); }
				catch (ResponseIncompleteException ex)					{ ResponseIncompleteExAnzeigen(ex); return;    }
				catch (Exception ex)									{ System.Windows.Forms.MessageBox.Show(ex.StackTrace, ex.Message);}
			}
			ResponseDatenAnzeigen(command, teleRes);
		}
		
		/// <summary>
		/// Shows Crc, version, correction factor, temperature and five entries of the correction
		/// table of the calibration response.
		/// </summary>
		public void	OnTransactionCB_DiagDataWincheckCalib(object obj)
		{
			string resultText;
			#region fill resultText
			{
				resultText = "";
				for (int i = 0; i < 207; i++) resultText += @"public UInt16 V" + i.ToString() + " { get { return Values[" + i.ToString() + "]; } set { Values[" + i.ToString() + "] = value; } }" + "\r\n";
			}
			#endregion

			ITransactionCommand command = obj as ITransactionCommand;
			if (command == null || command.Exception != null)
			{
				MeldeCommandResult (command);
				return;
			}

			TeleResponse teleRes = null;
			{
				try
				{
					TeleDiagDataWincheckCalibRes res = new TeleDiagDataWincheckCalibRes ();
					teleRes = res;
					res.Deserialize(command.RecvData);
					const string	cr = "\r\n";
					receivedData.Text  = "Crc:                 " + res.Content.Crc.ToString() + cr;
					receivedData.Text += "Version:            " + res.Content.Version.ToString() + cr;
					receivedData.Text += "CorrFactorRef:      " + res.Content.CorrFactorRef.ToString() + cr;
					receivedData.Text += "SysTemperature:     " + res.Content.SysTemperature.ToString() + cr;
					receivedData.Text += "CorrFactorPosTable: " + cr;
					// For indices 0, 18 and 206 the array element and the named property are
					// printed side by side, so both ways of reading the table can be compared; an
					// index out of range ends in the catch-all message box.
					receivedData.Text += "   V0:    " + res.Content.CorrFactorPosTable.Values[0].ToString() + " (" + res.Content.CorrFactorPosTable.V0.ToString() + ")" + cr;		
					receivedData.Text += "   V1:    " + res.Content.CorrFactorPosTable.Values[1].ToString()+ cr;		
					receivedData.Text += "   V15:   " + res.Content.CorrFactorPosTable.Values[15].ToString()+ cr;		
					receivedData.Text += "   V18:   " + res.Content.CorrFactorPosTable.Values[18].ToString() + " (" + res.Content.CorrFactorPosTable.V18.ToString() + ")" + cr;		
					receivedData.Text += "   V206:  " + res.Content.CorrFactorPosTable.Values[206].ToString() + " (" + res.Content.CorrFactorPosTable.V206.ToString() + ")" + cr;		
					receivedData.Text += cr;
				}
				catch (ResponseNegativeException ex)					{ ResponseNegativeExAnzeigen(ex);	}
				catch (ResponseUnexpectedCommandException ex)			{ System.Windows.Forms.MessageBox.Show(ex.FormattedMessage); }
				catch (ResponseIncompleteException ex)					{ ResponseIncompleteExAnzeigen(ex); return;    }
				catch (Exception ex)									{ System.Windows.Forms.MessageBox.Show(ex.StackTrace, ex.Message);}
			}
			ResponseDatenAnzeigen(command, teleRes);
		}
		
		/// <summary>
		/// Uses the newer telegram set, so the catches name that set's exception types.
		/// </summary>
		public void	OnTransactionCB_DiagDataSensors(object obj)
		{
			ITransactionCommand command = obj as ITransactionCommand;
			if (command == null || command.Exception != null)
			{
				MeldeCommandResult (command);
				return;
			}

			Alrotra.Telegrams.RS.Base.TeleResponse teleRes = null;
			{
				try
				{
					TeleDiagDataSensorsRes res = new TeleDiagDataSensorsRes ();
					teleRes = res;
					res.Deserialize(command.RecvData);
					const string	cr = "\r\n";
					// Internal and external temperature, the three acceleration axes, orientation
					// view and SafeUseAcc are shown one per line.
					receivedData.Text  = "Temp.-Intern:   " + res.Content.Temp.Intern.ToString() + cr;
					receivedData.Text += "Temp.-Exetrn:   " + res.Content.Temp.Extern.ToString() + cr;
					receivedData.Text += "Acceleration X: " + res.Content.Acceleration.X.ToString() + cr;
					receivedData.Text += "Acceleration Y: " + res.Content.Acceleration.Y.ToString() + cr;
					receivedData.Text += "Acceleration Z: " + res.Content.Acceleration.Z.ToString() + cr;
					receivedData.Text += "Orientation:    " + res.Content.Orientation.View + cr;
					receivedData.Text += "UseAcc/UseAxis: " + res.Content.SafeUseAcc + cr;
				}
				catch (Alrotra.Telegrams.RS.Base.ResponseNegativeException ex)					{ ResponseNegativeExAnzeigen(ex);	}
				catch (Alrotra.Telegrams.RS.Base.ResponseUnexpectedCommandException ex)			{ System.Windows.Forms.MessageBox.Show(ex.FormattedMessage); }
				catch (Alrotra.Telegrams.RS.Base.ResponseIncompleteException ex)					{ ResponseIncompleteExAnzeigen(ex); return;    }
				catch (Exception ex)									{ System.Windows.Forms.MessageBox.Show(ex.StackTrace, ex.Message);}
			}
			ResponseDatenAnzeigen(command, teleRes);
		}

		/// <summary>
		/// Shows reference, offset, min and max, then the ten measurement values on one
		/// comma-separated line.
		/// </summary>
		public void	OnTransactionCB_DiagDataWincheckMeas(object obj)
		{
			ITransactionCommand command = obj as ITransactionCommand;
			if (command == null || command.Exception != null)
			{
				MeldeCommandResult (command);
				return;
			}

			TeleResponse teleRes = null;
			{
				try
				{
					TeleDiagDataWincheckMeasRes res = new TeleDiagDataWincheckMeasRes ();
					teleRes = res;
					res.Deserialize(command.RecvData);
					const string	cr = "\r\n";
					receivedData.Text  = "Reference:  " + res.Content.RefVal.ToString() + cr;
					receivedData.Text += "Offset:     " + res.Content.OffsetVal.ToString() + cr;
					receivedData.Text += "MinVal:     " + res.Content.MinVal.ToString() + cr;
					receivedData.Text += "MaxVal:     " + res.Content.MaxVal.ToString() + cr;
					receivedData.Text += "MeasValues: " + res.Content.MeasValues.Value0.ToString() 
						               + ", " + res.Content.MeasValues.Value1.ToString() 
						               + ", " + res.Content.MeasValues.Value2.ToString() 
						               + ", " + res.Content.MeasValues.Value3.ToString() 
						               + ", " + res.Content.MeasValues.Value4.ToString() 
						               + ", " + res.Content.MeasValues.Value5.ToString() 
						               + ", " + res.Content.MeasValues.Value6.ToString() 
						               + ", " + res.Content.MeasValues.Value7.ToString() 
						               + ", " + res.Content.MeasValues.Value8.ToString() 
						               + ", " + res.Content.MeasValues.Value9.ToString() 
						               + cr;
				}
				catch (ResponseNegativeException ex)					{ ResponseNegativeExAnzeigen(ex);	}
				catch (ResponseUnexpectedCommandException ex)			{ System.Windows.Forms.MessageBox.Show(ex.FormattedMessage); }
				catch (ResponseIncompleteException ex)					{ ResponseIncompleteExAnzeigen(ex); return;    }
				catch (Exception ex)									{ System.Windows.Forms.MessageBox.Show(ex.StackTrace, ex.Message);}
			}
			ResponseDatenAnzeigen(command, teleRes);
		}

		/// <summary>
		/// Unlike the other callbacks it keeps no teleRes and never calls ResponseDatenAnzeigen, so
		/// the response header, payload and duration fields keep the blanks set by resetParams.
		/// </summary>
		public void	OnTransactionCB_IGetDiagMeasController(object obj)
		{
			ITransactionCommand command = obj as ITransactionCommand;
			if (command == null || command.Exception != null)
			{
				MeldeCommandResult (command);
				return;
			}

			{
				try
				{
					// This response type is deserialized on its own and exposes its values through
					// Data, not Content.
					GetDiagMeasControllerStruct1Res res = new GetDiagMeasControllerStruct1Res ();
					res.Deserialize(command.RecvData);
					const string	cr = "\r\n";
					receivedData.Text  = "ReceiverTemperature: " + res.Data.ReceiverTemperature.ToString() + cr;
					receivedData.Text += "SystemTemperature:   " + res.Data.SystemTemperature.ToString() + cr;
					receivedData.Text += "WindowTemperature:   " + res.Data.WindowTemperature.ToString() + cr;
					receivedData.Text += "SetApdVoltage:       " + res.Data.SetApdVoltage.ToString() + cr;
					receivedData.Text += "SetSenderVoltage:    " + res.Data.SetSenderVoltage.ToString() + cr;
					receivedData.Text += "SetTriggerThreshold: " + res.Data.SetTriggerThreshold.ToString() + cr;
					receivedData.Text += "ActualApdVoltage:    " + res.Data.ActualApdVoltage.ToString() + cr;
					receivedData.Text += "ActualSenderVoltage: " + res.Data.ActualSenderVoltage.ToString() + cr;
				}
				catch (ResponseNegativeException ex)					{ ResponseNegativeExAnzeigen(ex);	}
				catch (ResponseUnexpectedCommandException ex)			{ System.Windows.Forms.MessageBox.Show(ex.FormattedMessage); }
				catch (ResponseIncompleteException ex)					{ ResponseIncompleteExAnzeigen(ex); }
				catch (Exception ex)									{ System.Windows.Forms.MessageBox.Show(ex.StackTrace, ex.Message);}
			}
		}

//-----------------------------------------------------------------------------------
		public void	OnTransactionCB_StdSimpleResponse(object obj)
		{
			// Serves commands whose response carries no content; m_expectedTeleCmdRes, set when
			// the request was sent, picks the response type.
			ITransactionCommand command = obj as ITransactionCommand;
			if (command == null || command.Exception != null)
			{
				MeldeCommandResult (command);
				return;
			}

			Alrotra.Telegrams.RS.Base.TeleResponse teleRes = null;
				try
				{
					// Only SET_COM_CONFIG_RES and RESETDEVICE_RES are handled; any other value
					// leaves teleRes null.
					switch (m_expectedTeleCmdRes)
					{
						case  eTeleCmdCommon.SET_COM_CONFIG_RES :	 teleRes	= new TeleSetComConfigRes();	break;
						case  eTeleCmdCommon.RESETDEVICE_RES :		 teleRes	= new TeleResetDeviceRes();		break;
						default :									System.Windows.Forms.MessageBox.Show("Ungültige Erwartungshaltung für Response");	break;
					}
					// With no response type chosen the method ends here, so no deserialization and
					// no response display take place.
					if (teleRes == null)	// undefinierte ExpectedResponse
						return;
					// Deserialize is called through the base type; success is only reported as a
					// fixed text.
					teleRes.Deserialize(command.RecvData);
					receivedData.Text = "korrekten Response erhalten";
				}
				catch (Alrotra.Telegrams.RS.Base.ResponseNegativeException ex)
				{
					ResponseNegativeExAnzeigen(ex);
				}
				catch (Alrotra.Telegrams.RS.Base.ResponseUnexpectedCommandException ex)
				{
					System.Windows.Forms.MessageBox.Show(ex.FormattedMessage);
				}
				catch (Alrotra.Telegrams.RS.Base.ResponseIncompleteException ex)
				{
					ResponseIncompleteExAnzeigen(ex);
					return;
				}
				catch (Exception ex)
				{
					System.Windows.Forms.MessageBox.Show(ex.StackTrace, ex.Message);
				}

			ResponseDatenAnzeigen(command, teleRes);
		}

// Response-Daten ermitteln und anzeigen
		public void ResponseDatenAnzeigen(ITransactionCommand command, dynamic teleRes)
		{

			// Only the follow flag of header 1 is filled, as 1 or 0; total size, size and request
			// ID keep the blanks from resetParams.
			if (command.FollowFlag)
				resHeader1FollowFlag.Text				= "1";
			else
				resHeader1FollowFlag.Text				= "0";
			// Source and destination are taken from the serializer's remote and local addresses
			// and the type from the command's data lookup, not from the received bytes.
			resHeader2Source.Text							= m_transService.EmbGWProtSerializer.RemoteAddr.ToString("X");	
			resHeader2Type.Text								= command.DataLookup.GetGWType().ToString("X");
			resHeader2Size.Text								= m_transService.EmbGWProtSerializer.HeaderLength.ToString("X2");
			resHeader2Dest.Text								= m_transService.EmbGWProtSerializer.LocalAddr.ToString("X2");
			// teleRes is dynamic because responses of both telegram sets arrive here with
			// different base types; Cmd, SB1 and SB2 are bound at run time, so a type without them
			// fails only when this runs.
			resKommandoCmd.Text								= teleRes.Cmd.ToString("X");
			resSB1.Text										= teleRes.SB1.ToString("X2");
			resSB2.Text										= teleRes.SB2.ToString("X2");

			String nutzdaten = String.Empty;
			// Payload display skips the command and status fields at the start of RecvData.
			int cnt = TeleBase.CmdSize + TeleResponse.StatusSize;
			// Same reduction as for the request: under 500 bytes or with the checkbox ticked every
			// payload byte is shown, otherwise bytes from cnt to index 299, a marker and the last
			// 50.
			if (command.RecvData.Length < 500 || dontReduceResHexData.Checked)
			{
				for (int i = cnt; i < command.RecvData.Length; i++)
				{
					nutzdaten += command.RecvData[i].ToString("X2") + " ";
				}
			}
			else
			{
				for (int i = cnt; i < 300; i++)
				{
					nutzdaten += command.RecvData[i].ToString("X2") + " ";
				}
				nutzdaten += "   ........    ";
				for (int i = command.RecvData.Length - 50; i < command.RecvData.Length; i++)
				{
					nutzdaten += command.RecvData[i].ToString("X2") + " ";
				}
			}
			resNutzdaten.Text								= nutzdaten;
			// The UTF-8 text is only decoded when RecvData is at least as long as the command and
			// status fields; a shorter response keeps the blank text.
			if (command.RecvData.Length >= cnt)
				resNutzdatenAufbereitet.Text				= Encoding.UTF8.GetString(command.RecvData, cnt, command.RecvData.Length - cnt);
			// Ends the transaction display with the elapsed time since resetParams and the total
			// received byte count.
			setTransactionInformation(command.RecvData.Length);
		}

		/// <summary>
		/// Shows the formatted message of a negative response; the caller decides whether the
		/// response display still follows.
		/// </summary>
		public void	ResponseNegativeExAnzeigen(ResponseNegativeException ex)
		{
			MessageBox.Show(ex.FormattedMessage);
		}
		/// <summary>
		/// Shows the formatted message of an incomplete response; callers return afterwards, with
		/// the IGetDiagMeasController callback as the one that has nothing left to skip.
		/// </summary>
		public void	ResponseIncompleteExAnzeigen(ResponseIncompleteException ex)
		{
			MessageBox.Show(ex.FormattedMessage);
		}

		#endregion
		/// <summary>
		/// A confirmed choice puts the path into editFileName; cancelling clears it, so a later
		/// custom telegram is sent without payload.
		/// </summary>
		private void buttonOpenFile_Click(object sender, EventArgs e)
		{
			if (openFileDialog1.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
			{
				editFileName.Text = openFileDialog1.FileName;
			}
			else
			{
				editFileName.Text = String.Empty;
			}
		}

		#region Vom Komponenten-Designer generierter Code

		/// <summary>
		/// Container for designer components; Dispose releases it when disposing is true.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private Ixmerix.UIControlLibrary.LeGroupBox leGroupBox2;
		private System.Windows.Forms.Button transactionCmdRequestButton;
		private System.Windows.Forms.ComboBox kommandosComboBox;
		private System.Windows.Forms.Label label7;
		private Ixmerix.UIControlLibrary.LeGroupBox leGroupBox1;
		private Ixmerix.UIControlLibrary.ReadOnlyTextBox receivedData;
		private Ixmerix.UIControlLibrary.ReadOnlyTextBox durationTextBox;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox resHeader2Type;
		private System.Windows.Forms.TextBox resHeader2Source;
		private System.Windows.Forms.TextBox resHeader2Dest;
		private System.Windows.Forms.TextBox resHeader2Size;
		private System.Windows.Forms.TextBox resKommandoCmd;
		private System.Windows.Forms.TextBox reqKommandoCmd;
		private System.Windows.Forms.TextBox reqHeader2Type;
		private System.Windows.Forms.TextBox reqHeader2Source;
		private System.Windows.Forms.TextBox reqHeader2Dest;
		private System.Windows.Forms.TextBox reqHeader2Size;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label21;
		private Ixmerix.UIControlLibrary.ReadOnlyTextBox reqNutzdaten;
		private System.Windows.Forms.TextBox resSB2;
		private System.Windows.Forms.TextBox resSB1;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label27;
		private Ixmerix.UIControlLibrary.ReadOnlyTextBox resNutzdaten;
		private Ixmerix.UIControlLibrary.ReadOnlyTextBox reqNutzdatenAufbereitet;
		private Ixmerix.UIControlLibrary.ReadOnlyTextBox resNutzdatenAufbereitet;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.TextBox resHeader1FollowFlag;
		private System.Windows.Forms.TextBox resHeader1TotalSize;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.TextBox resHeader1RequestID;
		private System.Windows.Forms.TextBox resHeader1Size;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.TextBox reqRes2;
		private System.Windows.Forms.TextBox reqRes1;
		private System.Windows.Forms.Label lblDest;
		private System.Windows.Forms.TextBox editDest;
		private System.Windows.Forms.Label lblType;
		private System.Windows.Forms.TextBox editFileName;
		private System.Windows.Forms.TextBox editType;
		private System.Windows.Forms.Button buttonOpenFile;
		private System.Windows.Forms.Label lblFileName;
		private System.Windows.Forms.Label lblOpenFile;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.TextBox editCmd;
		private System.Windows.Forms.Label lblCmd;
		private System.Windows.Forms.Label lblDezimalEingabe;
		private System.Windows.Forms.Label label9;
		/// <summary>
		/// When ticked, the response payload is shown in full hex even when it is 500 bytes or
		/// longer.
		/// </summary>
		private System.Windows.Forms.CheckBox dontReduceResHexData;
		/// <summary>
		/// Same for the request payload in RequestDatenAnzeigen.
		/// </summary>
		private System.Windows.Forms.CheckBox dontReduceReqHexData;

		/// <summary>
		/// Releases the component container only on explicit disposal, then lets the base class
		/// release the child controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates both group boxes, the send box at the top and the receive box below it, places
		/// each field and wires the three event handlers: the file button, the command list
		/// selection and the send button.
		/// </summary>
		private void InitializeComponent()
		{
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.leGroupBox1 = new Ixmerix.UIControlLibrary.LeGroupBox();
			this.dontReduceResHexData = new System.Windows.Forms.CheckBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label31 = new System.Windows.Forms.Label();
			this.label33 = new System.Windows.Forms.Label();
			this.label30 = new System.Windows.Forms.Label();
			this.resHeader1RequestID = new System.Windows.Forms.TextBox();
			this.resHeader1Size = new System.Windows.Forms.TextBox();
			this.label29 = new System.Windows.Forms.Label();
			this.resHeader1TotalSize = new System.Windows.Forms.TextBox();
			this.resHeader1FollowFlag = new System.Windows.Forms.TextBox();
			this.label28 = new System.Windows.Forms.Label();
			this.resNutzdatenAufbereitet = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
			this.resNutzdaten = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
			this.label27 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.resSB2 = new System.Windows.Forms.TextBox();
			this.resSB1 = new System.Windows.Forms.TextBox();
			this.label16 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.resHeader2Type = new System.Windows.Forms.TextBox();
			this.receivedData = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
			this.resKommandoCmd = new System.Windows.Forms.TextBox();
			this.resHeader2Source = new System.Windows.Forms.TextBox();
			this.resHeader2Dest = new System.Windows.Forms.TextBox();
			this.durationTextBox = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
			this.resHeader2Size = new System.Windows.Forms.TextBox();
			this.leGroupBox2 = new Ixmerix.UIControlLibrary.LeGroupBox();
			this.label9 = new System.Windows.Forms.Label();
			this.dontReduceReqHexData = new System.Windows.Forms.CheckBox();
			this.lblDezimalEingabe = new System.Windows.Forms.Label();
			this.lblCmd = new System.Windows.Forms.Label();
			this.editCmd = new System.Windows.Forms.TextBox();
			this.lblOpenFile = new System.Windows.Forms.Label();
			this.buttonOpenFile = new System.Windows.Forms.Button();
			this.lblFileName = new System.Windows.Forms.Label();
			this.editFileName = new System.Windows.Forms.TextBox();
			this.editType = new System.Windows.Forms.TextBox();
			this.label35 = new System.Windows.Forms.Label();
			this.editDest = new System.Windows.Forms.TextBox();
			this.reqRes2 = new System.Windows.Forms.TextBox();
			this.lblType = new System.Windows.Forms.Label();
			this.lblDest = new System.Windows.Forms.Label();
			this.reqRes1 = new System.Windows.Forms.TextBox();
			this.label32 = new System.Windows.Forms.Label();
			this.reqNutzdatenAufbereitet = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
			this.label21 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.reqNutzdaten = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.kommandosComboBox = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.transactionCmdRequestButton = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.reqHeader2Type = new System.Windows.Forms.TextBox();
			this.reqKommandoCmd = new System.Windows.Forms.TextBox();
			this.reqHeader2Source = new System.Windows.Forms.TextBox();
			this.reqHeader2Dest = new System.Windows.Forms.TextBox();
			this.reqHeader2Size = new System.Windows.Forms.TextBox();
			this.leGroupBox1.SuspendLayout();
			this.leGroupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			// 
			// leGroupBox1
			// 
			this.leGroupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.leGroupBox1.Controls.Add(this.label4);
			this.leGroupBox1.Controls.Add(this.label31);
			this.leGroupBox1.Controls.Add(this.label33);
			this.leGroupBox1.Controls.Add(this.dontReduceResHexData);
			this.leGroupBox1.Controls.Add(this.label30);
			this.leGroupBox1.Controls.Add(this.resHeader1RequestID);
			this.leGroupBox1.Controls.Add(this.resHeader1Size);
			this.leGroupBox1.Controls.Add(this.label29);
			this.leGroupBox1.Controls.Add(this.resHeader1TotalSize);
			this.leGroupBox1.Controls.Add(this.resHeader1FollowFlag);
			this.leGroupBox1.Controls.Add(this.label28);
			this.leGroupBox1.Controls.Add(this.resNutzdatenAufbereitet);
			this.leGroupBox1.Controls.Add(this.resNutzdaten);
			this.leGroupBox1.Controls.Add(this.label27);
			this.leGroupBox1.Controls.Add(this.label15);
			this.leGroupBox1.Controls.Add(this.label24);
			this.leGroupBox1.Controls.Add(this.label23);
			this.leGroupBox1.Controls.Add(this.label12);
			this.leGroupBox1.Controls.Add(this.resSB2);
			this.leGroupBox1.Controls.Add(this.resSB1);
			this.leGroupBox1.Controls.Add(this.label16);
			this.leGroupBox1.Controls.Add(this.label17);
			this.leGroupBox1.Controls.Add(this.label18);
			this.leGroupBox1.Controls.Add(this.label19);
			this.leGroupBox1.Controls.Add(this.label20);
			this.leGroupBox1.Controls.Add(this.resHeader2Type);
			this.leGroupBox1.Controls.Add(this.receivedData);
			this.leGroupBox1.Controls.Add(this.resKommandoCmd);
			this.leGroupBox1.Controls.Add(this.resHeader2Source);
			this.leGroupBox1.Controls.Add(this.resHeader2Dest);
			this.leGroupBox1.Controls.Add(this.durationTextBox);
			this.leGroupBox1.Controls.Add(this.resHeader2Size);
			this.leGroupBox1.Location = new System.Drawing.Point(12, 285);
			this.leGroupBox1.Name = "leGroupBox1";
			this.leGroupBox1.Padding = new System.Windows.Forms.Padding(2);
			this.leGroupBox1.Size = new System.Drawing.Size(652, 335);
			this.leGroupBox1.TabIndex = 7;
			this.leGroupBox1.Text = "RS5-TELEGRAMM  EMPFANGEN";
			// 
			// dontReduceResHexData
			// 
			this.dontReduceResHexData.AutoSize = true;
			this.dontReduceResHexData.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.dontReduceResHexData.Location = new System.Drawing.Point(298, 116);
			this.dontReduceResHexData.Name = "dontReduceResHexData";
			this.dontReduceResHexData.Size = new System.Drawing.Size(111, 16);
			this.dontReduceResHexData.TabIndex = 68;
			this.dontReduceResHexData.Text = "don't reduce hex data";
			this.dontReduceResHexData.UseVisualStyleBackColor = true;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(128, 230);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(99, 13);
			this.label4.TabIndex = 11;
			this.label4.Text = "Aufbereitete Daten:";
			// 
			// label31
			// 
			this.label31.AutoSize = true;
			this.label31.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label31.Location = new System.Drawing.Point(150, 32);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(33, 12);
			this.label31.TabIndex = 64;
			this.label31.Text = "Follow";
			// 
			// label33
			// 
			this.label33.AutoSize = true;
			this.label33.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label33.Location = new System.Drawing.Point(242, 117);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(20, 12);
			this.label33.TabIndex = 65;
			this.label33.Text = "hex";
			// 
			// label30
			// 
			this.label30.AutoSize = true;
			this.label30.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label30.Location = new System.Drawing.Point(150, 43);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(23, 12);
			this.label30.TabIndex = 63;
			this.label30.Text = "Flag";
			// 
			// resHeader1RequestID
			// 
			this.resHeader1RequestID.BackColor = System.Drawing.Color.FromArgb(255, 180, 180);
			this.resHeader1RequestID.Location = new System.Drawing.Point(177, 59);
			this.resHeader1RequestID.Name = "resHeader1RequestID";
			this.resHeader1RequestID.ReadOnly = true;
			this.resHeader1RequestID.Size = new System.Drawing.Size(48, 20);
			this.resHeader1RequestID.TabIndex = 62;
			// 
			// resHeader1Size
			// 
			this.resHeader1Size.BackColor = System.Drawing.Color.FromArgb(255, 180, 180);
			this.resHeader1Size.Location = new System.Drawing.Point(129, 59);
			this.resHeader1Size.Name = "resHeader1Size";
			this.resHeader1Size.ReadOnly = true;
			this.resHeader1Size.Size = new System.Drawing.Size(24, 20);
			this.resHeader1Size.TabIndex = 61;
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label29.Location = new System.Drawing.Point(9, 43);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(43, 12);
			this.label29.TabIndex = 60;
			this.label29.Text = "TotalSize";
			// 
			// resHeader1TotalSize
			// 
			this.resHeader1TotalSize.BackColor = System.Drawing.Color.FromArgb(255, 180, 180);
			this.resHeader1TotalSize.Location = new System.Drawing.Point(12, 59);
			this.resHeader1TotalSize.Name = "resHeader1TotalSize";
			this.resHeader1TotalSize.ReadOnly = true;
			this.resHeader1TotalSize.Size = new System.Drawing.Size(96, 20);
			this.resHeader1TotalSize.TabIndex = 59;
			// 
			// resHeader1FollowFlag
			// 
			this.resHeader1FollowFlag.BackColor = System.Drawing.Color.FromArgb(255, 180, 180);
			this.resHeader1FollowFlag.Location = new System.Drawing.Point(153, 59);
			this.resHeader1FollowFlag.Name = "resHeader1FollowFlag";
			this.resHeader1FollowFlag.ReadOnly = true;
			this.resHeader1FollowFlag.Size = new System.Drawing.Size(24, 20);
			this.resHeader1FollowFlag.TabIndex = 58;
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
			this.label28.Location = new System.Drawing.Point(9, 26);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(51, 13);
			this.label28.TabIndex = 57;
			this.label28.Text = "Header 1";
			// 
			// resNutzdatenAufbereitet
			// 
			this.resNutzdatenAufbereitet.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.resNutzdatenAufbereitet.Location = new System.Drawing.Point(244, 165);
			this.resNutzdatenAufbereitet.Multiline = true;
			this.resNutzdatenAufbereitet.Name = "resNutzdatenAufbereitet";
			this.resNutzdatenAufbereitet.ReadOnly = true;
			this.resNutzdatenAufbereitet.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.resNutzdatenAufbereitet.Size = new System.Drawing.Size(399, 54);
			this.resNutzdatenAufbereitet.TabIndex = 56;
			// 
			// resNutzdaten
			// 
			this.resNutzdaten.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.resNutzdaten.Location = new System.Drawing.Point(244, 133);
			this.resNutzdaten.Name = "resNutzdaten";
			this.resNutzdaten.ReadOnly = true;
			this.resNutzdaten.Size = new System.Drawing.Size(399, 20);
			this.resNutzdaten.TabIndex = 54;
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
			this.label27.Location = new System.Drawing.Point(241, 100);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(56, 13);
			this.label27.TabIndex = 55;
			this.label27.Text = "Nutzdaten";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
			this.label15.Location = new System.Drawing.Point(126, 100);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(101, 13);
			this.label15.TabIndex = 41;
			this.label15.Text = "Kommando / Status";
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label24.Location = new System.Drawing.Point(198, 117);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(22, 12);
			this.label24.TabIndex = 51;
			this.label24.Text = "SB2";
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label23.Location = new System.Drawing.Point(174, 117);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(22, 12);
			this.label23.TabIndex = 50;
			this.label23.Text = "SB1";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label12.Location = new System.Drawing.Point(126, 117);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(28, 12);
			this.label12.TabIndex = 44;
			this.label12.Text = "CMD";
			// 
			// resSB2
			// 
			this.resSB2.BackColor = System.Drawing.Color.FromArgb(160, 255, 160);
			this.resSB2.Location = new System.Drawing.Point(201, 133);
			this.resSB2.Name = "resSB2";
			this.resSB2.ReadOnly = true;
			this.resSB2.Size = new System.Drawing.Size(24, 20);
			this.resSB2.TabIndex = 46;
			// 
			// resSB1
			// 
			this.resSB1.BackColor = System.Drawing.Color.FromArgb(160, 255, 160);
			this.resSB1.Location = new System.Drawing.Point(177, 133);
			this.resSB1.Name = "resSB1";
			this.resSB1.ReadOnly = true;
			this.resSB1.Size = new System.Drawing.Size(24, 20);
			this.resSB1.TabIndex = 45;
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label16.Location = new System.Drawing.Point(81, 117);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(25, 12);
			this.label16.TabIndex = 40;
			this.label16.Text = "Type";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label17.Location = new System.Drawing.Point(57, 117);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(19, 12);
			this.label17.TabIndex = 39;
			this.label17.Text = "Src";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label18.Location = new System.Drawing.Point(33, 117);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(25, 12);
			this.label18.TabIndex = 38;
			this.label18.Text = "Dest";
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label19.Location = new System.Drawing.Point(9, 117);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(23, 12);
			this.label19.TabIndex = 37;
			this.label19.Text = "Size";
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
			this.label20.Location = new System.Drawing.Point(9, 100);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(51, 13);
			this.label20.TabIndex = 36;
			this.label20.Text = "Header 2";
			// 
			// resHeader2Type
			// 
			this.resHeader2Type.BackColor = System.Drawing.Color.FromArgb(255, 153, 51);
			this.resHeader2Type.Location = new System.Drawing.Point(84, 133);
			this.resHeader2Type.Name = "resHeader2Type";
			this.resHeader2Type.ReadOnly = true;
			this.resHeader2Type.Size = new System.Drawing.Size(24, 20);
			this.resHeader2Type.TabIndex = 15;
			// 
			// receivedData
			// 
			this.receivedData.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.receivedData.Location = new System.Drawing.Point(244, 230);
			this.receivedData.Multiline = true;
			this.receivedData.Name = "receivedData";
			this.receivedData.ReadOnly = true;
			this.receivedData.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.receivedData.Size = new System.Drawing.Size(399, 60);
			this.receivedData.TabIndex = 10;
			// 
			// resKommandoCmd
			// 
			this.resKommandoCmd.BackColor = System.Drawing.Color.FromArgb(255, 255, 160);
			this.resKommandoCmd.Location = new System.Drawing.Point(129, 133);
			this.resKommandoCmd.Name = "resKommandoCmd";
			this.resKommandoCmd.ReadOnly = true;
			this.resKommandoCmd.Size = new System.Drawing.Size(48, 20);
			this.resKommandoCmd.TabIndex = 18;
			// 
			// resHeader2Source
			// 
			this.resHeader2Source.BackColor = System.Drawing.Color.FromArgb(255, 153, 51);
			this.resHeader2Source.Location = new System.Drawing.Point(60, 133);
			this.resHeader2Source.Name = "resHeader2Source";
			this.resHeader2Source.ReadOnly = true;
			this.resHeader2Source.Size = new System.Drawing.Size(24, 20);
			this.resHeader2Source.TabIndex = 14;
			// 
			// resHeader2Dest
			// 
			this.resHeader2Dest.BackColor = System.Drawing.Color.FromArgb(255, 153, 51);
			this.resHeader2Dest.ForeColor = System.Drawing.Color.Red;
			this.resHeader2Dest.Location = new System.Drawing.Point(36, 133);
			this.resHeader2Dest.Name = "resHeader2Dest";
			this.resHeader2Dest.ReadOnly = true;
			this.resHeader2Dest.Size = new System.Drawing.Size(24, 20);
			this.resHeader2Dest.TabIndex = 13;
			// 
			// durationTextBox
			// 
			this.durationTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.durationTextBox.Location = new System.Drawing.Point(12, 302);
			this.durationTextBox.Name = "durationTextBox";
			this.durationTextBox.ReadOnly = true;
			this.durationTextBox.Size = new System.Drawing.Size(631, 20);
			this.durationTextBox.TabIndex = 12;
			// 
			// resHeader2Size
			// 
			this.resHeader2Size.BackColor = System.Drawing.Color.FromArgb(255, 153, 51);
			this.resHeader2Size.ForeColor = System.Drawing.Color.Red;
			this.resHeader2Size.Location = new System.Drawing.Point(12, 133);
			this.resHeader2Size.Name = "resHeader2Size";
			this.resHeader2Size.ReadOnly = true;
			this.resHeader2Size.Size = new System.Drawing.Size(24, 20);
			this.resHeader2Size.TabIndex = 4;
			// 
			// leGroupBox2
			// 
			this.leGroupBox2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.leGroupBox2.Controls.Add(this.label9);
			this.leGroupBox2.Controls.Add(this.lblDezimalEingabe);
			this.leGroupBox2.Controls.Add(this.lblCmd);
			this.leGroupBox2.Controls.Add(this.editCmd);
			this.leGroupBox2.Controls.Add(this.lblOpenFile);
			this.leGroupBox2.Controls.Add(this.dontReduceReqHexData);
			this.leGroupBox2.Controls.Add(this.buttonOpenFile);
			this.leGroupBox2.Controls.Add(this.lblFileName);
			this.leGroupBox2.Controls.Add(this.editFileName);
			this.leGroupBox2.Controls.Add(this.editType);
			this.leGroupBox2.Controls.Add(this.label35);
			this.leGroupBox2.Controls.Add(this.editDest);
			this.leGroupBox2.Controls.Add(this.reqRes2);
			this.leGroupBox2.Controls.Add(this.lblType);
			this.leGroupBox2.Controls.Add(this.lblDest);
			this.leGroupBox2.Controls.Add(this.reqRes1);
			this.leGroupBox2.Controls.Add(this.label32);
			this.leGroupBox2.Controls.Add(this.reqNutzdatenAufbereitet);
			this.leGroupBox2.Controls.Add(this.label21);
			this.leGroupBox2.Controls.Add(this.label11);
			this.leGroupBox2.Controls.Add(this.reqNutzdaten);
			this.leGroupBox2.Controls.Add(this.label8);
			this.leGroupBox2.Controls.Add(this.kommandosComboBox);
			this.leGroupBox2.Controls.Add(this.label6);
			this.leGroupBox2.Controls.Add(this.label5);
			this.leGroupBox2.Controls.Add(this.label3);
			this.leGroupBox2.Controls.Add(this.label2);
			this.leGroupBox2.Controls.Add(this.label7);
			this.leGroupBox2.Controls.Add(this.transactionCmdRequestButton);
			this.leGroupBox2.Controls.Add(this.label1);
			this.leGroupBox2.Controls.Add(this.reqHeader2Type);
			this.leGroupBox2.Controls.Add(this.reqKommandoCmd);
			this.leGroupBox2.Controls.Add(this.reqHeader2Source);
			this.leGroupBox2.Controls.Add(this.reqHeader2Dest);
			this.leGroupBox2.Controls.Add(this.reqHeader2Size);
			this.leGroupBox2.Location = new System.Drawing.Point(12, 4);
			this.leGroupBox2.Name = "leGroupBox2";
			this.leGroupBox2.Padding = new System.Windows.Forms.Padding(2);
			this.leGroupBox2.Size = new System.Drawing.Size(652, 270);
			this.leGroupBox2.TabIndex = 6;
			this.leGroupBox2.Text = "RS5-TELEGRAMME  SENDEN";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label9.Location = new System.Drawing.Point(11, 196);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(139, 12);
			this.label9.TabIndex = 66;
			this.label9.Text = "(Anzeige als Hexadezimalwerte)";
			// 
			// dontReduceReqHexData
			// 
			this.dontReduceReqHexData.AutoSize = true;
			this.dontReduceReqHexData.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.dontReduceReqHexData.Location = new System.Drawing.Point(298, 158);
			this.dontReduceReqHexData.Name = "dontReduceReqHexData";
			this.dontReduceReqHexData.Size = new System.Drawing.Size(111, 16);
			this.dontReduceReqHexData.TabIndex = 67;
			this.dontReduceReqHexData.Text = "don't reduce hex data";
			this.dontReduceReqHexData.UseVisualStyleBackColor = true;
			// 
			// lblDezimalEingabe
			// 
			this.lblDezimalEingabe.AutoSize = true;
			this.lblDezimalEingabe.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lblDezimalEingabe.Location = new System.Drawing.Point(11, 107);
			this.lblDezimalEingabe.Name = "lblDezimalEingabe";
			this.lblDezimalEingabe.Size = new System.Drawing.Size(161, 12);
			this.lblDezimalEingabe.TabIndex = 65;
			this.lblDezimalEingabe.Text = "(Eingabe der Werte im Dezimalformat)";
			// 
			// lblCmd
			// 
			this.lblCmd.AutoSize = true;
			this.lblCmd.Location = new System.Drawing.Point(127, 71);
			this.lblCmd.Name = "lblCmd";
			this.lblCmd.Size = new System.Drawing.Size(31, 13);
			this.lblCmd.TabIndex = 64;
			this.lblCmd.Text = "CMD";
			// 
			// editCmd
			// 
			this.editCmd.Location = new System.Drawing.Point(129, 86);
			this.editCmd.Name = "editCmd";
			this.editCmd.Size = new System.Drawing.Size(48, 20);
			this.editCmd.TabIndex = 63;
			// 
			// lblOpenFile
			// 
			this.lblOpenFile.AutoSize = true;
			this.lblOpenFile.Location = new System.Drawing.Point(196, 70);
			this.lblOpenFile.Name = "lblOpenFile";
			this.lblOpenFile.Size = new System.Drawing.Size(33, 13);
			this.lblOpenFile.TabIndex = 62;
			this.lblOpenFile.Text = "Öffne";
			// 
			// buttonOpenFile
			// 
			this.buttonOpenFile.Location = new System.Drawing.Point(197, 85);
			this.buttonOpenFile.Name = "buttonOpenFile";
			this.buttonOpenFile.Size = new System.Drawing.Size(31, 23);
			this.buttonOpenFile.TabIndex = 61;
			this.buttonOpenFile.Text = "...";
			this.buttonOpenFile.UseVisualStyleBackColor = true;
			this.buttonOpenFile.Click += new System.EventHandler(this.buttonOpenFile_Click);
			// 
			// lblFileName
			// 
			this.lblFileName.AutoSize = true;
			this.lblFileName.Location = new System.Drawing.Point(241, 70);
			this.lblFileName.Name = "lblFileName";
			this.lblFileName.Size = new System.Drawing.Size(54, 13);
			this.lblFileName.TabIndex = 60;
			this.lblFileName.Text = "Binärdatei";
			// 
			// editFileName
			// 
			this.editFileName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.editFileName.Location = new System.Drawing.Point(244, 86);
			this.editFileName.Name = "editFileName";
			this.editFileName.Size = new System.Drawing.Size(399, 20);
			this.editFileName.TabIndex = 59;
			// 
			// editType
			// 
			this.editType.Location = new System.Drawing.Point(46, 86);
			this.editType.Name = "editType";
			this.editType.Size = new System.Drawing.Size(28, 20);
			this.editType.TabIndex = 58;
			// 
			// label35
			// 
			this.label35.AutoSize = true;
			this.label35.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label35.Location = new System.Drawing.Point(174, 159);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(41, 12);
			this.label35.TabIndex = 54;
			this.label35.Text = "Reserve";
			// 
			// editDest
			// 
			this.editDest.Location = new System.Drawing.Point(12, 86);
			this.editDest.Name = "editDest";
			this.editDest.Size = new System.Drawing.Size(28, 20);
			this.editDest.TabIndex = 57;
			// 
			// reqRes2
			// 
			this.reqRes2.BackColor = System.Drawing.Color.FromArgb(160, 255, 160);
			this.reqRes2.Location = new System.Drawing.Point(201, 175);
			this.reqRes2.Name = "reqRes2";
			this.reqRes2.ReadOnly = true;
			this.reqRes2.Size = new System.Drawing.Size(24, 20);
			this.reqRes2.TabIndex = 53;
			// 
			// lblType
			// 
			this.lblType.AutoSize = true;
			this.lblType.Location = new System.Drawing.Point(43, 71);
			this.lblType.Name = "lblType";
			this.lblType.Size = new System.Drawing.Size(31, 13);
			this.lblType.TabIndex = 56;
			this.lblType.Text = "Type";
			// 
			// lblDest
			// 
			this.lblDest.AutoSize = true;
			this.lblDest.Location = new System.Drawing.Point(9, 71);
			this.lblDest.Name = "lblDest";
			this.lblDest.Size = new System.Drawing.Size(29, 13);
			this.lblDest.TabIndex = 55;
			this.lblDest.Text = "Dest";
			// 
			// reqRes1
			// 
			this.reqRes1.BackColor = System.Drawing.Color.FromArgb(160, 255, 160);
			this.reqRes1.Location = new System.Drawing.Point(177, 175);
			this.reqRes1.Name = "reqRes1";
			this.reqRes1.ReadOnly = true;
			this.reqRes1.Size = new System.Drawing.Size(24, 20);
			this.reqRes1.TabIndex = 52;
			// 
			// label32
			// 
			this.label32.AutoSize = true;
			this.label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label32.Location = new System.Drawing.Point(242, 159);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(20, 12);
			this.label32.TabIndex = 39;
			this.label32.Text = "hex";
			// 
			// reqNutzdatenAufbereitet
			// 
			this.reqNutzdatenAufbereitet.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.reqNutzdatenAufbereitet.Location = new System.Drawing.Point(244, 205);
			this.reqNutzdatenAufbereitet.Multiline = true;
			this.reqNutzdatenAufbereitet.Name = "reqNutzdatenAufbereitet";
			this.reqNutzdatenAufbereitet.ReadOnly = true;
			this.reqNutzdatenAufbereitet.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.reqNutzdatenAufbereitet.Size = new System.Drawing.Size(399, 53);
			this.reqNutzdatenAufbereitet.TabIndex = 38;
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
			this.label21.Location = new System.Drawing.Point(241, 142);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(56, 13);
			this.label21.TabIndex = 37;
			this.label21.Text = "Nutzdaten";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label11.Location = new System.Drawing.Point(126, 159);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(28, 12);
			this.label11.TabIndex = 35;
			this.label11.Text = "CMD";
			// 
			// reqNutzdaten
			// 
			this.reqNutzdaten.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.reqNutzdaten.Location = new System.Drawing.Point(244, 175);
			this.reqNutzdaten.Name = "reqNutzdaten";
			this.reqNutzdaten.ReadOnly = true;
			this.reqNutzdaten.Size = new System.Drawing.Size(399, 20);
			this.reqNutzdaten.TabIndex = 36;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
			this.label8.Location = new System.Drawing.Point(126, 142);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(60, 13);
			this.label8.TabIndex = 32;
			this.label8.Text = "Kommando";
			// 
			// kommandosComboBox
			// 
			this.kommandosComboBox.FormattingEnabled = true;
			this.kommandosComboBox.Location = new System.Drawing.Point(12, 43);
			this.kommandosComboBox.Name = "kommandosComboBox";
			this.kommandosComboBox.Size = new System.Drawing.Size(381, 21);
			this.kommandosComboBox.TabIndex = 1;
			this.kommandosComboBox.SelectedIndexChanged += new System.EventHandler(this.kommandosComboBox_SelectedIndexChanged);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label6.Location = new System.Drawing.Point(81, 159);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(25, 12);
			this.label6.TabIndex = 31;
			this.label6.Text = "Type";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label5.Location = new System.Drawing.Point(57, 159);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(19, 12);
			this.label5.TabIndex = 30;
			this.label5.Text = "Src";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label3.Location = new System.Drawing.Point(33, 159);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(25, 12);
			this.label3.TabIndex = 29;
			this.label3.Text = "Dest";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label2.Location = new System.Drawing.Point(9, 159);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(23, 12);
			this.label2.TabIndex = 28;
			this.label2.Text = "Size";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(9, 27);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(105, 13);
			this.label7.TabIndex = 2;
			this.label7.Text = "Kommandoauswahl :";
			// 
			// transactionCmdRequestButton
			// 
			this.transactionCmdRequestButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.transactionCmdRequestButton.Location = new System.Drawing.Point(523, 41);
			this.transactionCmdRequestButton.Name = "transactionCmdRequestButton";
			this.transactionCmdRequestButton.Size = new System.Drawing.Size(120, 23);
			this.transactionCmdRequestButton.TabIndex = 3;
			this.transactionCmdRequestButton.Text = "Übertragen";
			this.transactionCmdRequestButton.UseVisualStyleBackColor = true;
			this.transactionCmdRequestButton.Click += new System.EventHandler(this.transactionCmdRequestButton_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
			this.label1.Location = new System.Drawing.Point(9, 142);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(51, 13);
			this.label1.TabIndex = 27;
			this.label1.Text = "Header 2";
			// 
			// reqHeader2Type
			// 
			this.reqHeader2Type.BackColor = System.Drawing.Color.FromArgb(255, 153, 51);
			this.reqHeader2Type.Location = new System.Drawing.Point(84, 175);
			this.reqHeader2Type.Name = "reqHeader2Type";
			this.reqHeader2Type.ReadOnly = true;
			this.reqHeader2Type.Size = new System.Drawing.Size(24, 20);
			this.reqHeader2Type.TabIndex = 23;
			// 
			// reqKommandoCmd
			// 
			this.reqKommandoCmd.BackColor = System.Drawing.Color.FromArgb(255, 255, 160);
			this.reqKommandoCmd.Location = new System.Drawing.Point(129, 175);
			this.reqKommandoCmd.Name = "reqKommandoCmd";
			this.reqKommandoCmd.ReadOnly = true;
			this.reqKommandoCmd.Size = new System.Drawing.Size(48, 20);
			this.reqKommandoCmd.TabIndex = 26;
			// 
			// reqHeader2Source
			// 
			this.reqHeader2Source.BackColor = System.Drawing.Color.FromArgb(255, 153, 51);
			this.reqHeader2Source.ForeColor = System.Drawing.Color.Red;
			this.reqHeader2Source.Location = new System.Drawing.Point(60, 175);
			this.reqHeader2Source.Name = "reqHeader2Source";
			this.reqHeader2Source.ReadOnly = true;
			this.reqHeader2Source.Size = new System.Drawing.Size(24, 20);
			this.reqHeader2Source.TabIndex = 22;
			// 
			// reqHeader2Dest
			// 
			this.reqHeader2Dest.BackColor = System.Drawing.Color.FromArgb(255, 153, 51);
			this.reqHeader2Dest.Location = new System.Drawing.Point(36, 175);
			this.reqHeader2Dest.Name = "reqHeader2Dest";
			this.reqHeader2Dest.ReadOnly = true;
			this.reqHeader2Dest.Size = new System.Drawing.Size(24, 20);
			this.reqHeader2Dest.TabIndex = 21;
			// 
			// reqHeader2Size
			// 
			this.reqHeader2Size.BackColor = System.Drawing.Color.FromArgb(255, 153, 51);
			this.reqHeader2Size.ForeColor = System.Drawing.Color.Red;
			this.reqHeader2Size.Location = new System.Drawing.Point(12, 175);
			this.reqHeader2Size.Name = "reqHeader2Size";
			this.reqHeader2Size.ReadOnly = true;
			this.reqHeader2Size.Size = new System.Drawing.Size(24, 20);
			this.reqHeader2Size.TabIndex = 20;
			// 
			// TestCommunicationCtrl2
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.AutoScrollMinSize = new System.Drawing.Size(676, 532);
			this.Controls.Add(this.leGroupBox1);
			this.Controls.Add(this.leGroupBox2);
			this.Name = "TestCommunicationCtrl2";
			this.Size = new System.Drawing.Size(677, 625);
			this.leGroupBox1.ResumeLayout(false);
			this.leGroupBox1.PerformLayout();
			this.leGroupBox2.ResumeLayout(false);
			this.leGroupBox2.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
