/*
 * Shows a device's power, temperature and five LED groups, and keeps them current through a
 * request and response cycle. Each call to RequestDynamicData sends one operating-parameter
 * request through the transaction service and sets a waiting flag. OnDynamicDataResponseCB decodes
 * the reply, fills the text boxes and LED controls, and lines up the blink phases with SyncLeds.
 * Its finally block clears the flag, so the next request can go out. ResetDisplay puts everything
 * back to the empty, all-off state, both at construction and whenever a response fails.
 */
#region Using Directives

using System.Drawing;

using Ixmerix.UIControlLibrary;

using System;
using System.Windows.Forms;

using Telnelin.Services;
using Telnelin.I18N;
using Telnelin.RS6045.TransactionService;
using Telnelin.TransactionService;
using Telnelin.LogService;
using Telnelin.ModelDataService;
using Telnelin.RS6045.Telegrams;
using Telnelin.RS6045UI.Properties;
using CyclicDataUpdateCtrl = Alrotra.PlutoUI.Process.CyclicDataUpdateCtrl;

#endregion

namespace Telnelin.RS6045UI.Process
{
   public partial class PnDisplayAndInfoCtrl : CyclicDataUpdateCtrl
   {
      #region Constructor / Destructor
      /// <param name="lookup"></param>
      public PnDisplayAndInfoCtrl( Lookup lookup )
         : base( lookup, 200.0 )
      {
         // Services are looked up only when a lookup was given; if it was not, the logger and
         // culture switcher stay null.
         if( null != m_lookup )
         {
            m_transService = m_lookup.LookFor<IRS6045TransactionService>();
            ILogService logService = m_lookup.LookFor<ILogService>();
            if( null != logService )
            {
               // The logger is named after the runtime type, so a subclass logs under its own
               // name.
               m_logger = logService.GetLogger( this.GetType().ToString() );
            }
            m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();
         }

         // This must run before ApplyLanguage and ResetDisplay, because both of them work on the
         // controls it creates.
         InitializeComponent();

         if( null != m_cultureSwitcher )
         {
            m_cultureSwitcher.ApplyLanguage( this );
         }
         // Starts the control in the no-device state: the text boxes are empty, all LEDs are off,
         // and the no-device message is shown.
         ResetDisplay();
      }
      #endregion

      #region Members

      /// <summary>
      /// The logger stays null when no log service is found, so every use of it is checked first.
      /// </summary>
      private log4net.ILog m_logger;
      /// <summary>
      /// This is true from the moment a request is sent until its callback finishes. While it is
      /// true, RequestDynamicData sends nothing, so at most one cyclic request is outstanding at a
      /// time.
      /// </summary>
      private bool m_waitOnCyclicResponse;
      private CultureSwitcher m_cultureSwitcher;
      /// <summary>
      /// This object guards the writes to m_waitOnCyclicResponse, both when the request sets it and
      /// when the callback clears it.
      /// </summary>
      private readonly object m_lockWaitOnCyclicResponse = new object();
      #endregion

      #region private help-methods

      /// <summary>
      /// Request cyclic dynamic data.
      /// </summary>
      protected override void RequestDynamicData()
      {
         if( false == Connected )
         {
            return;
         }

         // The previous reply has not yet been handled, so this cycle is skipped instead of
         // stacking up requests.
         if( m_waitOnCyclicResponse )
         {
            return;
         }
         // Clears any earlier message before polling, so a stale error or no-device text does not
         // stay on screen while data comes in.
         m_lblMessage.Text = string.Empty;

         if( ( null != m_transService ) && m_transService.Connected )
         {
            lock( m_lockWaitOnCyclicResponse )
            {
               TelePnOperatingParameterReq req = new TelePnOperatingParameterReq();
               // Each transaction gets a fresh GUID in "D" format as its id. The reply is
               // delivered to OnDynamicDataResponseCB, and eNO_QUEUE is passed as the special
               // behaviour.
               m_transService.TransactionRequest(
                  Guid.NewGuid().ToString( "D" ),
                  req.Serialize(),
                  m_lookup,
                  OnDynamicDataResponseCB,
                  req.Header2Type,
                  req.Header2Dest,
                  eSpecialBehavior.eNO_QUEUE );

               // The flag is set after TransactionRequest returns. If no request was sent because
               // the service was missing or disconnected, the flag stays false.
               m_waitOnCyclicResponse = true;
            }
         }
      }
      #endregion

      #region private methods

