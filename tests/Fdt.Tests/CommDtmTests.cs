/*
 * Tests the communication DTM core by driving it in the order a frame does. StartNew first
 * initialises persistence, then hands over the environment with a stub container, then creates the
 * device type. The first test reads the function list XML back from GetFunctions. The second saves
 * one instance into an in-memory COM stream and loads it into a fresh instance. Saving that
 * instance again must give identical bytes and the same channel.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml;
using Jigfdt.COMInterop;
using Jigfdt.Fdt100;
using Telnelin.FDT.StdCommDTM;
using Xunit;

namespace Fdt.Tests
{
    /// <summary>090's own CdmDTMCore, called in the order a frame calls it.</summary>
    public class CommDtmTests
    {
        /// <summary>
        /// Minimal frame container: it grants every data-set lock and unlock, refuses every ActiveX
        /// open or close request and answers user dialogs with an empty string.
        /// </summary>
        private sealed class Container : IFdtContainer
        {
            public bool LockDataSet(string systemTag) { return true; }
            public bool UnlockDataSet(string systemTag) { return true; }
            public bool OpenActiveXRequest(string systemTag, string functionCall) { return false; }
            public bool CloseActiveXRequest(string systemTag, string invokeId) { return false; }
            public void OnFunctionChanged(string systemTag) { }
            public string UserDialog(string systemTag, string userMessage) { return string.Empty; }
        }

        /// <summary>
        /// COM stream over a MemoryStream, so Save and Load can run without a real storage. Each
        /// call only writes its count or position through the out pointer when that pointer is not
        /// IntPtr.Zero, because COM callers may pass null for these.
        /// </summary>
        private sealed class Stream : UCOMIStream
        {
            public readonly MemoryStream Data = new MemoryStream();
            public void Read(byte[] pv, int cb, IntPtr pcbRead) { int n = Data.Read(pv, 0, cb); if (pcbRead != IntPtr.Zero) Marshal.WriteInt32(pcbRead, n); }
            public void Write(byte[] pv, int cb, IntPtr pcbWritten) { Data.Write(pv, 0, cb); if (pcbWritten != IntPtr.Zero) Marshal.WriteInt32(pcbWritten, cb); }
            /// <summary>
            /// dwOrigin is cast straight to SeekOrigin, which relies on the COM seek origins using
            /// the same 0, 1, 2 order as Begin, Current, End.
            /// </summary>
            public void Seek(long dlibMove, int dwOrigin, IntPtr plibNewPosition) { long p = Data.Seek(dlibMove, (SeekOrigin)dwOrigin); if (plibNewPosition != IntPtr.Zero) Marshal.WriteInt64(plibNewPosition, p); }
            public void SetSize(long libNewSize) { Data.SetLength(libNewSize); }
            public void CopyTo(UCOMIStream pstm, long cb, IntPtr pcbRead, IntPtr pcbWritten) { throw new NotSupportedException(); }
            public void Commit(int grfCommitFlags) { }
            public void Revert() { }
            public void LockRegion(long libOffset, long cb, int dwLockType) { }
            public void UnlockRegion(long libOffset, long cb, int dwLockType) { }
            /// <summary>
            /// Only the size and type are filled in; every other STATSTG field stays at its
            /// default.
            /// </summary>
            public void Stat(out STATSTG pstatstg, int grfStatFlag) { pstatstg = new STATSTG { cbSize = Data.Length, type = 2 }; }
            public void Clone(out UCOMIStream ppstm) { throw new NotSupportedException(); }
        }

        /// <summary>
        /// The persistence InitNew must come before Environment, and Environment before InitNew
        /// with the device type; the tests rely on this frame order, and each step after the first
        /// is asserted to succeed.
        /// </summary>
        private static CdmDTMCore StartNew()
        {
            var dtm = new CdmDTMCore();
            ((UCOMIPersistStreamInit)dtm).InitNew();
            Assert.True(dtm.Environment("comm", new Container()));
            Assert.True(dtm.InitNew("LeCommInterface"));
            return dtm;
        }

        [Fact]
        public void GetFunctionsListsTheFunctionsCallbackInitializeRegisteredWithTheirProgIds()
        {
            var dtm = StartNew();

            var doc = new XmlDocument();
            // An empty argument is passed, so the whole function list comes back as one XML
            // string.
            doc.LoadXml(dtm.GetFunctions(string.Empty));
            var functions = doc.GetElementsByTagName("Function");

            Assert.Equal(6, functions.Count); // 1..6; 9 (the wizard layout) is hidden
            for (int i = 0; i < functions.Count; i++)
            {
                var f = (XmlElement)functions[i];
                // Ids are expected in ascending order from 1, so the document order of the
                // Function elements matters, not just the set of ids.
                Assert.Equal((i + 1).ToString(), f.GetAttribute("functionId"));
                Assert.Equal("Telnelin.FDT.StdCommUI.DTMBaseView", f.GetAttribute("progId"));
            }
            Assert.Equal("fdtConfiguration", ((XmlElement)functions[0]).GetAttribute("applicationId"));
            // Index 5 is function 6, which must be the one marked as default.
            Assert.Equal("true", ((XmlElement)functions[5]).GetAttribute("default"));
            Assert.Equal(1, dtm.GetChannels().Count); // the LeStdProtocol channel on the device type's bus category
        }

        [Fact]
        public void WhatSaveWritesLoadBringsBackIntoANewInstance()
        {
            var first = StartNew();
            var saved = new Stream();
            ((UCOMIPersistStreamInit)first).Save(saved, true);

            var second = new CdmDTMCore();
            // Save leaves the stream positioned at its end, so it is rewound before Load reads it.
            saved.Data.Position = 0;
            ((UCOMIPersistStreamInit)second).Load(saved);
            // Environment comes after Load here, because Load takes the place of both InitNew
            // calls.
            Assert.True(second.Environment("comm", new Container()));
            var again = new Stream();
            ((UCOMIPersistStreamInit)second).Save(again, true);

            Assert.True(saved.Data.Length > 0);
            // Byte equality shows that Load restored everything Save writes. Comparing only the
            // lengths could miss reordered or changed values.
            Assert.Equal(saved.Data.ToArray(), again.Data.ToArray());
            Assert.Equal(1, second.GetChannels().Count);
        }
    }
}
