/*
 * Lets the user pick a serial, USB, TCP or UDP link and builds it as an ORB_Communication through
 * ORB_CommunicationFactory. The result is exposed through CommunicationInterface, and
 * ConnectionInformation gives a short text about it. On load the lists are filled first, and only
 * then are the controls bound to ConnectionWindowSettings.Default, so stored indexes land on
 * filled lists; on close the settings are saved. Every connect method calls closeConnection before
 * building a link, so at most one link is held in _orbCommunication. If building fails, the field
 * stays null. createCommandLineConnection reaches the same connect methods from program arguments
 * without using the form's controls.
 */
using Selrelix.SOLLALIO.EmbeddedORB.Communication;
using Selrelix.SOLLALIO.EmbeddedORB.Communication.USB;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO.Ports;

namespace Selrelix.SOLLALIO.GUI.ConnectionWindow
{
    public partial class ConnectionWindow : Form
    {
        /// <summary>
        /// Filled by initUsb in the same order as the items of guiCB_UsbSelectDevice (that combo is
        /// not sorted), because the USB click handler looks up a device here by the combo's
        /// SelectedIndex.
        /// </summary>
        private List<SerialPortUSB_Info> _usbDeviceList = new List<SerialPortUSB_Info>();

        public List<SerialPortUSB_Info> USB_Devices
        {
            get { return _usbDeviceList; }
        }


        private string _connectionInformation = "no connection";

        #region user enums

        /// <summary>
        /// Its names fill both parity lists, and the click handlers cast the list's SelectedIndex
        /// straight to System.IO.Ports.Parity, so positions 0, 1 and 2 must stay None, Odd and Even
        /// to match that enum's values.
        /// </summary>
        public enum Parity : byte
        {
            None,
            Odd,
            Even
        }
        /// <summary>
        /// Only suggestions: both baud combos can be edited, and the handlers int.Parse their Text,
        /// so a typed rate outside this list is passed on, and non-numeric text fails with a
        /// message box.
        /// </summary>
        private static readonly int[] BaudRates = new[]{
            1200, 2400, 4800, 9600, 19200, 38400, 57600, 115200};

        #endregion


        public ConnectionWindow()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Does nothing when no link is held, so every connect method can call it first.
        /// </summary>
        public void closeConnection()
        {
            if (_orbCommunication != null)
            {
                _connectionInformation = "no connection";
                _orbCommunication.close();
                // A connect that fails after this leaves no closed link behind.
                _orbCommunication = null;
            }
        }

        /// <summary>
        /// Clears before adding, so a later load shows ports attached since the last load without
        /// duplicates; the port list is Sorted, which is fine because the handler reads
        /// SelectedItem, not an index.
        /// </summary>
        public void initSerial()
        {
            guiCB_SerialSelectPort.Items.Clear();

            foreach (string portName in System.IO.Ports.SerialPort.GetPortNames())
            {
                guiCB_SerialSelectPort.Items.Add(portName);
            }

            guiCB_SerialSelectBaudrate.Items.Clear();

            foreach (int baudRate in BaudRates)
            {
                guiCB_SerialSelectBaudrate.Items.Add(baudRate);
            }

            guiCB_SerialSelectParity.Items.Clear();

            foreach (string parity in Enum.GetNames(typeof(ConnectionWindow.Parity)))
            {
                guiCB_SerialSelectParity.Items.Add(parity);
            }

            // With no serial ports the Connect button is disabled, so the handler is never reached
            // with an empty port list.
            if (System.IO.Ports.SerialPort.GetPortNames().Length == 0)
            {
                guiB_SerialConnect.Enabled = false;
            }
            else
            {
                guiB_SerialConnect.Enabled = true;
            }
        }


