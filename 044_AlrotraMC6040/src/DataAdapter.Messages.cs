/*
 * Decodes diagnostic telegrams into the parameter container, three histories and an optional data
 * logger, and tracks whether telegrams are still arriving. UpdateParameter walks every data entry
 * of every block and branches on the block id to turn raw bytes into parameter values. Nine of
 * these blocks add their id to m_Summary, which drives a completion percentage. Each telegram
 * restarts a 500 ms one-shot watchdog. If it elapses, exchange is marked stopped and the summary,
 * histories and parameters are reset. Both the start and stop transitions raise
 * ExchangingDataChanged and FireAllParametersChanged, and every telegram ends by passing its raw
 * bytes to ReadRawData listeners.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Alrotra.TelnelinStdCom;
using Telnelin.Parameter;
using Telnelin.Services;
using System.Timers;
using Telnelin.Common.Collection;
using Telnelin.Common.Utils;
using Telnelin.Interop;

namespace Alrotra.MC6040
{
   /// <summary>
   /// Carries one telegram's raw bytes to ReadRawData subscribers.
   /// </summary>
   public class ReadRawDataHandlerArgs : EventArgs
   {
      /// <summary>
      /// Filled from telegram.RawData in FireReadRawData.
      /// </summary>
      public byte[] Data;      
   }



   public class MC6040DataAdapter
   {
      /// <summary>
      /// Receives every decoded value; it is reset to default values when the watchdog elapses.
      /// </summary>
      public IParameterContainer ParameterContainer { get; private set; }

      /// <summary>
      /// Raised once at the end of every UpdateParameter call, after all blocks are decoded.
      /// </summary>
      public event ReadRawDataHandler ReadRawData;
      /// <summary>
      /// Filled from error blocks; its IsComplete result decides whether the error block counts
      /// toward GetDataCompleted.
      /// </summary>
      public EventList<EventEntry> ErrorHistory { get; private set; }
      public EventList<EventEntry> EventHistory { get; private set; }
      public EventList<OpModeEntry> OpModeHistory { get; private set; }

      /// <summary>
      /// Raised only when the exchanging state flips, not for every telegram.
      /// </summary>
      public event Action ExchangingDataChanged;

      /// <summary>
      /// One-shot 500 ms timer, restarted by each telegram; it only fires after a gap of at least
      /// 500 ms between telegrams.
      /// </summary>
      Timer m_WatchDog;
      /// <summary>
      /// m_LastExchangingData is the state last announced to listeners; comparing against it keeps
      /// events to transitions only.
      /// </summary>
      bool m_LastExchangingData = false, m_ExchangingData = false;
      /// <summary>
      /// When null, all logging and snapshot calls are skipped.
      /// </summary>
      IDataLogger m_DataLogger;

      public IDataLogger DataLogger
      {
         get { return m_DataLogger; }
         set { m_DataLogger = value; }
      }

      public void FireExchangingDataChanged()
      {
         if (ExchangingDataChanged != null)
         {
            ExchangingDataChanged();
         }
      }

      public bool IsExchangingData()
      {
         return m_ExchangingData;
      }

      /// <summary>
      /// Block ids whose data is complete; ResetCounters empties it.
      /// </summary>
      IList<int> m_Summary = new List<int>();

      /// <summary>
      /// Integer percentage of the nine summary blocks, e.g. four ids stored gives 100*4/9 = 44.
      /// </summary>
      public int GetDataCompleted()
      {
         return 100 * m_Summary.Count / 9;
      }

      
      /// <summary>
      /// A new args object is created for each call.
      /// </summary>
      public void FireReadRawData(byte[] data)
      {
         if (ReadRawData != null)
         {
            ReadRawData(this, new ReadRawDataHandlerArgs() { Data = data });
         }
      }

       /// <summary>
       /// The watchdog is created here but not started, so it stays idle until the first telegram
       /// arrives.
       /// </summary>
       public MC6040DataAdapter(IParameterContainer parameterContainer)
      {
         ParameterContainer = parameterContainer;
         m_WatchDog = new Timer(500);
         // With AutoReset off the timer fires once per Start, so silence is reported once rather
         // than every 500 ms.
         m_WatchDog.AutoReset = false;
         m_WatchDog.Elapsed += new ElapsedEventHandler(m_WatchDog_Elapsed);
         ErrorHistory = new EventList<EventEntry>();
         EventHistory = new EventList<EventEntry>();
         OpModeHistory = new EventList<OpModeEntry>();
      }

      /// <summary>
      /// Runs on a timer thread once 500 ms pass without a restart; the state only changes if a
      /// telegram had been announced as arriving.
      /// </summary>
      void m_WatchDog_Elapsed(object sender, ElapsedEventArgs e)
      {
         m_ExchangingData = false;

         if (m_LastExchangingData != m_ExchangingData)
         {
            m_LastExchangingData = m_ExchangingData;
            // Resetting happens before the events so listeners read default values and an empty
            // history.
            ResetCounters();
            FireExchangingDataChanged();
            ParameterContainer.FireAllParametersChanged();
         }
      }

      /// <summary>
      /// Discards everything gathered from the device so a later session starts from nothing.
      /// </summary>
      private void ResetCounters()
      {
         m_Summary.Clear();
         EventHistory.Clear();
         ErrorHistory.Clear();
         OpModeHistory.Clear();
         ParameterContainer.InitializeDefaultValues();
      }
      
      
      
      /// <summary>
      /// Must be called per received telegram; it both feeds the watchdog and updates values.
      /// </summary>
      public void UpdateParameter(ITelegram telegram)
      {
         m_ExchangingData = true;

         // The first telegram after silence, or ever, announces that exchange has started.
         if (m_LastExchangingData != m_ExchangingData)
         {
            m_LastExchangingData = m_ExchangingData;
            FireExchangingDataChanged();
            ParameterContainer.FireAllParametersChanged();
         }

         // Stop then Start restarts the full 500 ms countdown from this telegram.
         if (m_WatchDog.Enabled)
         {
            m_WatchDog.Stop();
         }
         m_WatchDog.Start();

         // Opens a logger snapshot that groups this telegram's values; it is closed after the
         // block loop.
         if (m_DataLogger != null)
         {
            m_DataLogger.StartSnapshot();
         }

         // Each pair maps a block id to the list of data entries received for it.
         foreach (var pair in telegram.Blocks)
         {
            foreach (var d in pair.Value)
            {
               // Each entry is decoded in its own try, so a too-short buffer or failed
               // deserialization skips only that entry; later entries and blocks are still
               // processed.
               try
               {
                  if (pair.Key == Constants.DIA_BLOCK_ID_OSSD)
                  {
                     
                     // Bit 0 of the first byte becomes 1 or 0, e.g. 0x03 gives 1.
                     long value = ((d.Data[0] & 0x01) == 0x01) ? 1 : 0;
                     ParameterContainer.GetParameter(Constants.ParamOssd).Data.GetLookup().LookFor<LongData>().Value = value;
                     if (m_DataLogger != null) m_DataLogger.LogData(PathTool.ToMetaPath(Constants.ParamOssd),value);
                                      
                  }
                  else if (pair.Key ==  Constants.DIA_BLOCK_ID_IO)
                  {
                  }
                  else if (pair.Key == Constants.DIA_BLOCK_ID_DISPLAY)
                  {

                     // The first four bytes are read as ASCII text.
                     String strBuffer = System.Text.Encoding.ASCII.GetString(d.Data, 0, 4);                     
                     ParameterContainer.GetParameter(Constants.ParamDisplay).Data.StringValue = strBuffer;
                     if (m_DataLogger != null) m_DataLogger.LogData(PathTool.ToMetaPath(Constants.ParamDisplay),strBuffer);   
                  }
                  else if (pair.Key == Constants.DIA_BLOCK_ID_ROMCRC)
                  {

                     // BitConverter reads the two 16-bit values in machine byte order from bytes
                     // 0-1 and 2-3. On a little-endian machine, bytes 0x34,0x12 give "0x1234", and
                     // 0x00FF is shown as "0xFF" without padding.
                     m_Summary.AddOnce(Constants.DIA_BLOCK_ID_ROMCRC);
                     ParameterContainer.GetParameter(Constants.ParamRomCrc).Data.StringValue = String.Format("0x{0:X}", BitConverter.ToUInt16(d.Data, 0));
                     ParameterContainer.GetParameter(Constants.ParamFlashCrc).Data.StringValue = String.Format("0x{0:X}", BitConverter.ToUInt16(d.Data, 2));
                  }
                  else if (pair.Key == Constants.DIA_BLOCK_ID_HOUR)
                  {

                     m_Summary.AddOnce(Constants.DIA_BLOCK_ID_HOUR);
                     // Bytes 0-3 form a 32-bit count that TimeTool formats as operating time.
                     ParameterContainer.GetParameter(Constants.ParamOpHours).Data.StringValue = TimeTool.OperatingSecondsToString(BitConverter.ToUInt32(d.Data, 0));                     
                  }
                  else if (pair.Key == Constants.DIA_BLOCK_ID_OPMODE)
                  {

                     // The whole buffer is deserialized. If the cast yields null, the foreach
                     // throws and the catch skips the entry.
                     OpModeHistory entries = BufferSerialization.Deserialize(d.Data, 0, d.Data.Length, typeof(OpModeHistory)) as OpModeHistory;

                     foreach (var entry in entries.Entries)
                     {
                        // Entries are stored under their hash code.
                        OpModeHistory[entry.GetHashCode()] = entry;
                     }

                     // The block counts toward completion only once the history reports itself
                     // complete, which may take several telegrams.
                     if (OpModeHistory.IsComplete())
                     {
                        m_Summary.AddOnce(Constants.DIA_BLOCK_ID_OPMODE);
                     }
                  }
                  else if (pair.Key == Constants.DIA_BLOCK_ID_ERROR)
                  {

                     // Error blocks share the EventHistory layout with event blocks but fill
                     // ErrorHistory.
                     EventHistory entries = BufferSerialization.Deserialize(d.Data, 0, d.Data.Length, typeof(EventHistory)) as EventHistory;

                     foreach (var entry in entries.Events)
                     {
                        ErrorHistory[entry.GetHashCode()] = entry;
                     }

                     if (ErrorHistory.IsComplete())
                     {
                        m_Summary.AddOnce(Constants.DIA_BLOCK_ID_ERROR);
                     }
                  }
                  else if (pair.Key == Constants.DIA_BLOCK_ID_EVENT)
                  {

                     // Same decoding as the error block, stored in EventHistory instead.
                     EventHistory entries = BufferSerialization.Deserialize(d.Data, 0, d.Data.Length, typeof(EventHistory)) as EventHistory;

                     foreach (var entry in  entries.Events)
                     {
                        EventHistory[entry.GetHashCode()] = entry;
                     }

                     if (EventHistory.IsComplete())
                     {
                        m_Summary.AddOnce(Constants.DIA_BLOCK_ID_EVENT);
                     }
                  }
                  else if (pair.Key == Constants.DIA_BLOCK_ID_DEVICEINFO)
                  {
                  }
                  else if (pair.Key == Constants.DIA_BLOCK_ID_LED)
                  {
                     
                     // The status bits are spread over two bytes. Byte 0 bits 2-5 give warning,
                     // error, sensor1 and muting enable; byte 1 bits 0-7 give the rest. For
                     // example, Data[1] = 0x12 sets muting and MS1 and clears the other byte-1
                     // flags.
                     long wa = ((d.Data[0] & 0x04) == 0x04) ? 1 : 0;
                     ParameterContainer.GetParameter(Constants.ParamWa).Data.GetLookup().LookFor<LongData>().Value = wa;

                     long error = ((d.Data[0] & 0x08) == 0x08) ? 1 : 0;
                     ParameterContainer.GetParameter(Constants.ParamError).Data.GetLookup().LookFor<LongData>().Value = error;

                     long sensor1 = ((d.Data[0] & 0x10) == 0x10) ? 1 : 0;
                     ParameterContainer.GetParameter(Constants.ParamSensor1).Data.GetLookup().LookFor<LongData>().Value = sensor1;

                     long bwsOssd = ((d.Data[1] & 0x01) == 0x01) ? 1 : 0;
                     ParameterContainer.GetParameter(Constants.ParamBwsOssd).Data.GetLookup().LookFor<LongData>().Value = bwsOssd;

                     long mutingEnable = ((d.Data[0] & 0x20) == 0x20) ? 1 : 0;
                     ParameterContainer.GetParameter(Constants.ParamMutingEnable).Data.GetLookup().LookFor<LongData>().Value = mutingEnable;

                     long muting = ((d.Data[1] & 0x02) == 0x02) ? 1 : 0;
                     ParameterContainer.GetParameter(Constants.ParamMuting).Data.GetLookup().LookFor<LongData>().Value = muting;

                     long reset = ((d.Data[1] & 0x04) == 0x04) ? 1 : 0;
                     ParameterContainer.GetParameter(Constants.ParamReset).Data.GetLookup().LookFor<LongData>().Value = reset;

                     long readyForReset = ((d.Data[1] & 0x08) == 0x08) ? 1 : 0;
                     ParameterContainer.GetParameter(Constants.ParamReadyForReset).Data.GetLookup().LookFor<LongData>().Value = readyForReset;

                     long ms1 = ((d.Data[1] & 0x10) == 0x10) ? 1 : 0;
                     ParameterContainer.GetParameter(Constants.ParamMS1).Data.GetLookup().LookFor<LongData>().Value = ms1;

                     long ms2 = ((d.Data[1] & 0x20) == 0x20) ? 1 : 0;
                     ParameterContainer.GetParameter(Constants.ParamMS2).Data.GetLookup().LookFor<LongData>().Value = ms2;

                     long ms3 = ((d.Data[1] & 0x40) == 0x40) ? 1 : 0;
                     ParameterContainer.GetParameter(Constants.ParamMS3).Data.GetLookup().LookFor<LongData>().Value = ms3;

                     long ms4 = ((d.Data[1] & 0x80) == 0x80) ? 1 : 0;
                     ParameterContainer.GetParameter(Constants.ParamMS4).Data.GetLookup().LookFor<LongData>().Value = ms4;

                     // Logging happens only after all twelve flags are set. An exception partway
                     // leaves the earlier parameters updated but logs none of them.
                     if (m_DataLogger != null) {
                        m_DataLogger.LogData(PathTool.ToMetaPath(Constants.ParamWa),wa);
                        m_DataLogger.LogData(PathTool.ToMetaPath(Constants.ParamError),error);
                        m_DataLogger.LogData(PathTool.ToMetaPath(Constants.ParamSensor1),sensor1);
                        m_DataLogger.LogData(PathTool.ToMetaPath(Constants.ParamBwsOssd),bwsOssd);
                        m_DataLogger.LogData(PathTool.ToMetaPath(Constants.ParamMutingEnable),mutingEnable);
                        m_DataLogger.LogData(PathTool.ToMetaPath(Constants.ParamMuting),muting);
                        m_DataLogger.LogData(PathTool.ToMetaPath(Constants.ParamReset),reset);
                        m_DataLogger.LogData(PathTool.ToMetaPath(Constants.ParamReadyForReset),readyForReset);
                        m_DataLogger.LogData(PathTool.ToMetaPath(Constants.ParamMS1),ms1);
                        m_DataLogger.LogData(PathTool.ToMetaPath(Constants.ParamMS2),ms2);
                        m_DataLogger.LogData(PathTool.ToMetaPath(Constants.ParamMS3),ms3);
                        m_DataLogger.LogData(PathTool.ToMetaPath(Constants.ParamMS4),ms4);
                     }                     
                  }
                  else if (pair.Key == Constants.DIA_BLOCK_ID_VERSION)
                  {

                     m_Summary.AddOnce(Constants.DIA_BLOCK_ID_VERSION);
                     ParameterContainer.GetParameter(Constants.ParamSwVersion).Data.StringValue = String.Format("{0}.{1}.{2}.{3}", d.Data[0], d.Data[1], d.Data[2], d.Data[3]);
                  }
                  else if (pair.Key == Constants.DIA_BLOCK_ID_DEV_ID)
                  {

                     // The first byte is shown as a decimal number.
                     ParameterContainer.GetParameter(Constants.ParamDevVariant).Data.StringValue = String.Format("{0}", d.Data[0]);
                  }
                  else if (pair.Key == Constants.DIA_BLOCK_ID_OP_MODE)
                  {

                     ParameterContainer.GetParameter(Constants.ParamOpMode).Data.StringValue = MC6040DataTool.TranslateOpMode(d.Data[0]);
                  }
                  else if (pair.Key == Constants.DIA_BLOCK_ID_DEBUG_INFO)
                  {
                  }
                  else if (pair.Key == Constants.DIA_BLOCK_ID_RESERVED)
                  {
                  }                
                  else if (pair.Key == Constants.DIA_BLOCK_ID_VOLT)
                  {
                  
                     m_Summary.AddOnce(Constants.DIA_BLOCK_ID_VOLT);
                     // The raw 16-bit reading is converted by MC6040DataTool. It is shown with one
                     // decimal place, while the unrounded double is logged.
                     double value = MC6040DataTool.RecalculateVoltage(BitConverter.ToUInt16(d.Data, 0));
                     ParameterContainer.GetParameter(Constants.ParamVoltage).Data.StringValue = value.ToString("F1");                     
                     if (m_DataLogger != null) m_DataLogger.LogData(PathTool.ToMetaPath(Constants.ParamVoltage),value);
                  }
                  else if (pair.Key == Constants.DIA_BLOCK_ID_TEMP)
                  {

                     m_Summary.AddOnce(Constants.DIA_BLOCK_ID_TEMP);
                     // Converted and formatted the same way as the voltage block, from its own
                     // 16-bit reading.
                     double value = MC6040DataTool.RecalculateTemperature(BitConverter.ToUInt16(d.Data, 0));
                     ParameterContainer.GetParameter(Constants.ParamTemperature).Data.StringValue = value.ToString("F1");                     
                     if (m_DataLogger != null) m_DataLogger.LogData(PathTool.ToMetaPath(Constants.ParamTemperature),value);
                  }
                  else if (pair.Key == Constants.DIA_BLOCK_ID_MUTING_TIMER)
                  {

                     // Two 32-bit values are read from offsets 0 and 4, so the entry needs at
                     // least 8 bytes. Each value is converted and then formatted as time.
                     ParameterContainer.GetParameter(Constants.ParamMutTimer).Data.StringValue = TimeTool.OperatingSecondsToString(MC6040DataTool.TranslateMutingTimer(BitConverter.ToUInt32(d.Data, 0)));
                     ParameterContainer.GetParameter(Constants.ParamMutTimerAbs).Data.StringValue = TimeTool.OperatingSecondsToString(MC6040DataTool.TranslateMutingTimer(BitConverter.ToUInt32(d.Data, 4)));                     
                  }
                  else if (pair.Key == Constants.DIA_BLOCK_ID_DIP_SWITCHES)
                  {

                     m_Summary.AddOnce(Constants.DIA_BLOCK_ID_DIP_SWITCHES);                     
                     // Master and slave switch bytes are stored as plain numbers.
                     byte m = d.Data[0];
                     byte s = d.Data[1];                     
                     ParameterContainer.GetParameter(Constants.ParamDipSwMaster).Data.GetLookup().LookFor<LongData>().Value = m;
                     ParameterContainer.GetParameter(Constants.ParamDipSwSlave).Data.GetLookup().LookFor<LongData>().Value = s;
                  }
               }
               catch (Exception)
               {

               }
                  
            }
         }

         // Set once per telegram from the header, whatever blocks were present. It lies outside
         // the try, so an exception here propagates to the caller.
         ParameterContainer.GetParameter(Constants.ParamDevID).Data.StringValue = new DeviceIdentification().GetDeviceName(telegram.Header.SafeDeviceID);
         // Closes the snapshot opened before the loop.
         if (m_DataLogger != null) m_DataLogger.StopSnapshot();
         // Raw bytes are passed on last, after all parameters reflect this telegram.
         FireReadRawData(telegram.RawData);
      }
   }
}
