/*
 * Models AX.25 frames as an AXFRAME struct and builds, copies, resets and prints them. Callsigns
 * travel in address octets as ASCII shifted left one bit: CreateAddressV2 encodes them that way,
 * and Destination and Source decode them by shifting right. CreateFrame, ClearFrame and
 * ChangeDataField fill the struct's arrays, and KISSImp uses the same struct for framing and
 * parsing. The static constructor fills the control and PID name tables that ToString consults.
 * fcs is only ever set to 0xFFFF here and is not part of ToByteArray's output.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using log4net;

namespace TelemetryDecoder.Protocols
{
    public static class AX25Imp
    {
        #region StructAX25Frames

        /// <summary>
        /// Callsign text plus SSID; CreateAddressV2 pads the text to six characters and moves the
        /// SSID into bits 1 to 4 of the seventh octet.
        /// </summary>
        public struct subaddr
        {
            public String subfield;
            public byte SSID;
            public subaddr(string sub, byte ss)
            {
                subfield = sub;
                SSID = ss;
            }
        }

        /// <summary>
        /// The fields include arrays, so copying an AXFRAME copies only the references and both
        /// copies share address and data; the helper methods therefore take the frame by ref to
        /// change the caller's own copy.
        /// </summary>
        public struct AXFRAME
        {
            public byte[] address;
            public byte control;
            public byte pid;
            public byte[] data;
            public UInt16 fcs;
            public string Destination
            {
                get
                {
           
                    // Shifting right by one undoes the address encoding: 'A' (0x41) is sent as
                    // 0x82, and 0x82 >> 1 gives 0x41 back. Padding spaces stay in the returned
                    // text.
                    return Encoding.ASCII.GetString(address.Take(6).Select(b => (byte)(b >> 1)).ToArray());

                }
            }
            public string Source
            {
                get
                {
                    // Octet 6 is the destination SSID octet, so the source callsign occupies
                    // octets 7 to 12.
                    return Encoding.ASCII.GetString(address.Skip(7).Take(6).Select(b => (byte)(b >> 1)).ToArray());
                }
            }

            public override string ToString()
            {

                StringBuilder stringbil = new StringBuilder();
                // The mask 0x1E keeps bits 1 to 4, which hold the SSID; for example 0xE4 & 0x1E =
                // 0x04, and 0x04 >> 1 = 2, printed as -2. The address must hold at least 14 octets
                // for indexes 6 and 13.
                stringbil.AppendLine("Destination: " + Destination +"-"+((address[6] & 0x1E) >> 1));
                stringbil.AppendLine("Source: " + Source +"-"+((address[13] & 0x1E) >> 1));
                // Looks up the control and PID names in the lookup tables. A control or PID byte
                // that is not listed, such as an I-frame's control or the PID 0 of a frame without
                // data, is written as hex.
                stringbil.AppendLine("Control: " + (control_dict.ContainsKey(control) ? control_dict[control] : control.ToString("X")));
                stringbil.AppendLine("PID: " + (pid_dict.ContainsKey(pid) ? pid_dict[pid] : pid.ToString("X")));
                stringbil.AppendLine("Data: " + Encoding.ASCII.GetString(data));

                return stringbil.ToString();
            }

            /// <summary>
            /// Only the formats "X" and "x" produce output; any other format string returns an
            /// empty string. Each octet is written as hex without a leading zero or separator, so
            /// 0x05 followed by 0x41 prints as 541.
            /// </summary>
            public string ToString(string format)
            {
                StringBuilder stb = new StringBuilder();
                switch (format)
                {
                    case "X":
                    case "x":
                        stb.Append("Destination: ");
                        foreach (char c in address.Take(6).SelectMany(b => ((byte)(b >> 1)).ToString("X")))
                            stb.Append(c);
                        stb.Append("-" +((address[6] & 0x1E) >> 1).ToString("X") + "\n");
                        stb.Append("Source: ");
                        foreach (char c in address.Skip(7).Take(6).SelectMany(b => ((byte)(b >> 1)).ToString("X")))
                            stb.Append(c);

                        stb.Append("-" + ((address[13] & 0x1E) >> 1).ToString("X") + "\n");
                        stb.AppendLine("Control: " + control.ToString("X"));
                        stb.AppendLine("PID: " + pid.ToString("X"));
                        stb.Append("Data: ");
                        // Data octets are written as they are; only address octets are shifted.
                        foreach (char c in data.SelectMany(b => b.ToString("X")))
                            stb.Append(c);
                        stb.Append("\n");
                        break;
                }
                return stb.ToString();
            }

            /// <summary>
            /// Octets are laid out as address, control, pid, then data. pid is included even when
            /// data is empty, and fcs is not appended.
            /// </summary>
            public byte[] ToByteArray()
            {
                List<byte> result = new List<byte>();

                result.AddRange(address);
                result.Add(control);
                result.Add(pid);
                result.AddRange(data);

                return result.ToArray();
            }
        }
        #endregion

        #region constants

        /// <summary>
        /// MIN_FRAME_BYTES is the unescaped length that KISSImp.UnwrapKiss requires,
        /// MAX_FRAME_BYTES is the smallest size of its unescape buffer, and MAX_ADDR_SIZE and
        /// MAX_DATA_SIZE set the array sizes in ClearFrame.
        /// </summary>
        public const int MIN_FRAME_BYTES = 19;
        public const int MAX_FRAME_BYTES = 276;
        public const int MAX_ADDR_SIZE = 28;
        public const int MAX_DATA_SIZE = 256;
        public const int FRAME_HANDLED = 10;
        public const int FRAME_PROCESSING = 160;
        public const int BUF_LEN = 400;


        public const byte PID_NO_L3 = 0xF0;

        /// <summary>
        /// The U-frame values carry the P/F bit 0x10, for example SABM 0x2F | 0x10 = 0x3F. The
        /// S-frame values are just the low nibble and serve as the SS argument of
        /// MakeSFrameControl.
        /// </summary>
        public const byte SABME_P = 0x7F;
        public const byte SABM_P = 0x3F;
        public const byte DISC_P = 0x53;
        public const byte UA_F = 0x73;
        public const byte DM_F = 0x1F;
        public const byte RNR_SS = 0x05;  /* Receive Not Ready       */
        public const byte RR_SS = 0x01;  /* Receive Ready           */
        public const byte REJ_SS = 0x09;  /* Reject                  */
        public const byte SREJ_SS = 0x0D;  /* Selective Reject        */
        public const byte UI_CONTROL = 0x03;

        /// <summary>
        /// Both tables are keyed by the raw byte, filled once in the static constructor, and only
        /// read by ToString.
        /// </summary>
        private static Dictionary<byte, String> control_dict;
        private static Dictionary<byte, String> pid_dict;

        #endregion

        #region internal methods

        public static readonly ILog logger = LogManager.GetLogger(typeof(AX25Imp));

        /// <summary>
        /// Dictionary.Add throws on a repeated key, so every control constant registered here must
        /// have a distinct value, or type initialization fails.
        /// </summary>
        static AX25Imp()
        {
            control_dict = new Dictionary<byte, String>();
            pid_dict = new Dictionary<byte, string>();
            control_dict.Add(SABME_P, "SABME_P");
            control_dict.Add(SABM_P, "SABM_P");
            control_dict.Add(DISC_P, "DISC_P");
            control_dict.Add(UA_F, "UA_F");
            control_dict.Add(DM_F, "DM_F");
            control_dict.Add(RNR_SS, "RNR_SS");
            control_dict.Add(RR_SS, "RR_SS");
            control_dict.Add(REJ_SS, "REJ_SS");
            control_dict.Add(SREJ_SS, "SREJ_SS");
            control_dict.Add(UI_CONTROL, "UI_CONTROL");
            pid_dict.Add(PID_NO_L3, "PID_NO_L3");
        }

        /// <summary>
        /// Make control octet of Supervisor frame
        /// </summary>
        /// <param name="Nr"></param>
        /// <param name="PF"></param>
        /// <param name="SS"></param>
        /// <returns></returns>
        public static byte MakeSFrameControl(byte Nr, byte PF, byte SS)
        {
            // Places Nr in bits 5 to 7, PF in bit 4 and SS in bits 0 to 3. For Nr=3, PF=1,
            // SS=RR_SS: 3 becomes 6 after the first shift, 7 after adding PF, 0x70 after the
            // second shift, and 0x71 after adding SS. Nr must stay within 0 to 7, PF within 0 to 1
            // and SS within 0 to 15, or the fields overlap or get cut off by the byte shifts.
            byte val = 0x0;
            val |= Nr;
            val <<= 1;
            val |= PF;
            val <<= 4;
            val |= SS;

            return val;
        }

        public static byte MakeIFrameControl(byte Nr, byte PF, byte Ns)
        {
            // Places Nr in bits 5 to 7, PF in bit 4 and Ns in bits 1 to 3, and the final shift
            // leaves bit 0 at zero, which marks an I-frame. For Nr=2, PF=0, Ns=5, the steps give
            // 4, 4, 32, 37 and then 74 (0x4A).
            byte val = 0x0;
            val |= Nr;
            val <<= 1;
            val |= PF;
            val <<= 3;
            val |= Ns;
            val <<= 1;

            return val;
        }
        #endregion


        #region public methods

        /// <summary>
        /// Encode Address field
        /// </summary>
        /// <param name="dest">Destination</param>
        /// <param name="source">Source</param>
        /// <param name="command"></param>
        /// <returns></returns>
        public static byte[] CreateAddressV2(subaddr dest, subaddr source, byte command)
        {
            // Builds 14 octets: six shifted destination characters, the destination SSID octet,
            // six shifted source characters, and the source SSID octet. If an exception is caught,
            // it is logged and the octets built so far are returned, so the result can be shorter
            // than 14.
            List<byte> mybyte = new List<byte>();
            try
            {
                // Callsigns must be at most six characters. PadRight fills shorter ones with
                // spaces but does not cut longer ones, which would push the SSID octet past index
                // 6. A null subfield fails here and lands in the general catch.
                byte[] subdest = Encoding.ASCII.GetBytes(dest.subfield.PadRight(6));

                foreach (byte c in subdest)
                {
                    mybyte.Add((byte)(c << 1));
                }
                byte val = 0;

                // With command 1, the destination octet gets 0xE0 (bit 7 set) and the source gets
                // 0x61; otherwise they get 0x60 and 0xE1. For SSID 2 and command 1 the destination
                // octet is 0xE0 | 0x04 = 0xE4.
                val = (byte)(val | (command == 1 ? 0xE0 : 0x60));
                val |= (byte)(dest.SSID << 1);
                mybyte.Add(val);
                byte[] subsource = Encoding.ASCII.GetBytes(source.subfield.PadRight(6));
                foreach (byte c in subsource)
                {
                    mybyte.Add((byte)(c << 1));
                }
                val = 0;

                // Bit 0 is set in both source values; it marks the last address octet, which is
                // where KISSImp.AssemblyFrame stops reading the address.
                val = (byte)(val | (command == 1 ? 0x61 : 0xE1));

                val |= (byte)(source.SSID << 1);
                mybyte.Add(val);
            }
            catch (EncoderFallbackException e)
            {
                logger.Error("Encoding failed.Module:MyAX25 Method:CreateAddressV2", e);
            }
            catch (ArgumentNullException e)
            {
                logger.Error("Argument null.Module:MyAX25 Method:CreateAddressV2", e);
            }
            catch (Exception e)
            {
                logger.Error("Error. Module:MyAX25 Method:CreateAddressV2", e);
            }
            return mybyte.ToArray();

        }

        /// <summary>
        /// Copies only the first addrsize and datasize bytes, so the source arrays must be at least
        /// that long. pid is forced to 0 when there is no data, which matches WrapFrameIntoKiss
        /// leaving pid out for an empty data field.
        /// </summary>
        public static AXFRAME CreateFrame(byte[] address, byte addrsize, byte[] data, ushort datasize, byte control, byte pid)
        {
            AXFRAME frame = new AXFRAME();
            frame.address = new byte[addrsize];
            for (byte b = 0; b < addrsize; b++)
            {
                frame.address[b] = address[b];
            }
            frame.control = control;
            frame.data = new byte[datasize];
            for (UInt16 b = 0; b < datasize; b++)
                frame.data[b] = data[b];
            if (datasize != 0)
                frame.pid = pid;
            else frame.pid = 0;
            frame.fcs = 0xFFFF;
            return frame;
        }
        
        /// <summary>
        /// Returns a frame with empty address and data and zero control and pid; its ToByteArray
        /// yields just the two octets 0x00 0x00.
        /// </summary>
        public static AXFRAME GetNullFrame()
        {
            
            return CreateFrame(new byte[0], 0, new byte[0], 0, 0x0, 0x0);
        }
        
        /// <summary>
        /// Replaces the arrays instead of overwriting them, so another AXFRAME copy that shares the
        /// old arrays keeps its old contents.
        /// </summary>
        public static void ClearFrame(ref AXFRAME frame)
        {
            frame.address = new byte[MAX_ADDR_SIZE];
            for (int i = 0; i < MAX_ADDR_SIZE; i++)
            {
                frame.address[i] = 0x0;
            }
            frame.control = AX25Imp.UI_CONTROL;
            frame.pid = AX25Imp.PID_NO_L3;
            frame.data = new byte[MAX_DATA_SIZE];
            for (int i = 0; i < MAX_DATA_SIZE; i++)
                frame.data[i] = 0x0;
            frame.fcs = 0xFFFF;
        }
        
        /// <summary>
        /// Replaces data with the first datasize bytes of the argument; pid and the other fields
        /// stay as they were.
        /// </summary>
        public static void ChangeDataField(byte[] data, UInt16 datasize, ref AXFRAME frame)
        {

            frame.data = new byte[datasize];
            for (UInt16 i = 0; i < datasize; i++)
                frame.data[i] = data[i];

        }

        #endregion
    }
}