        /// <summary>
        /// On failure the old link is already closed and null, and _connectionInformation stays "no
        /// connection" because the assignment after the factory call is skipped.
        /// </summary>
        public void connectSerial(string portName, int baudRate, System.IO.Ports.Parity parity)
        {
            closeConnection();
            try
            {
                _orbCommunication = ORB_CommunicationFactory.createSerial(portName, baudRate, parity);
                _connectionInformation = portName;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }



        /// <summary>
        /// Any exception while listing devices or filling the lists removes the whole USB tab from
        /// this form, rather than showing an error.
        /// </summary>
        public void initUsb()
        {
            try
            {
                guiCB_UsbSelectDevice.Items.Clear();

                _usbDeviceList = SerialPortUSB.listAvailableDevices();

                foreach (SerialPortUSB_Info deviceInfo in _usbDeviceList)
                {
                    guiCB_UsbSelectDevice.Items.Add(deviceInfo.ToString());
                }

                guiCB_UsbSelectBaudrate.Items.Clear();

                foreach (int baudRate in BaudRates)
                {
                    guiCB_UsbSelectBaudrate.Items.Add(baudRate);
                }

                guiCB_UsbSelectParity.Items.Clear();

                foreach (string parity in Enum.GetNames(typeof(ConnectionWindow.Parity)))
                {
                    guiCB_UsbSelectParity.Items.Add(parity);
                }

                // With no device found the USB Connect button is disabled.
                if (_usbDeviceList.Count <= 0)
                {
                    guiB_UsbConnect.Enabled = false;
                }
                else
                {
                    guiB_UsbConnect.Enabled = true;
                }
            }
            catch
            {
                guiTC_ConnectionModes.TabPages.Remove(guiTP_USB);
            }
        }

        /// <summary>
        /// Same close-then-create order as connectSerial; the ToString of the device is the same
        /// text shown in the device list.
        /// </summary>
        public void connectUsb(SerialPortUSB_Info deviceInformation, int baudRate, System.IO.Ports.Parity parity)
        {
            closeConnection();
            try
            {
                _orbCommunication = ORB_CommunicationFactory.createUSB(deviceInformation, baudRate, parity);
                _connectionInformation = deviceInformation.ToString();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// The description is set before the factory call, so if creating the link throws,
        /// ConnectionInformation keeps the address while CommunicationInterface is null.
        /// </summary>
        public void connectTCP_IP(string address, int port, bool udp)
        {
            closeConnection();
            _connectionInformation = address + "[" + port.ToString() + "]";
            if (udp)
            {
                _orbCommunication = ORB_CommunicationFactory.createUDP(address, port);
                _connectionInformation += " - UDP";
            }
            else
            {
                _orbCommunication = ORB_CommunicationFactory.createTCP(address, port);
            }
        }


        /// <summary>
        /// commandLineArgs[0] is skipped and [1] picks the mode: "-s port baud [parity] [script]",
        /// "-u baud [parity] [script]", "-ip address port [script]" or "-udp address port
        /// [script]". Returns the script argument, or null when there is none or the flag is
        /// unknown, in which case no link is made. Missing required arguments raise an index or
        /// parse exception to the caller.
        /// </summary>
        public string createCommandLineConnection(string[] commandLineArgs)
        {
            string script = null;
            System.IO.Ports.Parity parity = System.IO.Ports.Parity.None;
            closeConnection();
            if (commandLineArgs.Length > 1)
            {
                int ind = 0;
                if (commandLineArgs[1].Equals("-s"))
                {
                    ind = 4;
                    string portName = commandLineArgs[2];
                    int baudRate = int.Parse(commandLineArgs[3]);
                    // The parity argument is optional: Enum.Parse is tried case-insensitively, and
                    // ind moves on only if it succeeds. So {"x","-s","COM3","9600","even","a.txt"}
                    // gives Even and script "a.txt", while {"x","-s","COM3","9600","a.txt"} keeps
                    // None and takes "a.txt" as script.
                    if (commandLineArgs.Length > 4)
                    {
                        try
                        {
                            parity = (System.IO.Ports.Parity)Enum.Parse(
                                typeof(System.IO.Ports.Parity), commandLineArgs[4], true);
                            ind++;
                        }
                        catch
                        {
                        }
                    }
                    if (commandLineArgs.Length > ind)
                    {
                        script = commandLineArgs[ind];
                    }
                    connectSerial(portName, baudRate, parity);
                }
                else if (commandLineArgs[1].Equals("-u"))
                {
                    ind = 3;
                    int baudRate = int.Parse(commandLineArgs[2]);
                    if (commandLineArgs.Length > 3)
                    {
                        try
                        {
                            parity = (System.IO.Ports.Parity)Enum.Parse(
                                typeof(System.IO.Ports.Parity), commandLineArgs[3], true);
                            ind++;
                        }
                        catch
                        {
                        }
                    }
                    if (commandLineArgs.Length > ind)
                    {
                        script = commandLineArgs[ind];
                    }
                    // USB mode has no device argument; it always uses the first device listed.
                    List<SerialPortUSB_Info> infos = SerialPortUSB.listAvailableDevices();
                    if (infos == null || infos.Count == 0)
                    {
                        // With no device there is no link, and the description is an empty string
                        // rather than "no connection".
                        _orbCommunication = null;
                        _connectionInformation = "";
                    }
                    else
                    {
                        connectUsb(infos[0], baudRate, parity);
                    }
                }
                else if (commandLineArgs[1].Equals("-ip"))
                {
                    ind = 4;
                    string ip_address = commandLineArgs[2];
                    int port = int.Parse(commandLineArgs[3]);
                    if (commandLineArgs.Length > ind)
                    {
                        script = commandLineArgs[ind];
                    }
                    connectTCP_IP(ip_address, port, false);
                }
                else if (commandLineArgs[1].Equals("-udp"))
                {
                    ind = 4;
                    string ip_address = commandLineArgs[2];
                    int port = int.Parse(commandLineArgs[3]);
                    if (commandLineArgs.Length > ind)
                    {
                        script = commandLineArgs[ind];
                    }
                    connectTCP_IP(ip_address, port, true);
                }
            }

            return script;
        }

        #region event handler serial connection

        /// <summary>
        /// The form closes only after a successful connect; on failure the message is shown and the
        /// form stays open to try again.
        /// </summary>
        private void guiB_SerialConnect_Click(object sender, EventArgs e)
        {
            try
            {
                connectSerial(
                    (string)guiCB_SerialSelectPort.SelectedItem,
                    int.Parse(guiCB_SerialSelectBaudrate.Text),
                    (System.IO.Ports.Parity)guiCB_SerialSelectParity.SelectedIndex);
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Connection error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion


        #region event handler USB connection

        /// <summary>
        /// If no device is selected, SelectedIndex is -1 and the list lookup throws; the exception
        /// is caught below and shown like a connect failure.
        /// </summary>
        private void guiB_UsbConnect_Click(object sender, EventArgs e)
        {
            try
            {
                connectUsb(
                    _usbDeviceList[guiCB_UsbSelectDevice.SelectedIndex],
                    int.Parse(guiCB_UsbSelectBaudrate.Text),
                    (System.IO.Ports.Parity)guiCB_UsbSelectParity.SelectedIndex);
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Connection error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion


        #region event handler TCP / IP connection

        private void guiB_ConnectTCP_Click(object sender, EventArgs e)
        {
            try
            {
                connectTCP_IP(guiTB_IP_Address.Text, int.Parse(guiTB_Port.Text), guiCB_UDP.Checked);
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Connection error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        /// <summary>
        /// The bindings use OnPropertyChanged, so the settings already hold each control's last
        /// value; saving here keeps them for the next load.
        /// </summary>
        private void ConnectionWindow_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Mono saves a value never assigned as empty text; assigning each to itself keeps it.
            foreach (System.Configuration.SettingsPropertyValue l_oValue in ConnectionWindowSettings.Default.PropertyValues)
            {
                l_oValue.PropertyValue = l_oValue.PropertyValue;
            }
            ConnectionWindowSettings.Default.Save();
        }

        private void ConnectionWindow_Load(object sender, EventArgs e)
        {
            this.initSerial();
            this.initUsb();

            // A binding count of zero on the tab control marks the first load of this instance; on
            // later loads the bindings already exist, and adding a second binding for the same
            // property would throw.
            if (
                this.guiTC_ConnectionModes.DataBindings.Count == 0)
            {
                this.guiTC_ConnectionModes.DataBindings.Add("SelectedIndex", ConnectionWindowSettings.Default, "TabIndex", true, DataSourceUpdateMode.OnPropertyChanged);

                this.guiCB_SerialSelectPort.DataBindings.Add("SelectedIndex", ConnectionWindowSettings.Default, "SerialPortIndex", true, DataSourceUpdateMode.OnPropertyChanged);
                // When the stored index leaves nothing selected but ports exist, the first port is
                // picked so Connect has a value to read.
                if (this.guiCB_SerialSelectPort.SelectedIndex == -1 &&
                    this.guiCB_SerialSelectPort.Items.Count > 0)
                {
                    this.guiCB_SerialSelectPort.SelectedIndex = 0;
                }
                this.guiCB_SerialSelectBaudrate.DataBindings.Add("Text", ConnectionWindowSettings.Default, "SerialBaudrateText", true, DataSourceUpdateMode.OnPropertyChanged);
                this.guiCB_SerialSelectParity.DataBindings.Add("SelectedIndex", ConnectionWindowSettings.Default, "SerialParityIndex", true, DataSourceUpdateMode.OnPropertyChanged);
                this.guiCB_UsbSelectDevice.DataBindings.Add("SelectedIndex", ConnectionWindowSettings.Default, "USB_PortIndex", true, DataSourceUpdateMode.OnPropertyChanged);
                if (this.guiCB_UsbSelectDevice.SelectedIndex == -1 &&
                    this.guiCB_UsbSelectDevice.Items.Count > 0)
                {
                    this.guiCB_UsbSelectDevice.SelectedIndex = 0;
                }
                this.guiCB_UsbSelectBaudrate.DataBindings.Add("Text", ConnectionWindowSettings.Default, "USB_BaudrateText", true, DataSourceUpdateMode.OnPropertyChanged);
                this.guiCB_UsbSelectParity.DataBindings.Add("SelectedIndex", ConnectionWindowSettings.Default, "USB_ParityIndex", true, DataSourceUpdateMode.OnPropertyChanged);
                this.guiTB_IP_Address.DataBindings.Add("Text", ConnectionWindowSettings.Default, "IP_Address", true, DataSourceUpdateMode.OnPropertyChanged);
                this.guiTB_Port.DataBindings.Add("Text", ConnectionWindowSettings.Default, "Port", true, DataSourceUpdateMode.OnPropertyChanged);
                this.guiCB_UDP.DataBindings.Add("Checked", ConnectionWindowSettings.Default, "UDP", true, DataSourceUpdateMode.OnPropertyChanged);
            }
            else
            {
                // Refilling the lists above cleared their selections; they are read again from the
                // settings.
                foreach (ComboBox l_oList in new[] { guiCB_SerialSelectPort, guiCB_SerialSelectParity, guiCB_UsbSelectDevice, guiCB_UsbSelectParity })
                {
                    l_oList.DataBindings["SelectedIndex"].ReadValue();
                }
            }
        }

        /// <summary>
        /// Read by callers after the form closes to describe the chosen link.
        /// </summary>
        public string ConnectionInformation
        {
            get { return _connectionInformation; }
        }

        private ORB_Communication _orbCommunication;

        /// <summary>
        /// Null when no link exists: before any connect, after a failed one, after closeConnection,
        /// or when the command line found no USB device or had an unknown flag.
        /// </summary>
        public ORB_Communication CommunicationInterface
        {
            get { return _orbCommunication; }
        }
    }
}
