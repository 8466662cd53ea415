/*
 * Wraps one native device handle, handling open and close, sending commands, reading reader info
 * and comm settings, and turning native callbacks into .NET events. Each public call marshals its
 * text into unmanaged memory and calls the matching LibWrap function. A non-OK Result becomes a
 * CodeCoException, and the unmanaged memory is freed in a finally block. ConnectionStatus records
 * the last state reached, and some methods set it to Disturbed when a call fails. The two callback
 * delegates are created once and handed to native code by OpenDevice. The callbacks raise
 * OnReceiveData and OnImageUpload only for data tagged with this device's handle.
 */
using System;
using System.Runtime.InteropServices;
using Telnelin.Xml;
using Wrapper.CodeUtil2.Def;
using Wrapper.CodeUtil2.Def.Xml;

namespace Wrapper.CodeUtil2
{
  public class CodeDevice : IDisposable
  {
    public event ReceiveDataHandler OnReceiveData;
    public event ImageUploadHandler OnImageUpload;
    public event DownloadHandler OnDownload;

    public ConnectionStatus ConnectionStatus { get; private set; }
    /// <summary>
    /// Native device handle. Dispose sets it to zero, and both callbacks compare incoming handles
    /// against it.
    /// </summary>
    private IntPtr _handle = IntPtr.Zero;
    /// <summary>
    /// Held in fields so the delegate objects passed to native code in OpenDevice stay reachable
    /// for as long as this object lives and are not garbage-collected while native code may still
    /// call them.
    /// </summary>
    private readonly ReceiveDataCallback _receiveDataCB;
    private readonly ImageUploadProgessCallback _imageUploadProgessCB;

    public CodeDevice(IntPtr handle)
    {
      // Set explicitly because the enum's zero value is Disconnecting, which is what a default
      // would give.
      ConnectionStatus = ConnectionStatus.Disconnected;
      _handle = handle;
      _receiveDataCB = Cb_ReceiveData;
      _imageUploadProgessCB = Cb_ImageUploadProgess;
    }

    public void OpenDevice()
    {
      try
      {
        ConnectionStatus = ConnectionStatus.Connecting;

        // Passes the cached delegates rather than fresh method-group conversions, so the instances
        // native code receives are the ones kept alive by the fields.
        var result = (Result)LibWrap.OpenDevice(_handle, _receiveDataCB, _imageUploadProgessCB);
        if (result != Result.Code_OK)
          throw new CodeCoException(result);
        ConnectionStatus = ConnectionStatus.Connected;
      }
      catch (CodeCoException)
      {
        ConnectionStatus = ConnectionStatus.Disturbed;
        // Rethrown unchanged so callers can read the native Result; any other exception is wrapped
        // as "Internal" with the original as inner exception.
        throw;
      }
      catch (Exception x)
      {
        ConnectionStatus = ConnectionStatus.Disturbed;
        throw new Exception("Internal", x);
      }
    }

    public void CloseDevice()
    {
      try
      {
        ConnectionStatus = ConnectionStatus.Disconnecting;
        var result = (Result)LibWrap.CloseDevice(_handle);
        if (result != Result.Code_OK)
          throw new CodeCoException(result);
        ConnectionStatus = ConnectionStatus.Disconnected;
      }
      catch (CodeCoException)
      {
        ConnectionStatus = ConnectionStatus.Disturbed;
        throw;
      }
      catch (Exception x)
      {
        ConnectionStatus = ConnectionStatus.Disturbed;
        throw new Exception("Internal", x);
      }
    }

    public void SendCommand(string cmd)
    {
      IntPtr pCmd = Marshal.StringToHGlobalAnsi(cmd);
      try
      {
        // The size passed is the string's character count; the terminating NUL written by
        // StringToHGlobalAnsi is not counted.
        var result = (Result)LibWrap.SendCommand(_handle, pCmd, (UIntPtr)((ulong)cmd.Length));
        if (result != Result.Code_OK)
          throw new CodeCoException(result);

        return;
      }
      catch (CodeCoException)
      {
        // A native error code leaves ConnectionStatus unchanged here, while a managed failure
        // below marks the device Disturbed.
        throw;
      }
      catch (Exception x)
      {
        ConnectionStatus = ConnectionStatus.Disturbed;
        throw new Exception("Internal", x);
      }
      finally
      {
        Marshal.FreeHGlobal(pCmd);
      }
    }

    public string GetReaderInfo()
    {
      var info = string.Empty;

      // Fixed 1024-byte buffer; the whole buffer is converted on success, so any bytes after the
      // text become part of the returned string.
      IntPtr buffer = Marshal.AllocHGlobal(Constants.ReaderInfoSize);
      try
      {
        var result = (Result)LibWrap.GetReaderInfo(_handle, buffer, (UIntPtr) Constants.ReaderInfoSize);
        if (result == Result.Code_OK)
        {
          info = Marshal.PtrToStringAnsi(buffer, Constants.ReaderInfoSize);
        }
        else
        {
          throw new CodeCoException(result);
        }

      }
      catch (CodeCoException)
      {
        throw;
      }
      catch (Exception x)
      {
        ConnectionStatus = ConnectionStatus.Disturbed;
        throw new Exception("Internal", x);
      }
      finally
      {
        Marshal.FreeHGlobal(buffer);
      }

      return info;
    }