      /// <param name="command"></param>
      private void OnDynamicDataResponseCB( ITransactionCommand command )
      {
         try
         {
            // A non-null Exception on the command means the transaction failed, so the display is
            // reset instead of decoded.
            if( null == command.Exception )
            {
               TelePnOperatingParameterRes tele_res = new TelePnOperatingParameterRes();
               tele_res.Deserialize( command.RecvData );
               m_tbPower.Text         = tele_res.Content.GetFormattedPower();
               m_tbTemperature.Text   = tele_res.Content.GetFormattedTemperature();

               m_LedGroup0.Color          = ConvertPnOperatingParameterValue.DetermineLedColor( tele_res.Content.LedGroup0 );
               m_LedGroup0.BlinkInterval  = ConvertPnOperatingParameterValue.DetermineBlinkInterval( tele_res.Content.LedGroup0, tele_res );
               m_LedGroup0.State          = ConvertPnOperatingParameterValue.DetermineLedState( tele_res.Content.LedGroup0 );

               // This pattern is LED1 orange or orange-blinking, LED2 yellow and LED3 red. It is
               // shown as the whole group blinking between the colour (255,225,0) and red, instead
               // of the per-LED conversion.
               if( ( tele_res.Content.LedGroup1.LED1.Equals( TelePnOperatingParameterRes.CLedGroup.eLedState.ORANGE ) ||
                     tele_res.Content.LedGroup1.LED1.Equals( TelePnOperatingParameterRes.CLedGroup.eLedState.ORANGE_BLINKING ) ) &&
                   tele_res.Content.LedGroup1.LED2.Equals( TelePnOperatingParameterRes.CLedGroup.eLedState.YELLOW ) &&
                   tele_res.Content.LedGroup1.LED3.Equals( TelePnOperatingParameterRes.CLedGroup.eLedState.RED ) )
               {
                  m_LedGroup1.Color           = Color.FromArgb( 255, 225, 0 );
                  m_LedGroup1.BlinkInterval   = ConvertPnOperatingParameterValue.DetermineBlinkInterval( tele_res.Content.LedGroup1, tele_res );
                  m_LedGroup1.State           = LedCtrl.eLedState.Blinking;
                  m_LedGroup1.SpecialOffColor = Color.Red;
               }
               else
               {
                  m_LedGroup1.Color          = ConvertPnOperatingParameterValue.DetermineLedColor( tele_res.Content.LedGroup1 );
                  m_LedGroup1.BlinkInterval  = ConvertPnOperatingParameterValue.DetermineBlinkInterval( tele_res.Content.LedGroup1, tele_res );
                  m_LedGroup1.State          = ConvertPnOperatingParameterValue.DetermineLedState( tele_res.Content.LedGroup1 );
               }

               m_LedGroup2.Color = ConvertPnOperatingParameterValue.DetermineLedColor( tele_res.Content.LedGroup2 );
               m_LedGroup2.BlinkInterval = ConvertPnOperatingParameterValue.DetermineBlinkInterval( tele_res.Content.LedGroup2, tele_res );
               m_LedGroup2.State = ConvertPnOperatingParameterValue.DetermineLedState( tele_res.Content.LedGroup2 );

               // This pattern is yellow, red and orange-blinking. It makes the group alternate
               // between yellow (255,255,0) and green, using SpecialOffColor as the second phase.
               // Group 4 below uses the same rule.
               if( tele_res.Content.LedGroup3.LED1.Equals( TelePnOperatingParameterRes.CLedGroup.eLedState.YELLOW ) &&
                   tele_res.Content.LedGroup3.LED2.Equals( TelePnOperatingParameterRes.CLedGroup.eLedState.RED ) &&
                   tele_res.Content.LedGroup3.LED3.Equals( TelePnOperatingParameterRes.CLedGroup.eLedState.ORANGE_BLINKING ) )
               {
                  m_LedGroup3.Color           = Color.FromArgb( 255, 255, 0 );
                  m_LedGroup3.BlinkInterval   = ConvertPnOperatingParameterValue.DetermineBlinkInterval( tele_res.Content.LedGroup3, tele_res );
                  m_LedGroup3.State           = LedCtrl.eLedState.Blinking;
                  m_LedGroup3.SpecialOffColor = Color.FromArgb( 0, 255, 0 );
               }
               else
               {
                  m_LedGroup3.Color          = ConvertPnOperatingParameterValue.DetermineLedColor( tele_res.Content.LedGroup3 );
                  m_LedGroup3.BlinkInterval  = ConvertPnOperatingParameterValue.DetermineBlinkInterval( tele_res.Content.LedGroup3, tele_res );
                  m_LedGroup3.State          = ConvertPnOperatingParameterValue.DetermineLedState( tele_res.Content.LedGroup3 );
               }

               if( tele_res.Content.LedGroup4.LED1.Equals( TelePnOperatingParameterRes.CLedGroup.eLedState.YELLOW ) &&
                   tele_res.Content.LedGroup4.LED2.Equals( TelePnOperatingParameterRes.CLedGroup.eLedState.RED ) &&
                   tele_res.Content.LedGroup4.LED3.Equals( TelePnOperatingParameterRes.CLedGroup.eLedState.ORANGE_BLINKING ) )
               {
                  m_LedGroup4.Color = Color.FromArgb( 255, 255, 0 );
                  m_LedGroup4.BlinkInterval = ConvertPnOperatingParameterValue.DetermineBlinkInterval( tele_res.Content.LedGroup4, tele_res );
                  m_LedGroup4.State = LedCtrl.eLedState.Blinking;
                  m_LedGroup4.SpecialOffColor = Color.FromArgb( 0, 255, 0 );
               }
               else
               {
                  m_LedGroup4.Color          = ConvertPnOperatingParameterValue.DetermineLedColor( tele_res.Content.LedGroup4 );
                  m_LedGroup4.BlinkInterval  = ConvertPnOperatingParameterValue.DetermineBlinkInterval( tele_res.Content.LedGroup4, tele_res );
                  m_LedGroup4.State          = ConvertPnOperatingParameterValue.DetermineLedState( tele_res.Content.LedGroup4 );
               }

               // This runs after every group's State has been set, so it sees this reply's
               // complete blink picture.
               SyncLeds();
            }
            else
            {
               ResetDisplay();
               // Clears the no-device text that ResetDisplay just set, so a failed reply leaves
               // the message line empty.
               m_lblMessage.Text = string.Empty;
            }
         }
         catch( Exception exc )
         {
            // Any exception thrown while decoding or updating takes the same path as a failed
            // transaction. It is also logged when a logger exists.
            ResetDisplay();
            m_lblMessage.Text = string.Empty;
            if( null != m_logger )
            {
               m_logger.Error( "Error in PnDisplayAndInfoCtrl:OnDynamicDataResponseCB!", exc );
            }
         }
         finally
         {
            // Clearing the flag here, in finally, means both errors and successes free the next
            // cycle. Without it, polling would stop after the first failure.
            lock( m_lockWaitOnCyclicResponse )
            {
               m_waitOnCyclicResponse = false;
            }
         }
      }

