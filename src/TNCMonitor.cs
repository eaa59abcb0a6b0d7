/*
 * Watches a serial port connected to a KISS TNC and raises TelemetryReceived with the data field
 * of each AX.25 frame it decodes. Incoming chunks are appended to tempbuffer; each FEND either
 * opens a frame or closes one, and the bytes between a pair go through KISSImp.UnwrapKiss. Start
 * subscribes to DataReceived and opens the port, and on Mono it also starts a polling thread; Stop
 * undoes both. receiveoffset, startpos and packetStarted carry a partial frame over from one chunk
 * to the next, and handlers run on the port's event thread or the poll thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO.Ports;
using System.Threading;
using log4net;
using TelemetryDecoder.Protocols;

namespace TelemetryDecoder
{
    public class TNCMonitor
    {
        public event Action<byte[]> TelemetryReceived;

        /// <summary>
        /// Sets the tempbuffer length at construction. Changing Dumpsize later affects only the
        /// receiveoffset check in OnDataReceived; tempbuffer keeps its original size.
        /// </summary>
        private int dumpsize = 1024;

        private SerialPort sourcePort;
        private byte[] tempbuffer;

        /// <summary>
        /// packetStarted is true between an opening FEND and its closing one, startpos is that
        /// opening FEND's index in tempbuffer, and receiveoffset is where the next chunk is copied.
        /// </summary>
        private bool packetStarted;
        private int receiveoffset;
        private int startpos;

        private Thread pollThread;
        private volatile bool polling;

        public static readonly ILog logger = LogManager.GetLogger(typeof(TNCMonitor));

        public TNCMonitor(SerialPort sp)
        {
            sourcePort = sp;
            tempbuffer = new byte[dumpsize];
        }

        public int Dumpsize
        {
            get { return dumpsize; }
            set { dumpsize = value; }
        }

        public void Start()
        {
            sourcePort.DataReceived += sourcePort_DataReceived;
            if (sourcePort != null)
            {
                // A failed Open is logged, and Start goes on with the port still closed.
                if (!sourcePort.IsOpen)
                {
                    try
                    {
                        sourcePort.Open();
                    }
                    catch (Exception e)
                    {
                        logger.Error("Method:" + e.TargetSite, e);
                    }
                }
            }
            // Mono never raises DataReceived, so there a thread waits for bytes and hands them to
            // the same handler until Stop.
            if (Type.GetType("Mono.Runtime") != null)
            {
                polling = true;
                pollThread = new Thread(PollPort) { IsBackground = true };
                pollThread.Start();
            }
        }

        /// <summary>
        /// When bytes are waiting, reads them and loops again at once; otherwise sleeps 10 ms. It
        /// ends at the first check after Stop clears polling.
        /// </summary>
        private void PollPort()
        {
            while (polling)
            {
                try
                {
                    if (sourcePort.IsOpen && sourcePort.BytesToRead > 0)
                    {
                        sourcePort_DataReceived(sourcePort, null);
                        continue;
                    }
                }
                catch (Exception e)
                {
                    logger.Error("Method:" + e.TargetSite, e);
                }
                Thread.Sleep(10);
            }
        }


        void sourcePort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Reads only what is already buffered; Read may return fewer bytes, and Take(read)
            // trims the array to that count. The event arguments are not used, which is why
            // PollPort can pass null.
            int bytesToRead = sourcePort.BytesToRead;
            byte[] recvbuffer = new byte[bytesToRead];
            try
            {
                int read = sourcePort.Read(recvbuffer, 0, bytesToRead);
                OnDataReceived(recvbuffer.Take(read).ToArray());
            }
            catch (Exception ex)
            {
                logger.Error("Method:" + ex.TargetSite, ex);
            }
        }

        /// <summary>
        /// The poll thread is stopped and joined before the port is closed, so the join can wait up
        /// to one 10 ms sleep.
        /// </summary>
        public void Stop()
        {
            sourcePort.DataReceived -= sourcePort_DataReceived;
            polling = false;
            if (pollThread != null)
            {
                pollThread.Join();
                pollThread = null;
            }
            if (sourcePort != null)
            {
                if (sourcePort.IsOpen)
                {
                    try
                    {
                        sourcePort.Close();
                    }
                    catch (Exception e)
                    {
                        logger.Error("Method:" + e.TargetSite, e);
                    }
                }
            }
        }

        /// <summary>
        /// Accepts a chunk only if it fits in the rest of tempbuffer. Example: the chunk C0 00 41
        /// C0 at offset 0 opens a frame at 0, closes it at 3 and passes 00 41 (command byte plus
        /// payload). The offset then goes to 4 and is reset to 0, because no frame is left open.
        /// </summary>
        private void OnDataReceived(byte[] buf)
        {
            if (receiveoffset <= dumpsize && buf.Length <= tempbuffer.Length - receiveoffset)
            {
                int endpos = 0;
                buf.CopyTo(tempbuffer, receiveoffset);
                int realsize = buf.Length;
                for (int i = receiveoffset; i < receiveoffset + realsize; i++)
                {
                    if (tempbuffer[i] == KISSImp.FEND)
                    {
                        if (packetStarted)
                        {
                            packetStarted = false;
                            endpos = i;
                            OnFrameReceived(tempbuffer.Skip(startpos + 1).Take(endpos - (startpos + 1)).ToArray());
                        }
                        else
                        {
                            packetStarted = true;
                            startpos = i;
                        }
                    }
                }
                receiveoffset = receiveoffset + realsize;
                
                // While a frame is still open, the offset keeps growing, so its earlier bytes stay
                // in place for the next chunk.
                if (!packetStarted)
                    receiveoffset = 0;
            }
            else
            {
                // The current chunk and any partial frame are dropped, and the next FEND starts a
                // new frame.
                OnOverflow();
                receiveoffset = 0;
                packetStarted = false;
            }
        }

        /// <summary>
        /// Only the data field is forwarded. Any error code, including FRAME_LESS_MIN for the empty
        /// frame between adjacent FENDs, is logged and no event is raised.
        /// </summary>
        private void OnFrameReceived(byte[] frame)
        {
            byte errors = KISSImp.NO_ERRORS;
            AX25Imp.AXFRAME axframe = KISSImp.UnwrapKiss(frame, ref errors);
            if (errors == KISSImp.NO_ERRORS)
            {
                OnTelemetryReceived(axframe.data);
            }
            else
            {
                logger.Error("Method: UnwrapKissAndSend. Errors in KISS frame. Error code: " + errors);
            }
        }

        private void OnOverflow()
        {
            logger.Warn("Overflow in tempbuffer.");
        }

        private void OnTelemetryReceived(byte[] data)
        {
            // Copying the handler into a local means an unsubscribe between the null check and the
            // call cannot make the call hit null.
            var h = TelemetryReceived;
            if (h != null)
                h(data);
        }

    }
}
