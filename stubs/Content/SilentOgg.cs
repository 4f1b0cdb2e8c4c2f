// Part of the content generator (see Program.cs): writes an Ogg Vorbis file of silence, the
// format that MonoGame DesktopGL plays songs from. The stream is the smallest a Vorbis decoder
// accepts: one channel, one codebook, one floor 1 with no partitions, one residue, one
// mapping and one mode of short blocks; every audio packet marks its channel unused, which
// decodes to silence.

using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace GalveVel.ContentGen
{
    public static class SilentOgg
    {
        const int ShortBlockExponent = 8;   // 256 samples
        const int LongBlockExponent = 11;   // 2048 samples

        public static byte[] Create(int sampleRate, double seconds)
        {
            var packets = new List<byte[]>();
            packets.Add(IdentificationHeader(sampleRate));
            packets.Add(CommentHeader());
            packets.Add(SetupHeader());

            // Each short block after the first gives half a block of output.
            int half = (1 << ShortBlockExponent) / 2;
            long totalSamples = (long)(sampleRate * seconds);
            int audioPackets = (int)((totalSamples + half - 1) / half) + 1;

            var output = new MemoryStream();
            int serial = 0x47564C31;
            int sequence = 0;

            // Page 0: the identification header alone; page 1: the comment and setup headers.
            WritePage(output, serial, sequence++, 0x02, 0, new List<byte[]> { packets[0] });
            WritePage(output, serial, sequence++, 0x00, 0, new List<byte[]> { packets[1], packets[2] });

            var page = new List<byte[]>();
            int written = 0;
            while (written < audioPackets)
            {
                page.Add(new byte[] { 0x00 });   // audio packet, mode 0, channel unused
                written++;
                if (page.Count == 255 || written == audioPackets)
                {
                    long granule = Math.Min(totalSamples, (long)(written - 1) * half);
                    bool last = written == audioPackets;
                    WritePage(output, serial, sequence++, (byte)(last ? 0x04 : 0x00), granule, page);
                    page = new List<byte[]>();
                }
            }
            return output.ToArray();
        }

        static byte[] IdentificationHeader(int sampleRate)
        {
            var m = new MemoryStream();
            var w = new BinaryWriter(m);
            w.Write((byte)1);
            w.Write(Encoding.ASCII.GetBytes("vorbis"));
            w.Write(0);                     // version
            w.Write((byte)1);               // channels
            w.Write(sampleRate);
            w.Write(0);                     // bitrate maximum
            w.Write(0);                     // bitrate nominal
            w.Write(0);                     // bitrate minimum
            w.Write((byte)(ShortBlockExponent | (LongBlockExponent << 4)));
            w.Write((byte)1);               // framing
            return m.ToArray();
        }

        static byte[] CommentHeader()
        {
            var vendor = Encoding.ASCII.GetBytes("GalveVel ContentGen");
            var m = new MemoryStream();
            var w = new BinaryWriter(m);
            w.Write((byte)3);
            w.Write(Encoding.ASCII.GetBytes("vorbis"));
            w.Write(vendor.Length);
            w.Write(vendor);
            w.Write(0);                     // user comments
            w.Write((byte)1);               // framing
            return m.ToArray();
        }

        static byte[] SetupHeader()
        {
            var b = new BitWriter();
            b.Write(5, 8);
            foreach (var c in Encoding.ASCII.GetBytes("vorbis"))
                b.Write(c, 8);

            // Codebooks: one, of 2 entries of length 1, one dimension, no lookup.
            b.Write(0, 8);
            b.Write(0x564342, 24);
            b.Write(1, 16);
            b.Write(2, 24);
            b.Write(0, 1);                  // not ordered
            b.Write(0, 1);                  // not sparse
            b.Write(0, 5);                  // length 1
            b.Write(0, 5);                  // length 1
            b.Write(0, 4);                  // lookup type 0

            // Time domain transforms: one placeholder.
            b.Write(0, 6);
            b.Write(0, 16);

            // Floors: one floor 1 with no partitions, multiplier 1, X range 2^7 (half a short block).
            b.Write(0, 6);
            b.Write(1, 16);
            b.Write(0, 5);
            b.Write(0, 2);
            b.Write(ShortBlockExponent - 1, 4);

            // Residues: one type 0 residue covering nothing, one classification, no books.
            b.Write(0, 6);
            b.Write(0, 16);
            b.Write(0, 24);                 // begin
            b.Write(0, 24);                 // end
            b.Write(0, 24);                 // partition size - 1
            b.Write(0, 6);                  // classifications - 1
            b.Write(0, 8);                  // classbook
            b.Write(0, 3);                  // cascade low bits
            b.Write(0, 1);                  // no high bits

            // Mappings: one, one submap, no coupling.
            b.Write(0, 6);
            b.Write(0, 16);
            b.Write(0, 1);
            b.Write(0, 1);
            b.Write(0, 2);
            b.Write(0, 8);                  // unused time configuration
            b.Write(0, 8);                  // floor 0
            b.Write(0, 8);                  // residue 0

            // Modes: one, short blocks, mapping 0.
            b.Write(0, 6);
            b.Write(0, 1);
            b.Write(0, 16);
            b.Write(0, 16);
            b.Write(0, 8);

            b.Write(1, 1);                  // framing
            return b.ToArray();
        }

        static void WritePage(Stream output, int serial, int sequence, byte flags, long granule, List<byte[]> packets)
        {
            var lacing = new List<byte>();
            var data = new MemoryStream();
            foreach (var packet in packets)
            {
                int left = packet.Length;
                while (left >= 255)
                {
                    lacing.Add(255);
                    left -= 255;
                }
                lacing.Add((byte)left);
                data.Write(packet, 0, packet.Length);
            }
            if (lacing.Count > 255)
                throw new InvalidOperationException("Ogg page too large.");

            var page = new MemoryStream();
            var w = new BinaryWriter(page);
            w.Write(Encoding.ASCII.GetBytes("OggS"));
            w.Write((byte)0);
            w.Write(flags);
            w.Write(granule);
            w.Write(serial);
            w.Write(sequence);
            w.Write(0);                     // checksum, filled below
            w.Write((byte)lacing.Count);
            w.Write(lacing.ToArray());
            w.Write(data.ToArray());
            w.Flush();

            var bytes = page.ToArray();
            uint crc = Crc(bytes);
            BitConverter.GetBytes(crc).CopyTo(bytes, 22);
            output.Write(bytes, 0, bytes.Length);
        }

        static uint Crc(byte[] data)
        {
            uint crc = 0;
            foreach (var d in data)
            {
                crc ^= (uint)d << 24;
                for (int i = 0; i < 8; i++)
                    crc = (crc & 0x80000000) != 0 ? (crc << 1) ^ 0x04C11DB7 : crc << 1;
            }
            return crc;
        }

        /// <summary>
        /// Packs values least significant bit first, as Vorbis headers are.
        /// </summary>
        class BitWriter
        {
            readonly List<byte> _bytes = new List<byte>();
            int _bit;

            public void Write(long value, int bits)
            {
                for (int i = 0; i < bits; i++)
                {
                    if (_bit == 0)
                        _bytes.Add(0);
                    if (((value >> i) & 1) != 0)
                        _bytes[_bytes.Count - 1] |= (byte)(1 << _bit);
                    _bit = (_bit + 1) & 7;
                }
            }

            public byte[] ToArray()
            {
                return _bytes.ToArray();
            }
        }
    }
}
