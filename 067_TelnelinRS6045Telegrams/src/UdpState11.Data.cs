/*
 * Defines the data model for UDP scan output and its assembly into complete system images. Wire
 * layouts are declared as Pack=1 classes for the Interop serializer: a type-1 state image, an
 * extended form that adds a BeamDescription, and packets of 2700 beams in a short Beam6 form and a
 * full Beam form. SystemImage collects beam packets until their total matches the count the beam
 * description implies, then orders them by block number and flattens them into one Beams array.
 * SystemImageTool writes and reads system images as semicolon-separated hexadecimal text, one
 * image per line.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System;
using System.Linq;
using System.Text;
using Telnelin.Interop;

namespace Telnelin.RS6045.Telegrams
{
    /// <summary>
    /// Adds a type-1 state image to the UDP telegram layout as field order 5.
    /// </summary>
    [Telnelin.Interop.Struct(Pack = 1)]
    public class UdpStateImageType1 : UdpTelegramType
    {
        [Interop.StructField(Order = 5)]
        public StateImageType1 StateImage1;
        public UdpStateImageType1() { }
    }

    /// <summary>
    /// Extended form that keeps the state image and appends the beam description at order 6.
    /// SystemImage depends on this description to know how many beams to expect.
    /// </summary>
    [Telnelin.Interop.Struct(Pack = 1)]
    public class UdpExtStateImageType1 : UdpStateImageType1
    {
        [Interop.StructField(Order = 6)]
        public BeamDescription BeamDescription;
    }

    [Telnelin.Interop.Struct(Pack = 1)]
    public class BeamDescription
    {
        [Interop.StructField(Order = 5)]
        public ushort Start;
        [Interop.StructField(Order = 6)]
        public ushort Stop;
        [Interop.StructField(Order = 7)]
        public ushort Resolution;
        [Interop.StructField(Order = 8)]
        public ushort Reserved;

        /// <summary>
        /// With all three values zero the image has no beams. Otherwise the first beam plus one per
        /// resolution step, rounded up. For Start 0, Stop 100 and Resolution 10 this gives 1 + 10 =
        /// 11; for Stop 95 it gives 1 + ceil(9.5) = 11 as well.
        /// </summary>
        public int GetBeamCount()
        {
            if (Start == 0 && Stop == 0 && Resolution == 0)
            {
                return 0;
            }
            return 1 + (int) Math.Ceiling((Stop - Start) / (double)Resolution);
        }
    }

    /// <summary>
    /// Beam6 carries only Distance as a struct field, so this is the shorter packet layout.
    /// UdpBeamPacket's second constructor lifts it to full Beam objects.
    /// </summary>
    [Telnelin.Interop.Struct(Pack = 1)]
    public class UdpBeam6Packet : UdpTelegramType
    {
        [Interop.StructField(Order = 5)]
        [Interop.StructArray(ArrayType.FixedSize, 2700)]
        public Beam6[] Beams;
        public UdpBeam6Packet() { }
    }

    [Telnelin.Interop.Struct(Pack = 1)]
    public class UdpBeamPacket : UdpTelegramType
    {
        [Interop.StructField(Order = 5)]
        [Interop.StructArray(ArrayType.FixedSize, 2700)]
        public Beam[] Beams;

        public UdpBeamPacket()
        { }

        /// <summary>
        /// Copies the header fields and each distance. Attribute stays 0, and Index is left for
        /// AddBeamPacket to assign.
        /// </summary>
        public UdpBeamPacket(UdpBeam6Packet packet)
        {
            this.BlockNo = packet.BlockNo;
            this.ID = packet.ID;
            this.Header1 = packet.Header1;
            this.Header2 = packet.Header2;
            this.ScanNo = packet.ScanNo;
            this.Beams = new Beam[packet.Beams.Length];
            for (int i = 0; i < packet.Beams.Length; i++)
            {
                this.Beams[i] = new Beam();
                this.Beams[i].Distance = packet.Beams[i].Distance;
            }
        }
    }

	/// <summary>
	/// Only Distance is marked as a struct field. Index has no StructField attribute and is
	/// assigned by AddBeamPacket.
	/// </summary>
	[Telnelin.Interop.Struct(Pack = 1)]
	public class Beam6
	{
		[Interop.StructField(Order = 0)]
		public UInt16 Distance;
		//Index is only used to align distance when 
		//a user work with a view cutted by beam count,
		//where the first beam is the first in the view.
		public UInt16 Index;
	}

	/// <summary>
	/// Full beam that inherits Distance at order 0 and Index, and adds Attribute at order 1.
	/// </summary>
	[Telnelin.Interop.Struct(Pack = 1)]
	public class Beam : Beam6
	{
		[Interop.StructField(Order = 1)]
		public UInt16 Attribute;
	}

   /// <summary>
   /// One scan made of the extended state image plus the beams assembled from packets. A new
   /// instance has a null ExtStateImage and an empty Beams array, so it reports incomplete until
   /// ExtStateImage is set.
   /// </summary>
   public class SystemImage
   {
     public int TelegramType { get; set; }
     public DateTime Timestamp;
     public UdpExtStateImageType1 ExtStateImage;
     /// <summary>
     /// Packets received so far for the current image. The list is emptied after each assembly and
     /// whenever the total overshoots.
     /// </summary>
     List<UdpBeamPacket> m_BeamPackets = new List<UdpBeamPacket>();
     public SystemImage()
     {
       this.Beams = new Beam[0];
       TelegramType = -1;
     }

     public Beam[] Beams
     {
        get;
        set;
     }

     /// <summary>
     /// ExtStateImage and its BeamDescription must be set before the first call, because both are
     /// dereferenced without checks. Example with 11 expected beams: a 5-beam packet is kept (total
     /// 5), and a 6-beam packet completes the set (total 11), which rebuilds Beams. If a 7-beam
     /// packet came instead, the total of 12 overshoots and both packets are dropped.
     /// </summary>
     public void AddBeamPacket(UdpBeamPacket newUdpBeamPacket)
     {
         // Because packets are cleared after every assembly, this early return mainly catches a
         // description that expects zero beams.
         int lengthOfBeams = GetBeamCountByPacket();
         if (lengthOfBeams == ExtStateImage.BeamDescription.GetBeamCount())
         {
             return;
         }

         m_BeamPackets.Add(newUdpBeamPacket);

         lengthOfBeams += newUdpBeamPacket.Beams.Length;

         // Only an exact match assembles; a total that overshoots discards the collected packets.
         if (lengthOfBeams > ExtStateImage.BeamDescription.GetBeamCount())
         {
             this.m_BeamPackets.Clear();
             return;
         }
         if (lengthOfBeams == ExtStateImage.BeamDescription.GetBeamCount())
         {
             // Assemble the beams
             // packtes ordering
             this.m_BeamPackets.Sort(
                 delegate(UdpBeamPacket b1, UdpBeamPacket b2)
                 {
                     // Packets may arrive in any order. Sorting by ascending BlockNo puts the
                     // beams in scan order before their indexes are assigned.
                     return b1.BlockNo - b2.BlockNo;
                 }
             );
             
             Beam[] Beams = new Beam[lengthOfBeams];
             int idx = 0;
             foreach (UdpBeamPacket udppaket in m_BeamPackets)
             {
                 foreach (Beam b in udppaket.Beams)
                 {
                     // Index comes from the beam's position, not from the packet: with Start 100
                     // and Resolution 4, the beams get 100, 104, 108 and so on. The Beam objects
                     // from the packets are modified in place and reused in the new array.
                     b.Index = (ushort)(ExtStateImage.BeamDescription.Start + idx * ExtStateImage.BeamDescription.Resolution);
                     Beams[idx] = b;
                     idx++;
                 }
             }

             this.Beams = Beams;

             // clear bean pakets
             this.m_BeamPackets.Clear();
         }
     }

    private int GetBeamCountByPacket()
    {
        int beamCount = 0;
        foreach (UdpBeamPacket b in m_BeamPackets)
        {
            beamCount += b.Beams.Length;
        }
        return beamCount;
    }


     public bool IsComplete()
     {
       return (ExtStateImage != null)
           && IsBeamComplete();
     }

     /// <summary>
     /// Zero expected beams counts as complete no matter what Beams holds; otherwise the lengths
     /// must match exactly. ExtStateImage must not be null here, which IsComplete checks first.
     /// </summary>
     public bool IsBeamComplete()
     {
       if (ExtStateImage.BeamDescription == null)
       {
         return false;
       }

       int beamCount = ExtStateImage.BeamDescription.GetBeamCount();
       if (beamCount == 0)
       {
         return true;
       }

       return this.Beams != null
           && this.Beams.Length == beamCount;
     }
   }

   /// <summary>
   /// Stores and restores system images as text so that recorded scans can be reloaded.
   /// </summary>
   public static class SystemImageTool
   {
     /// <summary>
     /// Each line becomes one image through ToSystemImage. A malformed line throws from the parsing
     /// calls and aborts the whole load.
     /// </summary>
     public static SystemImage[] Load(string file)
     {
       List<SystemImage> systemImages = new List<SystemImage>();
       using (StreamReader sr = new StreamReader(file, System.Text.Encoding.UTF8))
       {
         string line;
         while ((line = sr.ReadLine()) != null)
         {
           systemImages.Add(ToSystemImage(line.Split(';')));
         }
         sr.Close();
       }
       return systemImages.ToArray();
     }

     /// <summary>
     /// When append is true the lines are added to an existing file; when false the file is
     /// overwritten.
     /// </summary>
     public static void Save(string file, bool append, IEnumerable<SystemImage> systemImages)
     {
       using (StreamWriter file1 = new StreamWriter(file, append, System.Text.Encoding.UTF8))
       {
         foreach(SystemImage si in systemImages)
         {
           string[] str = ToLine(si);
           file1.WriteLine(string.Join(";", str));
         }
         file1.Close();
      }
     }

     /// <summary>
     /// Field order per line: timestamp, ScanNo, TypeID, then for type 1 OperationMode and the
     /// bytes from GetBytes, then Start, Stop and Resolution, then Index, Distance and Attribute
     /// for each beam. Numbers are written as hex without a prefix, so 255 becomes ff. The
     /// timestamp uses the invariant culture so the file reads back the same under any locale.
     /// </summary>
     private static string[] ToLine(SystemImage systemImage)
     {
       List<String> line = new List<string>();

       line.Add(systemImage.Timestamp.ToString(System.Globalization.CultureInfo.InvariantCulture));
       line.Add(Convert.ToString(systemImage.ExtStateImage.ScanNo, 16));

       // The type field is always written; the remaining state image fields only for type 1.
       line.Add(Convert.ToString(systemImage.ExtStateImage.StateImage1.TypeID, 16));
       if(systemImage.ExtStateImage.StateImage1.TypeID == 1)
       {
         line.Add(Convert.ToString(systemImage.ExtStateImage.StateImage1.OperationMode, 16));
         foreach (byte b in systemImage.ExtStateImage.StateImage1.GetBytes())
         {
           line.Add(Convert.ToString(b, 16));
         }
       }

       line.Add(Convert.ToString(systemImage.ExtStateImage.BeamDescription.Start, 16));
       line.Add(Convert.ToString(systemImage.ExtStateImage.BeamDescription.Stop, 16));
       line.Add(Convert.ToString(systemImage.ExtStateImage.BeamDescription.Resolution, 16));
       
       foreach(var beam in systemImage.Beams)
       {
         line.Add(Convert.ToString(beam.Index, 16));
         line.Add(Convert.ToString(beam.Distance, 16));
         line.Add(Convert.ToString(beam.Attribute, 16));
       }

       return line.ToArray();
     }

     /// <summary>
     /// Reads the fields in the order ToLine writes them. For type 1 it expects exactly 18 state
     /// bytes after OperationMode. The beam count comes from GetBeamCount, not from how many fields
     /// remain: Start 0, Stop 20 and Resolution 10 read 3 triples. Too few fields throw
     /// IndexOutOfRangeException, and extra fields are ignored.
     /// </summary>
     private static SystemImage ToSystemImage(string[] line)
     {
       SystemImage systemImage = new SystemImage();

       systemImage.ExtStateImage = new UdpExtStateImageType1();

       int idx = 0;
       systemImage.Timestamp = DateTime.Parse(line[idx++], System.Globalization.CultureInfo.InvariantCulture);
       systemImage.ExtStateImage.ScanNo = Convert.ToUInt32(line[idx++], 16);

       byte ss1Type = Convert.ToByte(line[idx++], 16);
       if (ss1Type == 1)
       {
         systemImage.ExtStateImage.StateImage1 = new StateImageType1();

        systemImage.ExtStateImage.StateImage1._Bits = new byte[18];
         systemImage.ExtStateImage.StateImage1.TypeID = ss1Type;
         systemImage.ExtStateImage.StateImage1.OperationMode = Convert.ToByte(line[idx++], 16);
         for (int i = 0; i < systemImage.ExtStateImage.StateImage1._Bits.Length; i++)
         {
           systemImage.ExtStateImage.StateImage1._Bits[i] = Convert.ToByte(line[idx++], 16);
         }
       }

       systemImage.ExtStateImage.BeamDescription = new BeamDescription();
       systemImage.ExtStateImage.BeamDescription.Start = Convert.ToUInt16(line[idx++], 16);
       systemImage.ExtStateImage.BeamDescription.Stop = Convert.ToUInt16(line[idx++], 16);
       systemImage.ExtStateImage.BeamDescription.Resolution = Convert.ToUInt16(line[idx++], 16);
      
       systemImage.Beams = new Beam[systemImage.ExtStateImage.BeamDescription.GetBeamCount()];

       for(int i = 0; i < systemImage.Beams.Length; i++)
       {
         systemImage.Beams[i] = new Beam();
         systemImage.Beams[i].Index = Convert.ToUInt16(line[idx++], 16);
         systemImage.Beams[i].Distance = Convert.ToUInt16(line[idx++], 16);
         systemImage.Beams[i].Attribute = Convert.ToUInt16(line
             [idx++], 16);
       }

       return systemImage;
     }
   }

}