    public void SwitchHidKeyboardToHidVendor()
    {
      try
      {
        var result = (Result)LibWrap.SwitchHidKeyboardToHidVendor(_handle);
        if (result != Result.Code_OK)
          throw new CodeCoException(result);
      }
      catch (CodeCoException)
      {
        // Unlike SendCommand, a native error here also marks the device Disturbed.
        ConnectionStatus = ConnectionStatus.Disturbed;
        throw;
      }
      catch (Exception x)
      {
        ConnectionStatus = ConnectionStatus.Disturbed;
        throw new Exception("Internal", x);
      }
    }

    /// <summary>
    /// Called from native code with received data. The buffer is read as bufSize ANSI bytes,
    /// converted through uint to int; for example, a 5-byte buffer of single-byte text yields a
    /// 5-character string. Exceptions, including those thrown by event handlers, are swallowed so
    /// none reaches the native caller, and 0 is always returned.
    /// </summary>
    protected int Cb_ReceiveData(IntPtr handle, DataType type, IntPtr buffer, UIntPtr bufSize)
    {
      try
      {
        if (handle == _handle)
        {
          string rawdata = Marshal.PtrToStringAnsi(buffer, (int)(uint)bufSize);

          FireReceiveData(new ReceiveDataHandlerArgs(type, rawdata));
        }
      }
      catch { }

      return 0;
    }

    /// <summary>
    /// Copies header and image bytes into managed arrays before raising the event, so handlers
    /// never hold native pointers. A zero pointer leaves that array null, so handlers must accept a
    /// null Header or Image. Exceptions are swallowed and 0 is returned.
    /// </summary>
    protected int Cb_ImageUploadProgess(IntPtr handle, IntPtr xmlHeaderString, UIntPtr xmlHeaderLength, IntPtr imageData, UIntPtr imageDataLength, int progress)
    {
      try
      {
        if (handle == _handle)
        {
          byte[] image = null;
          byte[] header = null;
          if (xmlHeaderString != IntPtr.Zero)
          {
            header = new byte[(int)(uint)xmlHeaderLength];
            Marshal.Copy(xmlHeaderString, header, 0, (int)(uint)xmlHeaderLength);
          }

          if (imageData != IntPtr.Zero)
          {
            image = new byte[(int)(uint)imageDataLength];
            Marshal.Copy(imageData, image, 0, (int)(uint)imageDataLength);
          }          

          FireImageUpload(new ImageUploadHandlerArgs(header, image, progress));
        }
      }
      catch { }
      
      return 0;
    }

    /// <summary>
    /// The finally block zeroes the handle and sets Disposed even if DestroyDevice throws; the
    /// native result code is not checked.
    /// </summary>
    public void Dispose()
    {
      try
      {
        LibWrap.DestroyDevice(_handle);
      }
      finally
      {
        _handle = IntPtr.Zero;
        ConnectionStatus = ConnectionStatus.Disposed;
      }
    }

    /// <summary>
    /// Deserializes the settings XML that the native library writes into the buffer; a native error
    /// becomes a CodeCoException, and ConnectionStatus is never changed here.
    /// </summary>
    public XmlCommSettings GetCommSettings()
    {
      XmlCommSettings commSettings = null;

      // Uses a 65535-byte buffer, read back in full and cut at the first NUL.
      IntPtr xmlString = Marshal.AllocHGlobal(Constants.MaxPacketSize);
      try
      {
        var result = (Result)LibWrap.GetCommSettings(_handle, xmlString, (UIntPtr) Constants.MaxPacketSize);

        if (result == Result.Code_OK)
        {
          string xml = Marshal.PtrToStringAnsi(xmlString, Constants.MaxPacketSize);
          // Without the cut, the NUL characters after the document would be handed to the
          // deserializer along with the XML.
          int nul = xml.IndexOf('\0');
          if (nul >= 0)
            xml = xml.Substring(0, nul);
          commSettings = XmlSerialization.DeserializeFromString<XmlCommSettings>(xml);
        }
        else
        {
          throw new CodeCoException(result);
        }
      }
      catch (CodeCoException)
      {
        throw;
      }
      catch (Exception x)
      {
        throw new Exception("Internal", x);
      }
      finally
      {
        Marshal.FreeHGlobal(xmlString);
      }

      return commSettings;
    }

    public void SetCommSettings(XmlCommSettings xmlSettings)
    {
      string xml = XmlSerialization.SerializeToString(xmlSettings);
      IntPtr xmlString = Marshal.StringToHGlobalAnsi(xml);

      try
      {
        // The length counts the terminating NUL that StringToHGlobalAnsi appends, so a
        // 120-character XML string is passed as 121.
        var result = (Result)LibWrap.SetCommSettings(_handle, xmlString, (UIntPtr)((ulong)xml.Length + 1));
        if (result != Result.Code_OK)
          throw new CodeCoException(result);
      }
      catch (CodeCoException)
      {
        throw;
      }
      catch (Exception x)
      {
        throw new Exception("Internal", x);
      }
      finally
      {
        Marshal.FreeHGlobal(xmlString);
      }
    }

    protected virtual void FireReceiveData(ReceiveDataHandlerArgs args)
    {
      // Copied to a local first so a handler removed between the null check and the call cannot
      // cause a NullReferenceException.
      var handler = OnReceiveData;
      if (handler != null) handler(this, args);
    }
    /// <summary>
    /// Always returns 0; the handler's int result is discarded.
    /// </summary>
    protected virtual int FireImageUpload(ImageUploadHandlerArgs args)
    {
      var handler = OnImageUpload;
      if (handler != null) handler(this, args);
      return 0;
    }    
  }
}
