/*
 * Runs the main window of a telemetry decoder that reads frames from a serial port. Start opens
 * the chosen port at 115200 baud, 8 data bits, no parity and one stop bit, wraps it in a
 * TNCMonitor, and swaps the button's Click handler to Stop. Each frame the monitor raises is
 * posted to the UI thread and sorted by its first byte into one of three packet kinds. Accepted
 * packets go into the shared ReportDto, and second and third packets also go into BindingLists
 * that feed the two grids. The menus export those lists to CSV, the feedback button mails the
 * report as XML, and the language items rewrite every label, including grid headers looked up by
 * column name.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net.Mail;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Serialization;
using CsvHelper;
using CsvHelper.Configuration;
using TelemetryDecoder.Core;
using TelemetryDecoder.Converters.ClassMaps;
using TelemetryDecoder.Core.Domain;
using TelemetryDecoder.Core.Domain.Dto;

namespace TelemetryDecoder.Views
{
    public partial class MainWindow : Form
    {
        #region Fields

        /// <summary>
        /// Created on each Start and set back to null on Stop, so it is non-null only while
        /// mIsStarted is true.
        /// </summary>
        private TNCMonitor mTncMon = null;
        /// <summary>
        /// The open port the monitor reads from; it shares the monitor's lifetime and is closed and
        /// dropped by OnStopBtnClick.
        /// </summary>
        private SerialPort mComPort = null;
        /// <summary>
        /// Gathers every raw packet the decoder accepts, across Start/Stop cycles. Nothing in this
        /// class clears it, so a mailed report holds everything accepted since the window opened.
        /// </summary>
        private readonly ReportDto mReport = new ReportDto();

        /// <summary>
        /// Data sources of the two grids. Adding an item raises ListChanged and the bound grid
        /// shows a new row, so these lists must only be changed on the UI thread. They are also the
        /// records SaveCsv writes.
        /// </summary>
        private readonly BindingList<SecondPacket> mSecondPackets = new BindingList<SecondPacket>();
        private readonly BindingList<ThirdPacket> mThirdPackets = new BindingList<ThirdPacket>();

        /// <summary>
        /// Column layouts handed to CsvHelper when the matching list is saved; each map must fit
        /// the record type of the list it is paired with in the save handlers.
        /// </summary>
        private readonly SecondFrameClassMap mSecondPacketClassMap = new SecondFrameClassMap();
        private readonly ThirdFrameClassMap mThirdPacketClassMap = new ThirdFrameClassMap();

        /// <summary>
        /// True between a successful Start and the next Stop. Both click handlers check it, and the
        /// language handlers read it to pick the Start/Stop label.
        /// </summary>
        private bool mIsStarted;

        #endregion

        #region Properties

        /// <summary>
        /// The port in use, or null when no session is running or the last Start failed to open
        /// one.
        /// </summary>
        public SerialPort ComPort
        {
            get { return this.mComPort; }
        }

        /// <summary>
        /// Sealing the override means the Text assignment in the constructor cannot dispatch to an
        /// override in a derived class that has not been constructed yet.
        /// </summary>
        public sealed override string Text
        {
            get { return base.Text; }
            set { base.Text = value; }
        }

        #endregion

        #region Ctor

        public MainWindow()
        {
            InitializeComponent();
            // The lists are bound before the language is applied. Binding generates the grid
            // columns named after the packet properties, and the language handlers look those
            // columns up by name.
            // Mono binds a grid again when its handle is made, which drops the header texts that
            // the language handlers set, so both grid handles are made before binding.
            IntPtr secondGridHandle = mSecondFrameGrid.Handle, thirdGridHandle = mThirdFrameGrid.Handle;
            mSecondFrameGrid.DataSource = mSecondPackets;
            mThirdFrameGrid.DataSource = mThirdPackets;
            // Application.ProductVersion is taken from the entry assembly's version attributes, so
            // the title bar shows the build that is running.
            this.Text += string.Format(" (ver:{0})", Application.ProductVersion);
            // Raises engMenuItem's Click as if the user chose it. With CheckOnClick that also
            // checks the item, so English is the starting language and engMenuItem.Checked is
            // true, which the Start/Stop handlers read when they pick the button label.
            engMenuItem.PerformClick();
        }

        #endregion

        #region EventHandlers

        /// <summary>
        /// Starts a session on the port picked in the combo box. The same button later runs
        /// OnStopBtnClick, because this handler unhooks itself and hooks Stop in its place once the
        /// session runs.
        /// </summary>
        private void OnStartBtnClick(object sender, EventArgs e)
        {
            // Nothing happens while a session runs or before any port is picked; SelectedIndex is
            // -1 when the box has no selection.
            if (this.mIsStarted || this.mSerialPortsCmb.SelectedIndex == -1)
            {
                return;
            }

            string portName = this.mSerialPortsCmb.SelectedItem.ToString();

            // OpenPort returns null instead of throwing, so a busy or missing port ends here with
            // a message and no state changes.
            this.mComPort = OpenPort(portName);

            if (this.mComPort == null)
            {
                MessageBox.Show("Failed to open port");
                return;
            }

            // The handler is attached before Start so that no frame the monitor raises right after
            // it starts is missed.
            this.mTncMon = new TNCMonitor(this.mComPort);
            this.mTncMon.TelemetryReceived += this.OnTelemetryReceived;

            this.mTncMon.Start();

            // The port list is locked while the session runs, since it would not affect the port
            // already open.
            this.mSerialPortsCmb.Enabled = false;

            // English gets "Stop"; the Ukrainian and Russian labels share the same Cyrillic word,
            // so any other checked language falls to the second branch.
            this.mStartStopBtn.Text = this.engMenuItem.Checked ? "Stop" : "Стоп";

            // The Click handler is swapped instead of testing a flag in one handler, so the
            // button's single Click event runs exactly one of Start or Stop per press.
            this.mStartStopBtn.Click -= this.OnStartBtnClick;
            this.mStartStopBtn.Click += this.OnStopBtnClick;

            this.mIsStarted = true;
        }

        /// <summary>
        /// Ends the session and restores the Start wiring. Undoing the steps of OnStartBtnClick in
        /// reverse leaves the window as it was before Start.
        /// </summary>
        private void OnStopBtnClick(object sender, EventArgs e)
        {
            if (!this.mIsStarted)
            {
                return;
            }

            // Unhooking first stops new frames reaching the window. A frame already queued by
            // BeginInvoke can still run DecodeTelemetry after this, which is harmless because
            // decoding does not use mTncMon or mComPort.
            this.mTncMon.TelemetryReceived -= this.OnTelemetryReceived;
            this.mTncMon.Stop();
            // The monitor is stopped before the port is closed, so it is not left reading a closed
            // port.
            this.mComPort.Close();

            this.mTncMon = null;
            this.mComPort = null;

            this.mSerialPortsCmb.Enabled = true;

            this.mStartStopBtn.Text = this.engMenuItem.Checked ? "Start" : "Старт";

            this.mStartStopBtn.Click -= this.OnStopBtnClick;
            this.mStartStopBtn.Click += this.OnStartBtnClick;

            this.mIsStarted = false;
        }

        /// <summary>
        /// The list is rebuilt each time the box gets focus, so ports plugged in after startup show
        /// up. Clearing the data source first drops the old binding and items before the new array
        /// of names is bound.
        /// </summary>
        private void OnPortsCmbxEnter(object sender, EventArgs e)
        {
            this.mSerialPortsCmb.DataSource = null;
            this.mSerialPortsCmb.DataSource = SerialPort.GetPortNames();
        }

        /// <summary>
        /// Saves the second-packet rows to a CSV file the user picks. The suggested name holds the
        /// local time of the click.
        /// </summary>
        private void OnSaveSecondFramesToCsvMenuItemClick(object sender, EventArgs e)
        {
            // The sortable "s" pattern yyyy-MM-ddTHH:mm:ss becomes yyyy-MM-ddTHH_mm_ss, because
            // colons are not allowed in Windows file names.
            var dt = DateTime.Now.ToString("s").Replace(":", "_");
            var filename = $"second_{dt}.csv";

            var saveFileDialog1 = new SaveFileDialog {FileName = filename};

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Only an OK result writes a file; Cancel or closing the dialog leaves nothing on
                // disk.
                SaveCsv(saveFileDialog1.FileName, this.mSecondPackets, this.mSecondPacketClassMap);
            }
        }

        /// <summary>
        /// Same as the second-packet save, but for the third-packet list and its class map, with a
        /// "third_" prefix.
        /// </summary>
        private void OnSaveThirdFramesToCsvMenuItemClick(object sender, EventArgs e)
        {
            var dt = DateTime.Now.ToString("s").Replace(":", "_");
            var filename = $"third_{dt}.csv";

            var saveFileDialog1 = new SaveFileDialog() { FileName = filename };

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                SaveCsv(saveFileDialog1.FileName, this.mThirdPackets, this.mThirdPacketClassMap);
            }
        }

        /// <summary>
        /// Mails the whole report as an XML attachment. The method is async void because it is an
        /// event handler; the await returns to the UI thread, so the message box and the button
        /// update run there.
        /// </summary>
        private async void OnSendMailBtnClick(object sender, EventArgs e)
        {
            // The button stays disabled until the send finishes or fails, so a second click cannot
            // start a parallel send of the same report.
            this.mSendTelemetryBtn.Enabled = false;

            var dt = DateTime.UtcNow;
            // UTC is used here while the CSV names use local time; the colons are replaced for the
            // same file-name reason as in the save handlers.
            var date = dt.ToString("s").Replace(":", "_");
            var filename = "report_" + date + ".xml";

            // Serializing on the UI thread takes a snapshot of mReport before the pool thread
            // starts, so DecodeTelemetry, which also runs on the UI thread, never changes the
            // report while it is being written.
            var memoryStream = WriteRecordsToMemoryStream();

            // SendMail never throws, because its own catch turns every failure into false, so the
            // button is re-enabled on every path.
            var result = await SendMail(memoryStream, filename);

            MessageBox.Show(result ? "Mail sent!" : "Mail sending failed!");

            this.mSendTelemetryBtn.Enabled = true;
        }

        /// <summary>
        /// Each call carries one frame: a header byte followed by the payload that DecodeTelemetry
        /// checks.
        /// </summary>
        private void OnTelemetryReceived(byte[] data)
        {
            // The monitor's event may be raised off the UI thread, so decoding is posted to the UI
            // thread. The grids are bound to the BindingLists, and those lists and the text box
            // must only be touched there. BeginInvoke queues the work without blocking the caller,
            // and the lambda captures data for when it runs.
            this.BeginInvoke(new Action(() => this.DecodeTelemetry(data)));
        }

        #endregion
        

        /// <summary>
        /// Opens the port at 115200 baud, 8 data bits, no parity and one stop bit. Any exception
        /// from Open, such as a port that is in use or no longer present, is swallowed and yields
        /// null, which OnStartBtnClick reports to the user.
        /// </summary>
        private SerialPort OpenPort(string portName)
        {
            var serialPort = new SerialPort(portName, 115200, Parity.None, 8, StopBits.One);

            try
            {
                serialPort.Open();
                return serialPort;
            }
            catch
            {

            }
            return null;
        }

        /// <summary>
        /// Sorts one frame by its header byte and payload length. A 31-byte frame with header 0 is
        /// the first packet, 71 bytes with header 1 the second, and 17 bytes with header 2 the
        /// third. Any other header or length is dropped without notice.
        /// </summary>
        private void DecodeTelemetry(byte[] bytes)
        {
            // The time is taken when the queued work runs on the UI thread, which can be slightly
            // later than when the bytes arrived.
            var dateTimeReceived = DateTime.UtcNow;
            var header = bytes[0];

            // Strips the header byte: for a 71-byte second frame the payload is the remaining 70
            // bytes.
            byte[] payload = bytes.Skip(1).ToArray();

            if (header == 0 && payload.Length == 30)
            {
                // ASCII decoding turns any byte above 127 into '?', so the text box always shows
                // exactly 30 characters.
                var comment = Encoding.ASCII.GetString(payload);
                // The first packet gets no grid; the text box shows only the latest one and each
                // new one replaces it.
                this.mFirstPackageTextBox.Text = comment;

                var rawPacket = new RawPacketDto(dateTimeReceived, bytes);
                
                this.mReport.AddFirstPacket(rawPacket);
            }
            else if (header == 1 && payload.Length == 70)
            {
                var rawPacket = new RawPacketDto(dateTimeReceived, payload);
                // The packet is mapped before the report is asked; when the report refuses the raw
                // packet, the mapped object is simply discarded.
                var secondPacket = Mapper.MapSecondPacket(rawPacket);
                
                var addSuccess = this.mReport.TryAddSecondPacket(rawPacket);

                // The grid row is added only when the report accepts the raw packet, so the grid
                // and the mailed report hold the same second packets.
                if (addSuccess)
                {
                    this.mSecondPackets.Add(secondPacket);
                }
            }
            else if (header == 2 && payload.Length == 16)
            {
                var rawPacket = new RawPacketDto(dateTimeReceived, payload);
                var thirdPacket = Mapper.MapThirdPacket(rawPacket);
                var addSuccess = this.mReport.TryAddThirdPacket(rawPacket);
                // Same rule as for second packets: a row appears only if the report took the raw
                // packet.
                if (addSuccess)
                {
                    this.mThirdPackets.Add(thirdPacket);
                }
            }
        }

        /// <summary>
        /// Sends contentStream as an attachment named filename and returns true, or false on any
        /// failure. The task never faults, because every exception inside is caught.
        /// </summary>
        private Task<bool> SendMail(Stream contentStream, string filename)
        {
            // Task.Run runs the blocking SMTP send on a pool thread, so the window keeps
            // responding.
            return Task.Run(() =>
            {
                // Message and client are created inside the task, so both belong to the pool
                // thread and are disposed there.
                var message = new MailMessage();
                // The host and the account's login come from system.net/mailSettings in the
                // program's config file.
                var smtpClient = new SmtpClient();

                message.From = new MailAddress("decoder.sender@mail.example");
                message.To.Add("telemetry.team@mail.example");

                // The subject repeats the attachment file name, which carries the UTC time of the
                // click.
                message.Subject = filename;
                // Mono sends no message that has attachments and a null body.
                message.Body = string.Empty;

                try
                {
                    // The XML is attached with a text/plain content type under the given file
                    // name.
                    var attachment = new Attachment(contentStream, filename, "text/plain");
                    message.Attachments.Add(attachment);
                    // These two settings override whatever the config file gives for port and SSL;
                    // with EnableSsl on port 587 the client upgrades the connection with STARTTLS.
                    smtpClient.Port = 587;
                    smtpClient.EnableSsl = true;
                    smtpClient.Send(message);
                }
                catch
                {
                    // Any failure, from a bad address to a refused login or network error, becomes
                    // false; the finally block still runs before the result is returned.
                    return false;
                }
                finally
                {
                    // Disposing the message also disposes the attachment and contentStream.
                    message.Dispose();
                    smtpClient.Dispose();
                }

                return true;
            });
        }

        /// <summary>
        /// Writes the records to path as CSV, with the map deciding columns and headers. The
        /// non-generic IEnumerable lets both BindingLists share this method, so each caller must
        /// pass the map that fits its list's element type.
        /// </summary>
        private static void SaveCsv(string path, IEnumerable records, ClassMap map)
        {
            // Default CsvHelper settings; its Delimiter supplies both the separator and the value
            // for the "sep=" line.
            var config = new Configuration();

            // StreamWriter with a path creates or overwrites the file; the using block flushes and
            // closes it even if writing throws.
            using (var outputTextWriter = new StreamWriter(path))
            {
                // A leading "sep=" line makes Excel pick the right delimiter whatever the regional
                // list separator is. CsvHelper has no setting for it, so it is written here.
                outputTextWriter.WriteLine("sep=" + config.Delimiter);
                var writer = new CsvWriter(outputTextWriter, config);
                // The map is registered before WriteRecords, so the header row and the columns
                // follow it and not the record type's plain property list.
                writer.Configuration.RegisterClassMap(map);
                writer.WriteRecords(records);
            }
        }

        /// <summary>
        /// Serializes mReport as XML into a memory stream and returns it rewound to the start. The
        /// caller owns the stream; in this class it passes to SendMail, where disposing the message
        /// releases it.
        /// </summary>
        private Stream WriteRecordsToMemoryStream()
        {
            var memoryStream = new MemoryStream();
            // The writer is not disposed, because disposing a StreamWriter also closes the stream
            // it wraps and the attachment still has to read it.
            var writer = new StreamWriter(memoryStream);
            var serializer = new XmlSerializer(typeof(ReportDto));
            
            serializer.Serialize(writer, this.mReport);

            // Flush pushes the writer's buffered text into the memory stream; without it the
            // stream could be empty or cut short.
            writer.Flush();

            // Rewinding lets the attachment read from the first byte; left at the end, it would
            // read nothing.
            memoryStream.Position = 0;

            return memoryStream;
        }

        /// <summary>
        /// Switches every label to Ukrainian. Only one language item should stay checked:
        /// CheckOnClick has just checked this item, and the other two are cleared by hand.
        /// </summary>
        private void ukrToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.rusMenuItem.Checked = false;
            this.engMenuItem.Checked = false;

            this.save3rdPackageMenuItem.Text = "Зберегти 3-тій пакет";
            this.save2ndPackageMenuItem.Text = "Зберегти 2-тій пакет";
            this.mSendTelemetryBtn.Text = "Надіслати на telemetry.team@mail.example";
            this.mToolTip.ToolTipTitle = "Допомога";
            this.mToolTip.SetToolTip(this.mSendTelemetryBtn, "Телеметрія з обох пакетів буде надіслана на електронну пошту telemetry.team@mail.example, \n цим ви допоможете нашому проекту відслідковувати ситуацію на супутнику");
            // Item tooltips on the menu strip are off by default, so the menu tooltips set below
            // only show once this is true.
            this.menuStrip.ShowItemToolTips = true;
            this.laguageMenuItem.ToolTipText = "Сhoose your language";
            this.saveTelemetryMenuItem.ToolTipText = "зберігає пакети в форматі CSV для программи excel";
            this.saveTelemetryMenuItem.Text = "Зберегти";
            // The language menu keeps an English caption in every language, so it reads the same
            // whichever language is active.
            this.laguageMenuItem.Text = "Language";
            this.settingsGrpBox.Text = "Налаштування";
            this.feedbackGrpBox.Text = "Надіслати відгук";
            this.thirdPackageGrpBox.Text = @"Третій пакет (телеметрія з Радіолінії)";
            this.secondPackageGrpBox.Text = @"Другий пакет (телеметрія з Бортового обчислювального комплексу та плати енергозабезпечення)";
            this.firstPackageGrpBox.Text = "Перший пакет (позивний радіомаяка на супутнику)";
            // The label follows the session state, so switching language while running keeps
            // "Stop" on the button.
            this.mStartStopBtn.Text = this.mIsStarted ? "Стоп" : "Старт";
            // Columns are found by the names the binding gave them, which are the ThirdPacket
            // property names. The string indexer returns null for an unknown name, so renaming a
            // property without changing these keys makes this handler throw a
            // NullReferenceException.
            this.mThirdFrameGrid.Columns["DeviceStatus"].HeaderText = "Поточний стан пристрою";
            this.mThirdFrameGrid.Columns["RTC_s"].HeaderText = "Час (UTC)";
            this.mThirdFrameGrid.Columns["Tamp2"].HeaderText = "Температура підсилювача потужності №2 [°C]";
            this.mThirdFrameGrid.Columns["Tamp1"].HeaderText = "Температура підсилювача потужності №1 [°C] (не працює)";
            this.mThirdFrameGrid.Columns["U_3_3V"].HeaderText = "Напруга живлення цифрової частини схеми [мВ]";
            this.mThirdFrameGrid.Columns["U_3_3V_RF"].HeaderText = "Напруга живлення радіочастотної частини схеми [мВ]";
            this.mThirdFrameGrid.Columns["U_3_3V_RF_Amp"].HeaderText = "Напруга живлення підсилювача потужності [мВ]";
            this.mThirdFrameGrid.Columns["DeviceStatus"].ToolTipText = "Біти з помилками радіолінії, має значення 0 при відсутності помилок";
            this.mThirdFrameGrid.Columns["RTC_s"].ToolTipText = "Час в форматі UTC в секундах на платі радіолінії";
            this.mThirdFrameGrid.Columns["Tamp2"].ToolTipText = "Температура підсилювача потужності №2";
            this.mThirdFrameGrid.Columns["Tamp1"].ToolTipText = "датчик не працює";
            this.mThirdFrameGrid.Columns["U_3_3V"].ToolTipText = "Напруга живлення цифрової частини схеми";
            this.mThirdFrameGrid.Columns["U_3_3V_RF"].ToolTipText = "Напруга живлення радіочастотної частини схеми";
            this.mThirdFrameGrid.Columns["U_3_3V_RF_Amp"].ToolTipText = "Напруга живлення підсилювача потужності";
            // Second-grid columns are keyed by SecondPacket property names; the same names recur
            // in all three language handlers and must be changed in each.
            this.mSecondFrameGrid.Columns["DEVICE_ERRORS"].HeaderText = "Помилки";
            this.mSecondFrameGrid.Columns["SS256"].HeaderText = "Час (SS256)";
            this.mSecondFrameGrid.Columns["RTC_s"].HeaderText = "Час (UTC)";
            this.mSecondFrameGrid.Columns["SAT_MODE"].HeaderText = "Режим роботи супутника";
            this.mSecondFrameGrid.Columns["MagTl_X"].HeaderText = "Аналоговий магнітометр, вісь Х [нТл]";
            this.mSecondFrameGrid.Columns["MagTl_Y"].HeaderText = "Аналоговий магнітометр, вісь Y [нТл]";
            this.mSecondFrameGrid.Columns["MagTl_Z"].HeaderText = "Аналоговий магнітометр, вісь Z [нТл]";
            this.mSecondFrameGrid.Columns["GYRO_X_mdps"].HeaderText = "Аналоговий гіроскоп, вісь Х [mdps]";
            this.mSecondFrameGrid.Columns["GYRO_Y_mdps"].HeaderText = "Аналоговий гіроскоп, вісь Y [mdps]";
            this.mSecondFrameGrid.Columns["GYRO_Z_mdps"].HeaderText = "Аналоговий гіроскоп, вісь Z [mdps]";
            this.mSecondFrameGrid.Columns["MUX_I3_3"].HeaderText = "Струм живлення по ланцюгу 3.3В [мА]";
            this.mSecondFrameGrid.Columns["MUX_I5_0"].HeaderText = "Струм живлення по ланцюгу 5.0В [мА]";
            this.mSecondFrameGrid.Columns["ADS1248_Tmp_C"].HeaderText = "Температура на AЦП ADS1248 (плати)";
            this.mSecondFrameGrid.Columns["AregE"].HeaderText = "AregE помилки плати енергозабезпечення";
            this.mSecondFrameGrid.Columns["AntennasStatus"].HeaderText = "Статус антен";
            this.mSecondFrameGrid.Columns["Charge"].HeaderText = "Загальний заряд АКБ [%]";
            this.mSecondFrameGrid.Columns["ChargeCaluculated"].HeaderText = "Загальний заряд АКБ (розрахунковий) [%]";
            this.mSecondFrameGrid.Columns["EAB1"].HeaderText = "Енергія АКБ №1 [Дж](не працює)";
            this.mSecondFrameGrid.Columns["EAB2"].HeaderText = "Енергія АКБ №2 [Дж](не працює)";
            this.mSecondFrameGrid.Columns["EAB3"].HeaderText = "Енергія АКБ №3 [Дж](не працює)";
            this.mSecondFrameGrid.Columns["V_ACB"].HeaderText = "Загальна напруга на акумуляторах [мВ]";
            this.mSecondFrameGrid.Columns["CAB1"].HeaderText = "Струм АКБ №1 [мА]";
            this.mSecondFrameGrid.Columns["CAB2"].HeaderText = "Струм АКБ №2 [мА]";
            this.mSecondFrameGrid.Columns["CAB3"].HeaderText = "Струм АКБ №3 [мА]";
            this.mSecondFrameGrid.Columns["C_from_SB_all"].HeaderText = "Струм від перетворювачів СБ в основну шину [мА]";
            this.mSecondFrameGrid.Columns["C_Load_all"].HeaderText = "Загальний струм споживачів від основної шини [мА]";
            this.mSecondFrameGrid.Columns["T_AB1"].HeaderText = "Температура АКБ №1 [°C] (не працює)";
            this.mSecondFrameGrid.Columns["T_AB2"].HeaderText = "Температура АКБ №2 [°C] (сенсор не встановлений)";
            this.mSecondFrameGrid.Columns["T_AB3"].HeaderText = "Температура АКБ №3 [°C] (сенсор не встановлений)";
            this.mSecondFrameGrid.Columns["P_SBX"].HeaderText = "Потужність сонячної батареї X [мВт] (не адекватне)";
            this.mSecondFrameGrid.Columns["P_SBY"].HeaderText = "Потужність сонячної батареї Y [мВт] (не адекватне)";
            this.mSecondFrameGrid.Columns["P_SBZ"].HeaderText = "Потужність сонячної батареї Z [мВт] (не адекватне)";
            // Column tooltips appear when the pointer rests on the header, which is where the
            // notes on units and sensor status show.
            this.mSecondFrameGrid.Columns["DEVICE_ERRORS"].ToolTipText = "Помилки на платі БОК";
            this.mSecondFrameGrid.Columns["SS256"].ToolTipText = " SS256 має розмірність в 1/256 секунди, використовуеться для підрахунку мілісекунд";
            this.mSecondFrameGrid.Columns["RTC_s"].ToolTipText = "Годинник БОК";
            this.mSecondFrameGrid.Columns["SAT_MODE"].ToolTipText = "Режим роботи супутника (PostLaunche_mode, PostLauncheDepl_mode, Beacon_mode, Recharge_mode, Telecom_mode, Failsafe_mode, Off_mode, Sun_mode)";
            this.mSecondFrameGrid.Columns["MagTl_X"].ToolTipText = "Значення доступні лише при увімкненій орієнтації, увесь інший час значення нульові";
            this.mSecondFrameGrid.Columns["MagTl_Y"].ToolTipText = "Значення доступні лише при увімкненій орієнтації, увесь інший час значення нульові";
            this.mSecondFrameGrid.Columns["MagTl_Z"].ToolTipText = "Значення доступні лише при увімкненій орієнтації, увесь інший час значення нульові";
            this.mSecondFrameGrid.Columns["GYRO_X_mdps"].ToolTipText = "Значення доступні лише при увімкненій орієнтації, увесь інший час значення нульові";
            this.mSecondFrameGrid.Columns["GYRO_Y_mdps"].ToolTipText = "Значення доступні лише при увімкненій орієнтації, увесь інший час значення нульові";
            this.mSecondFrameGrid.Columns["GYRO_Z_mdps"].ToolTipText = "Значення доступні лише при увімкненій орієнтації, увесь інший час значення нульові";
            this.mSecondFrameGrid.Columns["MUX_I3_3"].ToolTipText = "Струм живлення по ланцюгу 3.3В [мА]";
            this.mSecondFrameGrid.Columns["MUX_I5_0"].ToolTipText = "Струм живлення по ланцюгу 5.0В [мА]";
            this.mSecondFrameGrid.Columns["ADS1248_Tmp_C"].ToolTipText = "значення доступні лише при увімкненій орієнтації, увесь інший час значення нульові";
            this.mSecondFrameGrid.Columns["AregE"].ToolTipText = "Areg E помилки плати енергозабезпечення";
            this.mSecondFrameGrid.Columns["AntennasStatus"].ToolTipText = "Статус антен, можуть бути відкриті або закриті";
            this.mSecondFrameGrid.Columns["Charge"].ToolTipText = "Наявний виміряний заряд аккумуляторних батарей супутника";
            this.mSecondFrameGrid.Columns["ChargeCaluculated"].ToolTipText = "Перерахованний заряд аккумуляторних батарей супутника";
            this.mSecondFrameGrid.Columns["EAB1"].ToolTipText = "Реалізація на платі енергозабезпечення помилкова, тому виміри не дійсні";
            this.mSecondFrameGrid.Columns["EAB2"].ToolTipText = "Реалізація на платі енергозабезпечення помилкова, тому виміри не дійсні";
            this.mSecondFrameGrid.Columns["EAB3"].ToolTipText = "Реалізація на платі енергозабезпечення помилкова, тому виміри не дійсні";
            this.mSecondFrameGrid.Columns["V_ACB"].ToolTipText = "Загальна напруга на акумуляторах [мВ]";
            this.mSecondFrameGrid.Columns["CAB1"].ToolTipText = "Струм АКБ №1 [мА]";
            this.mSecondFrameGrid.Columns["CAB2"].ToolTipText = "Струм АКБ №2 [мА]";
            this.mSecondFrameGrid.Columns["CAB3"].ToolTipText = "Струм АКБ №3 [мА]";
            this.mSecondFrameGrid.Columns["C_from_SB_all"].ToolTipText = "Струм від перетворювачів Сонячних Батарей в основну шину [мА]";
            this.mSecondFrameGrid.Columns["C_Load_all"].ToolTipText = "Загальний струм споживачів від основної шини повинен дорівнювати сумі струму від сонячних батарей та аккамуляторів";
            this.mSecondFrameGrid.Columns["T_AB1"].ToolTipText = "Реалізація на платі енергозабезпечення помилкова, тому виміри не дійсні";
            this.mSecondFrameGrid.Columns["T_AB2"].ToolTipText = "Сенсор не встановлений";
            this.mSecondFrameGrid.Columns["T_AB3"].ToolTipText = "Сенсор не встановлений";
            this.mSecondFrameGrid.Columns["P_SBX"].ToolTipText = "Реалізація на платі енергозабезпечення помилкова, тому виміри не дійсні";
            this.mSecondFrameGrid.Columns["P_SBY"].ToolTipText = "Реалізація на платі енергозабезпечення помилкова, тому виміри не дійсні";
            this.mSecondFrameGrid.Columns["P_SBZ"].ToolTipText = "Реалізація на платі енергозабезпечення помилкова, тому виміри не дійсні";
        }

        /// <summary>
        /// Russian counterpart of the Ukrainian handler: it clears the other two checks and sets
        /// the same controls and columns, so a change to the column set must be made in all three
        /// handlers.
        /// </summary>
        private void rusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ukrMenuItem.Checked = false;
            this.engMenuItem.Checked = false;

            this.save3rdPackageMenuItem.Text = "Сохранить 3-тий пакет";
            this.save2ndPackageMenuItem.Text = "Сохранить 2-тий пакет";
            this.mSendTelemetryBtn.Text = "Отослать на telemetry.team@mail.example";            
            this.saveTelemetryMenuItem.Text = "Сохранить";
            this.laguageMenuItem.Text = "Language";
            this.settingsGrpBox.Text = "Настройки";
            this.feedbackGrpBox.Text = "Отправить отзыв";              
            this.mToolTip.ToolTipTitle = "Помощь";
            this.mToolTip.SetToolTip(this.mSendTelemetryBtn, "Телеметрия с второго и третьего пакетов будет отправлена на электронную почту telemetry.team@mail.example, \n этим вы поможете нашему проекту отслеживать состояние спутника");
            this.menuStrip.ShowItemToolTips = true;
            this.laguageMenuItem.ToolTipText = "Сhoose your language";
            this.saveTelemetryMenuItem.ToolTipText = "Сохраняет пакеты в формате CSV для программы excel";
            this.thirdPackageGrpBox.Text = @"Третий пакет (данные радиолинии)";
            this.secondPackageGrpBox.Text = @"Второй пакет (телеметрия с бортового вычислительного комплекса и платы энергообеспечения)";
            // The Cyrillic Start/Stop words match those used by OnStartBtnClick and OnStopBtnClick
            // for any language other than English.
            this.mStartStopBtn.Text = this.mIsStarted ? "Стоп" : "Старт";
            this.firstPackageGrpBox.Text = "Первый пакет (позывной радиомаяка спутника)";
            // Same column-name lookups as in the Ukrainian handler; a missing key throws here too.
            this.mThirdFrameGrid.Columns["DeviceStatus"].HeaderText = "Текущее состояние устройства";
            this.mThirdFrameGrid.Columns["RTC_s"].HeaderText = "Время (UTC)";
            this.mThirdFrameGrid.Columns["Tamp2"].HeaderText = "Температура усилителя мощности №2 [°C]";
            this.mThirdFrameGrid.Columns["Tamp1"].HeaderText = "Температура усилителя мощности №1 [°C] (не работает)";
            this.mThirdFrameGrid.Columns["U_3_3V"].HeaderText = "Напряжение питания цифровой части схемы [мВ]";
            this.mThirdFrameGrid.Columns["U_3_3V_RF"].HeaderText = "Напряжение питания радиочастотной части схемы [мВ]";
            this.mThirdFrameGrid.Columns["U_3_3V_RF_Amp"].HeaderText = "Напряжение питания усилителя мощности [мВ]";
            this.mThirdFrameGrid.Columns["DeviceStatus"].ToolTipText = "Биты с ошибками радиолинии, значение 0 при отсутствии ошибок";
            this.mThirdFrameGrid.Columns["RTC_s"].ToolTipText = "Время в формате UTC в секундах на плате радиолинии";
            this.mThirdFrameGrid.Columns["Tamp2"].ToolTipText = "Температура усилителя мощности №2";
            this.mThirdFrameGrid.Columns["Tamp1"].ToolTipText = "датчик не работает";
            this.mThirdFrameGrid.Columns["U_3_3V"].ToolTipText = "Напряжение питания цифровой части схемы [мВ]";
            this.mThirdFrameGrid.Columns["U_3_3V_RF"].ToolTipText = "Напряжение питания радиочастотной части схемы [мВ]";
            this.mThirdFrameGrid.Columns["U_3_3V_RF_Amp"].ToolTipText = "Напряжение питания усилителя мощности [мВ]";
            // Only header and tooltip text change here; column order and values stay as bound.
            this.mSecondFrameGrid.Columns["DEVICE_ERRORS"].HeaderText = "Ошибки";
            this.mSecondFrameGrid.Columns["SS256"].HeaderText = "Время (SS256)";
            this.mSecondFrameGrid.Columns["RTC_s"].HeaderText = "Время (UTC)";
            this.mSecondFrameGrid.Columns["SAT_MODE"].HeaderText = "Режим работы спутника";
            this.mSecondFrameGrid.Columns["MagTl_X"].HeaderText = "Аналоговый магнитометр, ось Х [нТл]";
            this.mSecondFrameGrid.Columns["MagTl_Y"].HeaderText = "Аналоговый магнитометр, ось Y [нТл]";
            this.mSecondFrameGrid.Columns["MagTl_Z"].HeaderText = "Аналоговый магнитометр, ось Z [нТл]";
            this.mSecondFrameGrid.Columns["GYRO_X_mdps"].HeaderText = "Аналоговый гироскоп, ось Х [mdps]";
            this.mSecondFrameGrid.Columns["GYRO_Y_mdps"].HeaderText = "Аналоговый гироскоп, ось Y [mdps]";
            this.mSecondFrameGrid.Columns["GYRO_Z_mdps"].HeaderText = "Аналоговый гироскоп, ось Z [mdps]";
            this.mSecondFrameGrid.Columns["MUX_I3_3"].HeaderText = "Ток потребления по цепи 3.3В [мА]";
            this.mSecondFrameGrid.Columns["MUX_I5_0"].HeaderText = "Ток потребления по цепи 5.0В [мА]";
            this.mSecondFrameGrid.Columns["ADS1248_Tmp_C"].HeaderText = "Температура на AЦП ADS1248 (платы)";
            this.mSecondFrameGrid.Columns["AregE"].HeaderText = "AregE";
            this.mSecondFrameGrid.Columns["AntennasStatus"].HeaderText = "Статус антен";
            this.mSecondFrameGrid.Columns["Charge"].HeaderText = "Общий заряд АКБ [%]";
            this.mSecondFrameGrid.Columns["ChargeCaluculated"].HeaderText = "Общий заряд АКБ (расчётный) [%]";
            this.mSecondFrameGrid.Columns["EAB1"].HeaderText = "Энергия АКБ №1 [Дж] (не работает)";
            this.mSecondFrameGrid.Columns["EAB2"].HeaderText = "Энергия АКБ №2 [Дж] (не работает)";
            this.mSecondFrameGrid.Columns["EAB3"].HeaderText = "Энергия АКБ №3 [Дж] (не работает)";
            this.mSecondFrameGrid.Columns["V_ACB"].HeaderText = "Общее напряжение на аккумуляторах [мВ]";
            this.mSecondFrameGrid.Columns["CAB1"].HeaderText = "Ток АКБ №1 [мА]";
            this.mSecondFrameGrid.Columns["CAB2"].HeaderText = "Ток АКБ №2 [мА]";
            this.mSecondFrameGrid.Columns["CAB3"].HeaderText = "Ток АКБ №3 [мА]";
            this.mSecondFrameGrid.Columns["C_from_SB_all"].HeaderText = "Ток от преобразователя СБ в основную шину [мА]";
            this.mSecondFrameGrid.Columns["C_Load_all"].HeaderText = "Общий ток потребителей от основной шины [мА]";
            this.mSecondFrameGrid.Columns["T_AB1"].HeaderText = "Температура АКБ №1 [°C] (датчик не работает)";
            this.mSecondFrameGrid.Columns["T_AB2"].HeaderText = "Температура АКБ №2 [°C] (датчик не установлен)";
            this.mSecondFrameGrid.Columns["T_AB3"].HeaderText = "Температура АКБ №3 [°C] (датчик не установлен)";
            this.mSecondFrameGrid.Columns["P_SBX"].HeaderText = "Мощность солнечной батареи X [мВт] (неадекват.)";
            this.mSecondFrameGrid.Columns["P_SBY"].HeaderText = "Мощность солнечной батареи Y [мВт] (неадекват.)";
            this.mSecondFrameGrid.Columns["P_SBZ"].HeaderText = "Мощность солнечной батареи Z [мВт] (неадекват.)";
            this.mSecondFrameGrid.Columns["DEVICE_ERRORS"].ToolTipText = "Ошибки на плате БВК";
            this.mSecondFrameGrid.Columns["SS256"].ToolTipText = " SS256 имеетразмерность 1/256 секунды, используется для подсчета милисекунд";
            this.mSecondFrameGrid.Columns["RTC_s"].ToolTipText = "Часы БВК";
            this.mSecondFrameGrid.Columns["SAT_MODE"].ToolTipText = "Режим работы спутника (PostLaunche_mode, PostLauncheDepl_mode, Beacon_mode, Recharge_mode, Telecom_mode, Failsafe_mode, Off_mode, Sun_mode)";
            this.mSecondFrameGrid.Columns["MagTl_X"].ToolTipText = "Значения доступные лишь при включенной подсистеме ориентации, всё остальное время значения нулевые";
            this.mSecondFrameGrid.Columns["MagTl_Y"].ToolTipText = "Значения доступные лишь при включенной подсистеме ориентации, всё остальное время значения нулевые";
            this.mSecondFrameGrid.Columns["MagTl_Z"].ToolTipText = "Значения доступные лишь при включенной подсистеме ориентации, всё остальное время значения нулевые";
            this.mSecondFrameGrid.Columns["GYRO_X_mdps"].ToolTipText = "Значения доступные лишь при включенной подсистеме ориентации, всё остальное время значения нулевые";
            this.mSecondFrameGrid.Columns["GYRO_Y_mdps"].ToolTipText = "Значения доступные лишь при включенной подсистеме ориентации, всё остальное время значения нулевые";
            this.mSecondFrameGrid.Columns["GYRO_Z_mdps"].ToolTipText = "Значения доступные лишь при включенной подсистеме ориентации, всё остальное время значения нулевые";
            this.mSecondFrameGrid.Columns["MUX_I3_3"].ToolTipText = "Ток потребления по цепи 3.3В [мА]";
            this.mSecondFrameGrid.Columns["MUX_I5_0"].ToolTipText = "Ток потребления по цепи 5.0В [мА]";
            this.mSecondFrameGrid.Columns["ADS1248_Tmp_C"].ToolTipText = "Значения доступные лишь при включенной подсистеме ориентации, всё остальное время значения нулевые";
            this.mSecondFrameGrid.Columns["AregE"].ToolTipText = "Areg E ошибки платы энергообеспечения";
            this.mSecondFrameGrid.Columns["AntennasStatus"].ToolTipText = "Статус антен, могуть быть открыты или закрыты";
            this.mSecondFrameGrid.Columns["Charge"].ToolTipText = "Имеющийся измеренный заряд аккумуляторных батарей спутника";
            this.mSecondFrameGrid.Columns["ChargeCaluculated"].ToolTipText = "Пересчитанный заряд аккумуляторных батарей спутника";
            this.mSecondFrameGrid.Columns["EAB1"].ToolTipText = "Реализация на плате энергообеспечения ошибочна, потому измерения не действительны";
            this.mSecondFrameGrid.Columns["EAB2"].ToolTipText = "Реализация на плате энергообеспечения ошибочна, потому измерения не действительны";
            this.mSecondFrameGrid.Columns["EAB3"].ToolTipText = "Реализация на плате энергообеспечения ошибочна, потому измерения не действительны";
            this.mSecondFrameGrid.Columns["V_ACB"].ToolTipText = "Общее напряжение на аккумуляторах [мВ]";
            this.mSecondFrameGrid.Columns["CAB1"].ToolTipText = "Ток аккумуляторной батареи №1 [мА]";
            this.mSecondFrameGrid.Columns["CAB2"].ToolTipText = "Ток аккумуляторной батареи №2 [мА]";
            this.mSecondFrameGrid.Columns["CAB3"].ToolTipText = "Ток аккумуляторной батареи №3 [мА]";
            this.mSecondFrameGrid.Columns["C_from_SB_all"].ToolTipText = "Ток от преобразователя солнечных батарей в основную шину [мА]";
            this.mSecondFrameGrid.Columns["C_Load_all"].ToolTipText = "Общий ток потребителей от основной шины должен быть равен сумме от токов солнечных баттарей и аккумуляторов";
            this.mSecondFrameGrid.Columns["T_AB1"].ToolTipText = "Реализация на плате энергообеспечения ошибочна, потому измерения не действительны";
            this.mSecondFrameGrid.Columns["T_AB2"].ToolTipText = "Сенсор не установлен";
            this.mSecondFrameGrid.Columns["T_AB3"].ToolTipText = "Сенсор не установлен";
            this.mSecondFrameGrid.Columns["P_SBX"].ToolTipText = "Реализация на плате энергообеспечения ошибочна, потому измерения не действительны";
            this.mSecondFrameGrid.Columns["P_SBY"].ToolTipText = "Реализация на плате энергообеспечения ошибочна, потому измерения не действительны";
            this.mSecondFrameGrid.Columns["P_SBZ"].ToolTipText = "Реализация на плате энергообеспечения ошибочна, потому измерения не действительны";
        }

        /// <summary>
        /// English labels. The constructor runs this through PerformClick, so it also sets the
        /// texts the window first shows, and these grid lookups are the first to run after binding.
        /// </summary>
        private void engToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ukrMenuItem.Checked = false;
            this.rusMenuItem.Checked = false;

            this.saveTelemetryMenuItem.Text = "Save";
            this.laguageMenuItem.Text = "Language";
            this.settingsGrpBox.Text = "Settings";
            this.feedbackGrpBox.Text = "Feedback";
            this.thirdPackageGrpBox.Text = "Third package";
            this.secondPackageGrpBox.Text = "Second package";
            this.save3rdPackageMenuItem.Text = "Save third package";
            this.save2ndPackageMenuItem.Text = "Save second package";
            this.mSendTelemetryBtn.Text = "Send to telemetry.team@mail.example";
            // Start and Stop pick English only while engMenuItem.Checked is true, which this
            // handler's CheckOnClick normally gives.
            this.mStartStopBtn.Text = this.mIsStarted ? "Stop" : "Start";
            this.firstPackageGrpBox.Text = "First package (satellite beacon callsign)";
            this.mToolTip.ToolTipTitle = "Help";
            this.mToolTip.SetToolTip(this.mSendTelemetryBtn, "Telemetry from the second and third packets will be sent to telemetry.team@mail.example, \n so you can help our project to monitor the status of the satellite");
            this.menuStrip.ShowItemToolTips = true;
            this.laguageMenuItem.ToolTipText = "Сhoose your language";
            this.saveTelemetryMenuItem.ToolTipText = "Saves packets in CSV format for excel";
            // Assigned after the shorter caption a few lines above, so this longer text is the one
            // shown.
            this.thirdPackageGrpBox.Text = "Third package (radiolink data)";
            this.secondPackageGrpBox.Text = "Second package (telemetry onboard computer and power supply board)";
            // These headers and tooltips replace the property names the binding put on the third
            // grid.
            this.mThirdFrameGrid.Columns["DeviceStatus"].HeaderText = "Device status";
            this.mThirdFrameGrid.Columns["RTC_s"].HeaderText = "radio link UTC time [s]";
            this.mThirdFrameGrid.Columns["Tamp2"].HeaderText = "temperature of power amplifier #2 [°C]";
            this.mThirdFrameGrid.Columns["Tamp1"].HeaderText = "temperature of power amplifier #1 [°C] (not working)";
            this.mThirdFrameGrid.Columns["U_3_3V"].HeaderText = "digital section supply voltage [mV]";
            this.mThirdFrameGrid.Columns["U_3_3V_RF"].HeaderText = "RF section supply voltage [mV]";
            this.mThirdFrameGrid.Columns["U_3_3V_RF_Amp"].HeaderText = "power amplifier supply voltage [mV]";            
            this.mThirdFrameGrid.Columns["DeviceStatus"].ToolTipText = "Bits of radiolink failure, 0 if there is no error";
            this.mThirdFrameGrid.Columns["RTC_s"].ToolTipText = "UTC time in seconds from radiolink board";
            this.mThirdFrameGrid.Columns["Tamp2"].ToolTipText = "Temperature of power amplifier #2";
            this.mThirdFrameGrid.Columns["Tamp1"].ToolTipText = "sensor does not work";
            this.mThirdFrameGrid.Columns["U_3_3V"].ToolTipText = "supply voltage of digital parts of circuit [mV]";
            this.mThirdFrameGrid.Columns["U_3_3V_RF"].ToolTipText = "supply voltage of the radio frequency part of circuit [mV]";
            this.mThirdFrameGrid.Columns["U_3_3V_RF_Amp"].ToolTipText = "supply voltage of power amplifier [mV]";
            // The second grid's labels follow, in the same column order as the other two language
            // handlers.
            this.mSecondFrameGrid.Columns["DEVICE_ERRORS"].HeaderText = "ERRORS";
            this.mSecondFrameGrid.Columns["SS256"].HeaderText = "Time (SS256)";
            this.mSecondFrameGrid.Columns["RTC_s"].HeaderText = "Time (UTC) [s]";
            this.mSecondFrameGrid.Columns["SAT_MODE"].HeaderText = "Sat mode";
            this.mSecondFrameGrid.Columns["MagTl_X"].HeaderText = "analog magnetometer, x-axis [nTl]";
            this.mSecondFrameGrid.Columns["MagTl_Y"].HeaderText = "analog magnetometer, y-axis [nTl]";
            this.mSecondFrameGrid.Columns["MagTl_Z"].HeaderText = "analog magnetometer, z-axis [nTl]";
            this.mSecondFrameGrid.Columns["GYRO_X_mdps"].HeaderText = "analog gyroscope, x-axis [mdps]";
            this.mSecondFrameGrid.Columns["GYRO_Y_mdps"].HeaderText = "analog gyroscope, y-axis [mdps]";
            this.mSecondFrameGrid.Columns["GYRO_Z_mdps"].HeaderText = "analog gyroscope, z-axis [mdps]";
            this.mSecondFrameGrid.Columns["MUX_I3_3"].HeaderText = "amperage consumption of 3,3 V chain [mA]";
            this.mSecondFrameGrid.Columns["MUX_I5_0"].HeaderText = "amperage consumption of 5,0 V chain [mA]";
            this.mSecondFrameGrid.Columns["ADS1248_Tmp_C"].HeaderText = " temperature ADC ADS1248 (Board) [°C]";
            this.mSecondFrameGrid.Columns["AregE"].HeaderText = "AregE";
            this.mSecondFrameGrid.Columns["AntennasStatus"].HeaderText = "Antennas status";
            this.mSecondFrameGrid.Columns["Charge"].HeaderText = "total charge [%]";
            this.mSecondFrameGrid.Columns["ChargeCaluculated"].HeaderText = "total charge (calculated) [%]";
            this.mSecondFrameGrid.Columns["EAB1"].HeaderText = "energy of battery #1 [J] (not working)";
            this.mSecondFrameGrid.Columns["EAB2"].HeaderText = "energy of battery #2 [J] (not working)";
            this.mSecondFrameGrid.Columns["EAB3"].HeaderText = "energy of battery #3 [J] (not working)";
            this.mSecondFrameGrid.Columns["V_ACB"].HeaderText = "main bus voltage [mV]";
            this.mSecondFrameGrid.Columns["CAB1"].HeaderText = "current of battery #1 [mA]";
            this.mSecondFrameGrid.Columns["CAB2"].HeaderText = "current of battery #2 [mA]";
            this.mSecondFrameGrid.Columns["CAB3"].HeaderText = "current of battery #3 [mA]";
            this.mSecondFrameGrid.Columns["C_from_SB_all"].HeaderText = "current from solar battery coverter [mA]";
            this.mSecondFrameGrid.Columns["C_Load_all"].HeaderText = "total current [mA]";
            this.mSecondFrameGrid.Columns["T_AB1"].HeaderText = "temperature of battery #1 [°C] (not working)";
            this.mSecondFrameGrid.Columns["T_AB2"].HeaderText = "temperature of battery #2 [°C] (not set)";
            this.mSecondFrameGrid.Columns["T_AB3"].HeaderText = "temperature of battery #3 [°C] (not set)";
            this.mSecondFrameGrid.Columns["P_SBX"].HeaderText = "capasity of solar panel #1 [mW] (inadequate)";
            this.mSecondFrameGrid.Columns["P_SBY"].HeaderText = "capasity of solar panel #2 [mW] (inadequate)";
            this.mSecondFrameGrid.Columns["P_SBZ"].HeaderText = "capasity of solar panel #3 [mW] (inadequate)";
            // The tooltips carry per-column notes, such as units and which sensors are not
            // installed or give invalid values.
            this.mSecondFrameGrid.Columns["DEVICE_ERRORS"].ToolTipText = "Errors of onboard computer";
            this.mSecondFrameGrid.Columns["SS256"].ToolTipText = "SS256 has a dimension of 1/256 of second, used to calculate the milliseconds";
            this.mSecondFrameGrid.Columns["RTC_s"].ToolTipText = "onboard computer watch";
            this.mSecondFrameGrid.Columns["SAT_MODE"].ToolTipText = "Mode of operation of the satellite (PostLaunche_mode, PostLauncheDepl_mode, Beacon_mode, Recharge_mode, Telecom_mode, Failsafe_mode, Off_mode, Sun_mode)";
            this.mSecondFrameGrid.Columns["MagTl_X"].ToolTipText = "Values \u200B\u200Bare available only if enabled orientation subsystem , all the rest time the values \u200B\u200Bare zero";
            this.mSecondFrameGrid.Columns["MagTl_Y"].ToolTipText = "Values \u200B\u200Bare available only if enabled orientation subsystem , all the rest time the values \u200B\u200Bare zero";
            this.mSecondFrameGrid.Columns["MagTl_Z"].ToolTipText = "Values \u200B\u200Bare available only if enabled orientation subsystem , all the rest time the values \u200B\u200Bare zero";
            this.mSecondFrameGrid.Columns["GYRO_X_mdps"].ToolTipText = "Values \u200B\u200Bare available only if enabled orientation subsystem , all the rest time the values \u200B\u200Bare zero";
            this.mSecondFrameGrid.Columns["GYRO_Y_mdps"].ToolTipText = "Values \u200B\u200Bare available only if enabled orientation subsystem , all the rest time the values \u200B\u200Bare zero";
            this.mSecondFrameGrid.Columns["GYRO_Z_mdps"].ToolTipText = "Values \u200B\u200Bare available only if enabled orientation subsystem , all the rest time the values \u200B\u200Bare zero";
            this.mSecondFrameGrid.Columns["MUX_I3_3"].ToolTipText = "Current consumption at 3.3V chain [mA]";
            this.mSecondFrameGrid.Columns["MUX_I5_0"].ToolTipText = "Current consumption at 5.0V chain [mA]";
            this.mSecondFrameGrid.Columns["ADS1248_Tmp_C"].ToolTipText = "Values \u200B\u200Bare available only if enabled orientation subsystem , all the rest time the values \u200B\u200Bare zero";
            this.mSecondFrameGrid.Columns["AregE"].ToolTipText = "Areg_E board power supply errors";
            this.mSecondFrameGrid.Columns["AntennasStatus"].ToolTipText = "Status antennas, can be opened or closed";
            this.mSecondFrameGrid.Columns["Charge"].ToolTipText = "Available measured charge of batteries on satellite";
            this.mSecondFrameGrid.Columns["ChargeCaluculated"].ToolTipText = "recalculated charge of batteries on satellite";
            this.mSecondFrameGrid.Columns["EAB1"].ToolTipText = "Implementation on the power supply board is wrong, thats why the measurement is not valid";
            this.mSecondFrameGrid.Columns["EAB2"].ToolTipText = "Implementation on the power supply board is wrong, thats why the measurement is not valid";
            this.mSecondFrameGrid.Columns["EAB3"].ToolTipText = "Implementation on the power supply board is wrong, thats why the measurement is not valid";
            this.mSecondFrameGrid.Columns["V_ACB"].ToolTipText = "Total battery voltage [mV]";
            this.mSecondFrameGrid.Columns["CAB1"].ToolTipText = "Current of battery #1 [mA]";
            this.mSecondFrameGrid.Columns["CAB2"].ToolTipText = "Current of battery #2 [mA]";
            this.mSecondFrameGrid.Columns["CAB3"].ToolTipText = "Current of battery #3 [mA]";
            this.mSecondFrameGrid.Columns["C_from_SB_all"].ToolTipText = "Current at the inverter from the solar panels to main bus [mA]";
            this.mSecondFrameGrid.Columns["C_Load_all"].ToolTipText = "Total current consumers from the main bus shall be equal to the sum of the currents from solar panels and batteries";
            this.mSecondFrameGrid.Columns["T_AB1"].ToolTipText = "Implementation on the power supply board is wrong, thats why the measurement is not valid";
            this.mSecondFrameGrid.Columns["T_AB2"].ToolTipText = "sensor is not installed";
            this.mSecondFrameGrid.Columns["T_AB3"].ToolTipText = "sensor is not installed";
            this.mSecondFrameGrid.Columns["P_SBX"].ToolTipText = "Implementation on the power supply board is wrong, thats why the measurement is not valid";
            this.mSecondFrameGrid.Columns["P_SBY"].ToolTipText = "Implementation on the power supply board is wrong, thats why the measurement is not valid";
            this.mSecondFrameGrid.Columns["P_SBZ"].ToolTipText = "Implementation on the power supply board is wrong, thats why the measurement is not valid";
        }
    }
}
