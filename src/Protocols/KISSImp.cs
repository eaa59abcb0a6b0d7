/*
 * Applies KISS framing to serial TNC traffic. The Wrap methods put a command byte and the escaped
 * payload between two FEND octets. UnwrapKiss reverses the escapes and splits the result into an
 * AX25Imp.AXFRAME. Errors are reported through a ref byte that is written only on failure, so
 * callers must set it to NO_ERRORS before the call, as TNCMonitor does.
 */
using System.Collections.Generic;
using System.Linq;
using log4net;

namespace TelemetryDecoder.Protocols
{
    public static class KISSImp
    {
        #region constants

        public const byte DEFAULT_COMMAND = 0x00;

        /// <summary>
        /// Error codes written into the ref errors argument of the unwrap methods.
        /// </summary>
        public const byte NO_ERRORS = 0x00;
        public const byte INVALID_SEQUNCE = 0x01;
        public const byte FRAME_LESS_MIN = 0x02;

        /// <summary>
        /// Inside a frame, FEND becomes FESC TFEND and FESC becomes FESC TFESC, so a bare FEND can
        /// only mark a frame boundary. For example, data C0 41 with command 0 wraps to C0 00 DB DC
        /// 41 C0.
        /// </summary>
        public const byte FEND = 0xC0;
        public const byte FESC = 0xDB;
        public const byte TFEND = 0xDC;
        public const byte TFESC = 0xDD;

        public const int DATAFRAME = 0x00;
        public const int TXDELAY = 0x01;
        public const int PERSIS = 0x02;
        public const int SLOTTIME = 0x03;
        public const int FULLDUPLEX= 0x05;
        public const int MAX_KISS_FRAME = 579;
        #endregion

        public static readonly ILog logger = LogManager.GetLogger(typeof(KISSImp));

        #region public methods

        /// <summary>
        /// The command byte is added without escaping, so it must not equal FEND or FESC.
        /// </summary>
        public static byte[] WrapDataIntoKiss(byte[] data, byte command)
        {
            List<byte> kissframe = new List<byte>();
            kissframe.Add(FEND);
            kissframe.Add(command);
            for (int i = 0; i < data.Length; i++)
            {
                if (data[i] == FEND)
                {
                    kissframe.Add(FESC);
                    kissframe.Add(TFEND);
                }
                else if (data[i] == FESC)
                {
                    kissframe.Add(FESC);
                    kissframe.Add(TFESC);
                }
                else kissframe.Add(data[i]);
            }
            kissframe.Add(FEND);
            return kissframe.ToArray();
        }

        /// <summary>
        /// Transpose FEND and FESC octets into FESC sequences 
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private static byte[] transpose(byte[] data)
        {
            List<byte> b = new List<byte>();
            if (data.Length > 1)
            {
                for (int i = 0; i < data.Length; i++)
                {
                    if (data[i] == FEND)
                    {
                        b.Add(FESC);
                        b.Add(TFEND);
                    }
                    else if (data[i] == FESC)
                    {
                        b.Add(FESC);
                        b.Add(TFESC);
                    }
                    else
                        b.Add(data[i]);
                }
            }
            else
            {
                if (data[0] == FEND)
                {
                    b.Add(FESC);
                    b.Add(TFEND);
                }
                else if (data[0] == FESC)
                {
                    b.Add(FESC);
                    b.Add(TFESC);
                }
                else
                    b.Add(data[0]);
            }
            return b.ToArray();
        }

        /// <summary>
        /// Sends the address, then control, then pid and data only when data is non-empty; fcs is
        /// never sent.
        /// </summary>
        public static byte[] WrapFrameIntoKiss(ref AX25Imp.AXFRAME axframe, byte command)
        {
            List<byte> kissframe = new List<byte>();
            kissframe.Add(FEND);
            kissframe.Add(command);
            kissframe.AddRange(transpose(axframe.address));
            kissframe.AddRange(transpose(new byte[] { axframe.control }));
            if (axframe.data.Length != 0)
            {
                kissframe.AddRange(transpose(new byte[] { axframe.pid }));
                kissframe.AddRange(transpose(axframe.data));
            }
            kissframe.Add(FEND);
            return kissframe.ToArray();
        }