      /// <summary>
      /// When more than one group is blinking and any of them has just started, every group is
      /// restarted so that they all blink in phase. For example, if group 0 is already blinking and
      /// group 3 has just switched to blinking, the count is 2 and group 3 reports NewBlinking, so
      /// all five restart. A single blinking group never triggers a restart.
      /// </summary>
      private void SyncLeds()
      {
         int blinking_leds = 0;
         if( LedCtrl.eLedState.Blinking == m_LedGroup0.State ) { blinking_leds++; }
         if( LedCtrl.eLedState.Blinking == m_LedGroup1.State ) { blinking_leds++; }
         if( LedCtrl.eLedState.Blinking == m_LedGroup2.State ) { blinking_leds++; }
         if( LedCtrl.eLedState.Blinking == m_LedGroup3.State ) { blinking_leds++; }
         if( LedCtrl.eLedState.Blinking == m_LedGroup4.State ) { blinking_leds++; }

         if( blinking_leds > 1 )
         {
            if( m_LedGroup0.NewBlinking || m_LedGroup1.NewBlinking || m_LedGroup2.NewBlinking || m_LedGroup3.NewBlinking || m_LedGroup4.NewBlinking )
            {
               m_LedGroup0.RestartBlinking();
               m_LedGroup1.RestartBlinking();
               m_LedGroup2.RestartBlinking();
               m_LedGroup3.RestartBlinking();
               m_LedGroup4.RestartBlinking();
            }
         }
      }
      /// <summary>
      /// Resets the display to default values.
      /// </summary>
      protected override void ResetDisplay()
      {
         m_tbPower.Text       = string.Empty;
         m_tbTemperature.Text = string.Empty;

         // DetermineLedColor(null) supplies the colour used when no LED data is present.
         m_LedGroup0.Color = ConvertPnOperatingParameterValue.DetermineLedColor( null );
         m_LedGroup0.State = LedCtrl.eLedState.Off; 
         m_LedGroup1.Color = ConvertPnOperatingParameterValue.DetermineLedColor( null ); 
         m_LedGroup1.State = LedCtrl.eLedState.Off;
         m_LedGroup2.Color = ConvertPnOperatingParameterValue.DetermineLedColor( null ); 
         m_LedGroup2.State = LedCtrl.eLedState.Off;
         m_LedGroup3.Color = ConvertPnOperatingParameterValue.DetermineLedColor( null ); 
         m_LedGroup3.State = LedCtrl.eLedState.Off;
         m_LedGroup4.Color = ConvertPnOperatingParameterValue.DetermineLedColor( null ); 
         m_LedGroup4.State = LedCtrl.eLedState.Off;

         // The message is read from the resources in the culture switcher's current language, so
         // it follows the active UI language.
         m_lblMessage.Text = Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString( "MessageNoDeviceConnected", m_cultureSwitcher.Language );
      }

      #endregion

      /// <param name="disposing"></param>
      protected override void Dispose( bool disposing )
      {
         // components is disposed only when disposing is true, and only when the designer created
         // it.
         if( disposing && ( null != components ) )
         {
            components.Dispose();
         }

         base.Dispose( disposing );
      }
   }
}