        /// <summary>
        /// The returned array is at least MAX_FRAME_BYTES long. The unescaped bytes sit at the
        /// front and the rest stays zero, and the count of real bytes is not returned. Returns null
        /// on a bad escape.
        /// </summary>
        public static byte[] UnwrapKissClear(byte[] data, ref byte errors)
        {
            // Every escape pair turns into a single byte, so the output is never longer than the
            // input, and data.Length is always enough room.
            byte[] cleardata = new byte[System.Math.Max(AX25Imp.MAX_FRAME_BYTES, data.Length)];
            int shiftsize = 0;
            for (int i = 0; i < data.Length; i++)
            {
                if (data[i] == FESC)
                {
                    // A FESC as the last byte has no following code byte, so it is reported as an
                    // invalid sequence.
                    if (i + 1 >= data.Length)
                    {
                        errors = INVALID_SEQUNCE;
                        logger.Warn("Module:MyKISS Method:UnwrapKiss.Invalid sequence");
                        return null;
                    }
                    if (data[i + 1] == TFEND)
                    {
                        cleardata[shiftsize++] = FEND;
                        i++;
                    }
                    else if (data[i + 1] == TFESC)
                    {
                        cleardata[shiftsize++] = FESC;
                        i++;
                    }
                    else
                    {
                        errors = INVALID_SEQUNCE;
                        logger.Warn("Module:MyKISS Method:UnwrapKiss.Invalid sequence");
                        return null;
                    }
                }
                else cleardata[shiftsize++] = data[i];
            }
            return cleardata;
        }

        /// <summary>
        /// Input is the bytes between two FENDs, starting with the KISS command byte. ClearFrame
        /// runs first, so on an escape error the frame comes back with its defaults: a 28-byte zero
        /// address, UI control, no-L3 pid and 256 zero data bytes. Callers must check errors.
        /// </summary>
        public static AX25Imp.AXFRAME UnwrapKiss(byte[] data, ref byte errors)
        {
            AX25Imp.AXFRAME ax_frame = new AX25Imp.AXFRAME();
            AX25Imp.ClearFrame(ref ax_frame);
            byte[] cleardata = new byte[System.Math.Max(AX25Imp.MAX_FRAME_BYTES, data.Length)];
            int shiftsize = 0;
            for (int i = 0; i < data.Length; i++)
            {
                if (data[i] == FESC)
                {
                    if (i + 1 >= data.Length)
                    {
                        errors = INVALID_SEQUNCE;
                        logger.Warn("Module:MyKISS Method:UnwrapKiss.Invalid sequence");
                        return ax_frame;
                    }
                    if (data[i + 1] == TFEND)
                    {
                        cleardata[shiftsize++] = FEND;
                        i++;
                    }
                    else if (data[i + 1] == TFESC)
                    {
                        cleardata[shiftsize++] = FESC;
                        i++;
                    }
                    else
                    {
                        errors = INVALID_SEQUNCE;
                        logger.Warn("Module:MyKISS Method:UnwrapKiss.Invalid sequence");
                        return ax_frame;
                    }
                }
                else cleardata[shiftsize++] = data[i];
            }
            // The count includes the command byte. Setting FRAME_LESS_MIN does not stop parsing:
            // the short frame is still assembled and returned.
            if (shiftsize < AX25Imp.MIN_FRAME_BYTES)
            {
                errors = FRAME_LESS_MIN;
                logger.Warn("Module:MyKISS Method:UnwrapKiss.Frame less minimum");
            }
            // Skip(1) drops the KISS command byte, and Take limits parsing to the unescaped bytes,
            // leaving out the zero tail. For empty input the count is -1, and Take then yields
            // nothing.
            AssemblyFrame(cleardata.Skip(1).Take(shiftsize - 1).ToArray(), ref ax_frame);
            return ax_frame;
        }

        /// <summary>
        /// Reads the address in 7-octet blocks until an octet with bit 0 set, or until fewer than 7
        /// bytes remain. The next byte is control, the one after is pid, and the rest is data. With
        /// a 14-octet address ending in 0x61, reading stops after two blocks. pid is taken whenever
        /// a byte remains, whatever the control value.
        /// </summary>
        private static void AssemblyFrame(byte[] cleardata, ref AX25Imp.AXFRAME frame)
        {
            int i = 0, j = 0;
            bool flag = true;

            List<byte> addr = new List<byte>();
            while (flag && j + 7 <= cleardata.Length)
            {
                for (i = 0; i < 6; i++)
                {
                    addr.Add(cleardata[j]);
                    j++;
                }
                addr.Add(cleardata[j]);
                if ((cleardata[j++] & 0x01) == 0x01)
                {
                    flag = false;
                }
            }
            // The address array is replaced, so it can be shorter than ClearFrame's 28 octets.
            frame.address = addr.ToArray();
            // If the input ends early, control and pid keep ClearFrame's UI_CONTROL and PID_NO_L3,
            // while data becomes empty.
            if (j < cleardata.Length)
                frame.control = cleardata[j++];
            if (j < cleardata.Length)
                frame.pid = cleardata[j++];

            List<byte> data = new List<byte>();
            for (; j < cleardata.Length; j++)
            {
                data.Add(cleardata[j]);
            }
            frame.data = data.ToArray();
        }

        #endregion
    }
}
