using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Threading.Tasks;
using System.IO;
using System.Reflection;

using Selrelix.SOLLALIO.GUI.ConnectionWindow;
using Selrelix.SOLLALIO.EmbeddedORB;
using Selrelix.SOLLALIO.EmbeddedORB.Communication;
using SOLLALIO.StdInterface.FlashControl;

using FlashLoader_PRJ.Util.Conversion;
using FlashLoader_PRJ.Util.EventMonitor;
using FlashLoader_PRJ.Util.FlashControl;
using FlashLoader_PRJ.Util.Data.ApplicationFile;
using FlashLoader_PRJ.Util.ConfigFile;

namespace FlashLoader_PRJ.View
{
    /// <summary>
    /// Main Form
    /// </summary>
	public partial class FlashLoaderMain : Form
	{
		/// <summary>
		/// EmbeddedORB
		/// </summary>
		readonly EmbeddedORBClient a_oORB;
		/// <summary>
		/// Connection Window
		/// </summary>
		readonly ConnectionWindow a_oConnectionWindow;
		/// <summary>
		/// Flash Control
		/// </summary>
		readonly FlashControl a_oFlashControl;

		/// <summary>
		/// Device ID form
		/// </summary>
		readonly DeviceIdForm a_oDeviceIdForm;
		/// <summary>
		/// Device type form
		/// </summary>
		readonly DeviceTypesForm a_oDeviceTypesForm;

        /// <summary>
        /// Time settings form
        /// </summary>
        FlashTimeValues timevalues;

        /// <summary>
        /// Default values set?
        /// </summary>
        bool defaultSet;

		readonly System.Threading.SynchronizationContext synchronizationContext;

		/// <summary>
		/// used for infinity loops
		/// </summary>
		private bool a_bInfinityLoop = true;

		/// <summary>
		/// Application Title
		/// </summary>
		public string AssemblyTitle
		{
			get
			{
				// Get all Title attributes on this assembly
				object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
				// If there is at least one Title attribute
				if (attributes.Length > 0)
				{
					// Select the first one
					AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)attributes[0];
					// If it is not an empty string, return it
					if (titleAttribute.Title != "")
						return titleAttribute.Title;
				}
				// If there was no Title attribute, or if the Title attribute was the empty string, return the .exe name
				return System.IO.Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
			}
		}

		/// <summary>
		/// Application Version
		/// </summary>
		public string AssemblyVersion
		{
			get
			{
				return Assembly.GetExecutingAssembly().GetName().Version.ToString();
			}
		}

		/// <summary>
		/// Application Description
		/// </summary>
		public string AssemblyDescription
		{
			get
			{
				// Get all Description attributes on this assembly
				object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
				// If there aren't any Description attributes, return an empty string
				if (attributes.Length == 0)
					return "";
				// If there is a Description attribute, return its value
				return ((AssemblyDescriptionAttribute)attributes[0]).Description;
			}
		}

		/// <summary>
		/// Application Product Name
		/// </summary>
		public string AssemblyProduct
		{
			get
			{
				// Get all Product attributes on this assembly
				object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
				// If there aren't any Product attributes, return an empty string
				if (attributes.Length == 0)
					return "";
				// If there is a Product attribute, return its value
				return ((AssemblyProductAttribute)attributes[0]).Product;
			}
		}

		/// <summary>
		/// Application Copyright
		/// </summary>
		public string AssemblyCopyright
		{
			get
			{
				// Get all Copyright attributes on this assembly
				object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
				// If there aren't any Copyright attributes, return an empty string
				if (attributes.Length == 0)
					return "";
				// If there is a Copyright attribute, return its value
				return ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
			}
		}

		/// <summary>
		/// Application Company
		/// </summary>
		public string AssemblyCompany
		{
			get
			{
				// Get all Company attributes on this assembly
				object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
				// If there aren't any Company attributes, return an empty string
				if (attributes.Length == 0)
					return "";
				// If there is a Company attribute, return its value
				return ((AssemblyCompanyAttribute)attributes[0]).Company;
			}
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public FlashLoaderMain()
		{
			// Initializing
			InitializeComponent();

			// ORB creation
			a_oORB = new EmbeddedORBClient(null, 0)
			{
				InterfaceTimeoutRelay = true,
				InterfaceTimeout = Properties.Settings.Default.SollalioCommunicationTimeOut,
				Timeout = Properties.Settings.Default.SollalioCommunicationTimeOut
			};
			// detectDevice reads the timeout from its box, so the box starts with the ORB's value.
			guiTSTB_Timeout.Text = a_oORB.Timeout.ToString(System.Globalization.CultureInfo.InvariantCulture);
			a_oFlashControl = new FlashControl(a_oORB);
			a_oConnectionWindow = new ConnectionWindow();

			a_oDeviceIdForm = new DeviceIdForm(guiLB_Messages, a_oFlashControl);
			a_oDeviceTypesForm = new DeviceTypesForm(guiLB_Messages, a_oFlashControl);

			// The constructor runs on the UI thread, so this captures the Windows Forms context
			// that updateProgressBar relies on.
			synchronizationContext = SynchronizationContext.Current;
		}

		public void updateProgressBar(int value)
		{
			// Progress updates are posted to the UI context captured in the constructor, so the
			// bar is only touched on the UI thread. Post is asynchronous, so a value can arrive
			// after updateDisplay has already reset the bar to 0.
			synchronizationContext.Post(new SendOrPostCallback(o =>
			{
				guiPB_MainProgress.Value = (int)o;
			}), value);
		}

		/// <summary>
		/// Update connection display
		/// </summary>
		private void updateConnection()
		{
			// The connection controls are enabled only while a communication interface is set.
			if (a_oORB.CommunicationInterface == null)
			{
				// no connection configured
				guiTSSB_SettingsMenu.Enabled = false;
				guiTSTB_Address.Enabled = false;
				guiTSTB_LocationPrefix.Enabled = false;
				guiTSB_DetectDevice.Enabled = false;
				guiTSB_ForceFlash.Enabled = false;
				guiTSL_ConnectionInfo.Text = "Connection closed";
			}
			else
			{
				guiTSSB_SettingsMenu.Enabled = true;
				guiTSTB_Address.Enabled = true;
				guiTSTB_LocationPrefix.Enabled = true;
				guiTSB_DetectDevice.Enabled = true;
				guiTSB_ForceFlash.Enabled = true;
				guiTSL_ConnectionInfo.Text = a_oConnectionWindow.ConnectionInformation;
			}
		}

		/// <summary>
		/// Update display
		/// </summary>
		private void updateDisplay()
		{
			// The toolbar is re-enabled here and the bar cleared. This reverses enableCancel after
			// every operation.
			guiTSC_MainContainer.TopToolStripPanel.Enabled = true;
			guiPB_MainProgress.Value = 0;

			if (a_oFlashControl.Mode == FlashControlMode.FlashConnection)
			{
				guiTSB_DeviceTypes.Enabled = true;
				guiTSB_DeviceId.Enabled = true;
				guiP_CancelMode.Visible = false;
				guiP_FlashMode.Visible = true;
				guiP_SystemMode.Visible = false;
				guiTSL_DeviceInfo.Text = a_oFlashControl.DeviceInformation;
				guiTSL_Mode.Text = "TARGET : BootLoader";
				// The restore button is only offered when FlashControl reports that an application
				// switch is possible.
				guiB_WriteApplicationExtFlash.Enabled = a_oFlashControl.AppSwitchPossible;
			}
			else if (a_oFlashControl.Mode == FlashControlMode.SystemConnection)
			{
				guiTSB_DeviceTypes.Enabled = false;
				guiTSB_DeviceId.Enabled = false;
				guiP_CancelMode.Visible = false;
				guiP_FlashMode.Visible = false;
				guiP_SystemMode.Visible = true;
				guiTSL_DeviceInfo.Text = a_oFlashControl.DeviceInformation;
				guiTSL_Mode.Text = "TARGET : Application";
			}
			else
			{
				guiTSB_DeviceTypes.Enabled = false;
				guiTSB_DeviceId.Enabled = false;
				guiP_CancelMode.Visible = false;
				guiP_FlashMode.Visible = false;
				guiP_SystemMode.Visible = false;
				guiTSL_DeviceInfo.Text = "";
				guiTSL_Mode.Text = "TARGET : Unknown";
			}
		}

		/// <summary>
		/// Enable Cancel
		/// </summary>
		private void enableCancel()
		{
			guiTSC_MainContainer.TopToolStripPanel.Enabled = false;
			guiPB_MainProgress.Value = 0;
			guiP_FlashMode.Visible = false;
			guiP_SystemMode.Visible = false;
			guiP_CancelMode.Visible = true;
			guiB_Cancel.Focus();
			// The cancel flag is re-armed here. Otherwise a Cancel from an earlier operation would
			// abort the next one immediately.
			a_bInfinityLoop = true;
		}

		/// <summary>
		/// daul boot/app mode detection
		/// </summary>
		/// <returns></returns>
		protected async Task detectDevice()
		{
			Byte l_btCounter = 0;
			bool l_bDetectionLoop = true;
			String l_osDevInfo = "";

			// check if a communication interface is available
			while (a_bInfinityLoop & l_bDetectionLoop)
			{
				try
				{
					// The address box is parsed as hex and the timeout box as a decimal int. A
					// parse error is caught below and counted as a communication retry, so bad
					// input keeps the loop running until Cancel.
					await a_oFlashControl.DetectDeviceAsync(NumberConversion.hexStringToInt(guiTSTB_Address.Text), int.Parse(guiTSTB_Timeout.Text));

					// Detection ends only when two successful detections in a row report the same
					// DeviceInformation. The previous value starts as "" and is cleared after
					// every failure, so one lucky reply is never enough. Each confirmation
					// therefore takes at least two polls, about 1 s at the 500 ms delay.
					if (l_osDevInfo == a_oFlashControl.DeviceInformation)
					{
						guiLB_Messages.setEvent(EventType.MESSAGE, "Device detected: " + a_oFlashControl.DeviceInformation);
						l_bDetectionLoop = false;
					}

					l_osDevInfo = a_oFlashControl.DeviceInformation;
				}
				catch (Exception)
				{
					l_osDevInfo = "";
					// retry
					if (++l_btCounter > 20)
					{
						guiLB_Messages.setEvent(EventType.ERROR, "Communication error. Please check connection...");
						l_btCounter = 0;
					}
					// Progress shows retries and not transfer progress. For example, 10 failures
					// give 10*100/20 = 50 %. The reset at 21 drops the bar back to 0.
					updateProgressBar((l_btCounter * 100) / 20);
				}

				// wait some time
				await Task.Delay(500);
			}

			// check if thread was stopped by user
			if (!a_bInfinityLoop)
			{
				// Cancellation is reported as an exception so that every caller's catch block logs
				// it and then restores the display.
				throw new Exception("Canceled");
			}
		}

		/// <summary>
		/// Force system to flash mode
		/// </summary>
		protected async Task forceFlash()
		{
			Byte l_btCounter = 0;

			// switch to system mode
			a_oFlashControl.Mode = FlashControlMode.NoConnection;
			// check by forcing the flash mode
			while (a_bInfinityLoop && a_oFlashControl.Mode != FlashControlMode.FlashConnection)
			{
				try
				{
					// This returns on the first accepted request without checking Mode. Callers
					// run detectDevice afterwards to confirm that the bootloader is actually
					// reachable.
					await a_oFlashControl.ForceFlashModeAsync(NumberConversion.hexStringToInt(guiTSTB_Address.Text), 5000);
					return;
				}
				catch (Exception)
				{
					// retry
					if (++l_btCounter > 20)
					{
						guiLB_Messages.setEvent(EventType.ERROR, "Forcing BootLoader failed. Please check connection or restart device...");
						l_btCounter = 0;
					}
					// This uses the same retry display as detectDevice: 21 failures log the
					// message and reset the counter, and each failure adds 5 % to the bar.
					updateProgressBar((l_btCounter * 100) / 20);
				}
				// wait some time
				await Task.Delay(100);
			}

			// check if thread was stopped by user
			if (!a_bInfinityLoop)
			{
				throw new Exception("Canceled");
			}
		}

		/// <summary>
		/// Update Device Id
		/// </summary>
		/// <returns></returns>
		private async Task updateDeviceId()
		{
			try
			{
				uint l_uiDeviceId = await a_oFlashControl.GetDeviceIdAsync();
				// This shows the ID in hex and decimal. For example, 255 is shown as "0xFF / 255".
				guiL_DeviceId.Text = "Device Id: 0x" + l_uiDeviceId.ToString("X") + " / " + l_uiDeviceId;
				guiL_DeviceId.Enabled = true;
			}
			catch (Exception ex)
			{
				guiLB_Messages.setEvent(EventType.MESSAGE, "Warning: " + ex.Message);
				guiL_DeviceId.Text = "Device Id: ";
				guiL_DeviceId.Enabled = false;
			}
		}

		/// <summary>
		/// Update Application Info
		/// </summary>
		/// <returns></returns>
		private async Task updateApplicationInfo()
		{
			try
			{
				sApplicationInfo? l_osApplicationInformation = null;

				l_osApplicationInformation = await a_oFlashControl.GetApplicationInfoAsync();
				// .Value throws if no info came back. The catch treats that like a failed read and
				// disables Start Application.
				guiL_ApplicationInformation.Text = l_osApplicationInformation.Value.Name + " [" + l_osApplicationInformation.Value.Version + ", " + l_osApplicationInformation.Value.BuildNr + "]";
				guiL_ApplicationInformation.Enabled = true;
				guiB_StartApplication.Enabled = true;
			}
			catch (Exception ex)
			{
				guiLB_Messages.setEvent(EventType.MESSAGE, "Warning: " + ex.Message);
				guiL_ApplicationInformation.Text = "No Application Info";
				guiL_ApplicationInformation.Enabled = false;
				guiB_StartApplication.Enabled = false;
			}
		}

		/// <summary>
		/// Write Application
		/// </summary>
		private async Task writeApplication(string p_osApplicationFilePath)
		{
			// The order matters. The device type is checked before anything is erased, so a
			// mismatching file throws with the device untouched. The old info is erased before the
			// packets are written, and the new info is written only after the last packet. An
			// interrupted or failed write therefore leaves the device with no application info.
			ApplicationFile l_clAppFile = new ApplicationFile();
			sApplicationInfo l_clAppInfo;
			Int32 l_iCounter = 0;

			// load application file
			l_clAppFile.loadFile(p_osApplicationFilePath);

			// check if device type information fits
			await a_oFlashControl.CheckDeviceTypeAsync(l_clAppFile.a_bType);
			// invalidate old application info
			await a_oFlashControl.EraseApplicationInfoAsync();

			// write binary data
			foreach (byte[] l_btData in l_clAppFile.ApplicationDataPackets)
			{
				if (a_bInfinityLoop)
				{
					// Integer percentage of packets sent. For example, packet 3 of 12 gives
					// 3*100/12 = 25, and the last packet always gives 100.
					updateProgressBar((++l_iCounter * 100) / l_clAppFile.ApplicationDataPackets.Count);
					await a_oFlashControl.WriteApplicationAsync(l_btData, 30);
				}
				else
				{
					// thread was stopped by user
					throw new Exception("Canceled");
				}
			}

			// write application info
			l_clAppInfo = new sApplicationInfo(l_clAppFile.ApplicationName, l_clAppFile.ApplicationVersion, l_clAppFile.ApplicationBuildNr, l_clAppFile.ApplicationType);
			// This runs only if every packet was written. A cancel or write error throws before
			// this line.
			await a_oFlashControl.SetApplicationInfoAsync(l_clAppInfo);

		}

		private async Task writeApplicationFromExt(Selrelix.SOLLALIO.OrbConnector.AccessObjectStub accessObject)
		{
			// The device performs the restore from its own memory. This method only polls its
			// progress, a fraction from 0 to 1, until it reaches 1.
			accessObject.StdApplications.flashTargetApplication(); // tell the TargetApplication to flash from Memory
            await Task.Delay(500);
            float progress = 0;
			// This makes two read attempts, for i = 1 and 2, with 200 ms between them. If both
			// fail, progress stays 0 and polling simply continues.
			for (int i = 1; i < 3 ; i++)
			{
				try
				{
					progress = accessObject.StdApplications.ProgressBar; // this might not work in the flash mode since we query a new object instance
					break;
				}
				catch (Exception)
				{
					// retry
					await Task.Delay(200);
				}
			}
				
			while (progress < 1)
			{
				if (!a_bInfinityLoop)
				{
					throw new Exception("Canceled");
				}
				// The fraction is scaled to a percentage. For example, 0.456 becomes 46.
				updateProgressBar((int)Math.Round(progress*100));

				// This is reset before each poll so that a failed read shows as 0 instead of
				// repeating the last value. Only a read of 1 or more ends the loop.
				progress = 0;
				for (int i = 1; i < 3; i++)
				{
					try
					{
						progress = accessObject.StdApplications.ProgressBar; // this might not work in the flash mode since we query a new object instance
						break;
					}
					catch (Exception)
					{
						// retry
						await Task.Delay(200);
					}
				}
				await Task.Delay(500); // wait for next packet
			}
		}

		/// <summary>
		/// Form Loaded
		/// </summary>
		private void MainForm_Load(object sender, EventArgs e)
		{
			// The default time values are read before any connection is opened, so every new
			// connection below gets them.
			ScanForDefaultValues();

			// Get command line arguments
			string[] l_asArgList = Environment.GetCommandLineArgs();
			if (l_asArgList.Length > 1)
			{
				// location prefix
				if (l_asArgList[1].Equals("-lp"))
				{
					// "-lp <prefix>" expects a value after it. Both tokens are removed, and the
					// executable name stays at index 0, so the rest reads like a normal argument
					// list. For example, "exe -lp A x y" becomes "exe x y".
					a_oFlashControl.LocationPrefix = l_asArgList[2];
					l_asArgList = new string[Environment.GetCommandLineArgs().Length - 2];
					l_asArgList[0] = Environment.GetCommandLineArgs()[0];
					for (int i = 3; i < Environment.GetCommandLineArgs().Length; i++)
					{
						l_asArgList[i - 2] = Environment.GetCommandLineArgs()[i];
					}
				}
			}
			// Any remaining arguments describe a connection. With none left, the connection dialog
			// opens instead.
			if (l_asArgList.Length > 1)
			{
				// create connection from command line
				try
				{
					a_oConnectionWindow.createCommandLineConnection(l_asArgList);
					a_oORB.CommunicationInterface = a_oConnectionWindow.CommunicationInterface;
					SetDefaultValues();
				}
				catch (Exception)
				{
					guiLB_Messages.setEvent(EventType.ERROR, "Invalid command line arguments.");
				}
				// update display
				updateDisplay();
			}
			else
			{
				// Open connection window
				guiTSB_OpenConnection.PerformClick();
			}

			// set window title
			Text = AssemblyTitle + " (Version " + AssemblyVersion + ") - " + AssemblyCopyright;

			guiTSTB_LocationPrefix.Text = a_oFlashControl.LocationPrefix;

			try
			{
				// Reading the interface here means that any exception it raises is shown in the
				// message list instead of escaping from Load.
				var dummy = a_oORB.CommunicationInterface;
			}
			catch (Exception ex)
			{
				guiLB_Messages.setEvent(EventType.ERROR, ex.Message);
			}
        }

		/// <summary>
		/// Form Closing
		/// </summary>
		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// close connection interface
			a_oORB.CommunicationInterface?.close();

		}


		/// <summary>
		/// Open Connection Window
		/// </summary>
		private void guiTSB_OpenConnection_Click(object sender, EventArgs e)
		{
			try
			{
				a_oConnectionWindow.ShowDialog(this);

				if (a_oConnectionWindow.CommunicationInterface != null)
				{
					// check if it's a new communication interface
					if (a_oORB.CommunicationInterface == null)
					{
						guiLB_Messages.setEvent(EventType.MESSAGE, "Connection opened!");
					}
					else if (!a_oORB.CommunicationInterface.Equals(a_oConnectionWindow.CommunicationInterface))
					{
						guiLB_Messages.setEvent(EventType.MESSAGE, "Connection changed! Please detect new target");
					}

					// set new communication interface
					a_oFlashControl.Mode = FlashControlMode.NoConnection;
					a_oORB.CommunicationInterface = a_oConnectionWindow.CommunicationInterface;
					SetDefaultValues();
				}
				else
				{
					// A failed connect closed the previous link, so it is not used any more.
					a_oFlashControl.Mode = FlashControlMode.NoConnection;
					a_oORB.CommunicationInterface = null;
				}
			}
			catch (Exception ex)
			{
				guiLB_Messages.setEvent(EventType.ERROR, "Connection failed: " + ex.Message);
			}

			// update connection display
			updateConnection();
			updateDisplay();
		}

		/// <summary>
		/// Settings Button Clicked
		/// </summary>
		private void guiTSSB_SettingsMenu_ButtonClick(object sender, EventArgs e)
		{
			guiTSSB_SettingsMenu.ShowDropDown();
		}

		/// <summary>
		/// Settings Drop Down Opening
		/// </summary>
		private void guiTSSB_SettingsMenu_DropDownOpening(object sender, EventArgs e)
		{
			guiTSTB_Timeout.Text = a_oORB.Timeout.ToString(System.Globalization.CultureInfo.InvariantCulture);

			// Sync and latency only exist on some interface types. The other types show N/A and
			// their boxes are disabled.
			if (a_oORB.CommunicationInterface is ORB_CommunicationSync)
			{
				guiTSTB_CommSync.Text = ((ORB_CommunicationSync)a_oORB.CommunicationInterface).Synchronization.ToString();
				guiTSTB_CommSync.Enabled = true;
			}
			else
			{
				guiTSTB_CommSync.Text = "N/A";
				guiTSTB_CommSync.Enabled = false;
			}

			if (a_oORB.CommunicationInterface is ORB_CommunicationLatency)
			{
				guiTSTB_CommLatency.Text = ((ORB_CommunicationLatency)a_oORB.CommunicationInterface).LatencyTime.ToString();
				guiTSTB_CommLatency.Enabled = true;
			}
			else
			{
				guiTSTB_CommLatency.Text = "N/A";
				guiTSTB_CommLatency.Enabled = false;
			}
		}

		/// <summary>
		/// Settings Drop Down Closed
		/// </summary>
		private void guiTSSB_SettingsMenu_DropDownClosed(object sender, EventArgs e)
		{
			guiTSTB_Timeout_Validated(sender, e);
			guiTSTB_CommSync_Validated(sender, e);
			guiTSTB_CommLatency_Validated(sender, e);
		}

		/// <summary>
		/// Timeout - KeyDown
		/// </summary>
		private void guiTSTB_Timeout_KeyDown(object sender, KeyEventArgs e)
		{
			// Only Return and Tab commit the value. The two TABs move focus out of the drop-down
			// box, and the direct call applies the value even if no Validated event follows.
			if (e.KeyCode != Keys.Return && e.KeyCode != Keys.Tab) return;
			e.Handled = true;

			SendKeys.Send("{TAB}");
			SendKeys.Send("{TAB}");
			guiTSTB_Timeout_Validated(sender, EventArgs.Empty);
		}

		/// <summary>
		/// Timeout - Validated
		/// </summary>
		private void guiTSTB_Timeout_Validated(object sender, EventArgs e)
		{
			try
			{
				int value = int.Parse(guiTSTB_Timeout.Text);
				if (value <= 0)
				{
					throw new Exception("Timeout must be greater 0");
				}
				a_oORB.Timeout = value;
			}
			catch (Exception ex)
			{
				guiLB_Messages.setEvent(EventType.ERROR, "Error setting ORB timeout: " + ex.Message);
			}
			// The box is rewritten from the ORB's value, so rejected input such as 0, a negative
			// number or text reverts to the timeout in use.
			guiTSTB_Timeout.Text = a_oORB.Timeout.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// CommSync - KeyDown
		/// </summary>
		private void guiTSTB_CommSync_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode != Keys.Return && e.KeyCode != Keys.Tab) return;
			e.Handled = true;

			SendKeys.Send("{TAB}");
			SendKeys.Send("{TAB}");
			guiTSTB_CommSync_Validated(sender, EventArgs.Empty);
		}

		/// <summary>
		/// CommSync - Validated
		/// </summary>
		private void guiTSTB_CommSync_Validated(object sender, EventArgs e)
		{
			if (a_oORB.CommunicationInterface is ORB_CommunicationSync)
			{
				ORB_CommunicationSync l_oCast = (ORB_CommunicationSync)a_oORB.CommunicationInterface;
				try
				{
					int value = int.Parse(guiTSTB_CommSync.Text);
					if (value < 0)
					{
						throw new Exception("Number of sync characters must be greater or equal 0.");
					}
					l_oCast.Synchronization = value;
				}
				catch (Exception ex)
				{
					guiLB_Messages.setEvent(EventType.ERROR, "Error setting ORB communication snyc." + ex.Message);
				}
				// This shows the value actually in effect, so invalid input reverts.
				guiTSTB_CommSync.Text = l_oCast.Synchronization.ToString();
			}
		}

		/// <summary>
		/// Sync - Validated
		/// </summary>
		private void guiTSTB_Sync_Validated(object sender, EventArgs e)
		{
			if (a_oORB.CommunicationInterface is ORB_CommunicationSync)
			{
				try
				{
					int value = int.Parse(guiTSTB_CommSync.Text);
					if (value < 0)
					{
						throw new Exception("Sync must be greater or equal 0");
					}
					((ORB_CommunicationSync)a_oORB.CommunicationInterface).Synchronization = value;
				}
				catch (Exception ex)
				{
					guiLB_Messages.setEvent(EventType.ERROR, "Error setting ORB sync: " + ex.Message);
				}
				guiTSTB_CommSync.Text = ((ORB_CommunicationSync)a_oORB.CommunicationInterface).Synchronization.ToString(System.Globalization.CultureInfo.InvariantCulture);
			}
		}

		/// <summary>
		/// Latency - KeyDown
		/// </summary>
		private void guiTSTB_CommLatency_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode != Keys.Return && e.KeyCode != Keys.Tab) return;
			e.Handled = true;

			SendKeys.Send("{TAB}");
			SendKeys.Send("{TAB}");
			guiTSTB_CommLatency_Validated(sender, EventArgs.Empty);
		}

		/// <summary>
		/// Latency - Validated
		/// </summary>
		private void guiTSTB_CommLatency_Validated(object sender, EventArgs e)
		{
			if (a_oORB.CommunicationInterface is ORB_CommunicationLatency)
			{
				ORB_CommunicationLatency l_oCast = (ORB_CommunicationLatency)a_oORB.CommunicationInterface;
				try
				{
					int value = int.Parse(guiTSTB_CommLatency.Text);
					if (value < 0)
					{
						throw new Exception("Latency time must be greater or equal 0.");
					}
					l_oCast.LatencyTime = value;
				}
				catch (Exception ex)
				{
					guiLB_Messages.setEvent(EventType.ERROR, "Error setting ORB communicaiton latency time." + ex.Message);
				}
				// This shows the value actually in effect, so invalid input reverts.
				guiTSTB_CommLatency.Text = l_oCast.LatencyTime.ToString();
			}
		}

		/// <summary>
		/// RemoteAddress Changed
		/// </summary>
		private void guiTSTB_Address_TextChanged(object sender, EventArgs e)
		{
			// Any detected target was reached at the old address, so the mode is cleared and the
			// user must detect again.
			if (a_oFlashControl.Mode != FlashControlMode.NoConnection)
			{
				guiLB_Messages.setEvent(EventType.MESSAGE, "Address changed! Please detect new target");
				a_oFlashControl.Mode = FlashControlMode.NoConnection;
				updateDisplay();
			}
		}

		/// <summary>
		/// LocationPrefix Changed
		/// </summary>
		private void guiTSTB_LocationPrefix_TextChanged(object sender, EventArgs e)
		{
			// The prefix is pushed to FlashControl on every keystroke, even when no target is
			// connected.
			a_oFlashControl.LocationPrefix = guiTSTB_LocationPrefix.Text;
			if (a_oFlashControl.Mode != FlashControlMode.NoConnection)
			{
				guiLB_Messages.setEvent(EventType.MESSAGE, "Location Prefix changed! Please detect new target");
				a_oFlashControl.Mode = FlashControlMode.NoConnection;
				updateDisplay();
			}
		}

		/// <summary>
		/// Detect Device Clicked
		/// </summary>
		private async void guiTSB_DetectDevice_Click(Object sender, EventArgs e)
		{
			try
			{
				enableCancel();
				// detect application or flash mode
				guiLB_Messages.setEvent(EventType.MESSAGE, "Detect device...");

				await detectDevice();

				// Device ID and application info are only queried in bootloader mode.
				if (a_oFlashControl.Mode == FlashControlMode.FlashConnection)
				{
					await updateDeviceId();
					await updateApplicationInfo();
				}
			}
			catch (Exception ex)
			{
				guiLB_Messages.setEvent(EventType.ERROR, "Detection failed: " + ex.Message);
			}
			updateDisplay();
		}

		/// <summary>
		/// Force Flash Clicked
		/// </summary>
		private async void guiTSB_ForceFlash_Click(Object sender, EventArgs e)
		{
			try
			{
				enableCancel();
				guiLB_Messages.setEvent(EventType.MESSAGE, "Forcing BootLoader...");

				await forceFlash();

				// insure that detection is running => cought deadlock by reset
				// -> setMode in user flow was faster than the detection loop...
				await detectDevice();

				if (a_oFlashControl.Mode == FlashControlMode.FlashConnection)
				{
					await updateDeviceId();
					await updateApplicationInfo();
				}
			}
			catch (Exception ex)
			{
				guiLB_Messages.setEvent(EventType.ERROR, "Forcing BootLoader failed: " + ex.Message);
			}
			updateDisplay();
		}

		/// <summary>
		/// Device Types Clicked
		/// </summary>
		private void guiTSB_DeviceTypes_Click(Object sender, EventArgs e)
		{
			a_oDeviceTypesForm.ShowDialog();
		}

		/// <summary>
		/// Device Id Clicked
		/// </summary>
		private async void guiTSB_DeviceId_Click(Object sender, EventArgs e)
		{
			a_oDeviceIdForm.ShowDialog();
			await updateDeviceId();
		}

		/// <summary>
		/// Erase Flash Clicked
		/// </summary>
		private async void guiB_EraseApplication_Click(Object sender, EventArgs e)
		{
			try
			{
				enableCancel();
				guiLB_Messages.setEvent(EventType.MESSAGE, "Erasing Application...");
				await a_oFlashControl.EraseApplicationInfoAsync();
				guiLB_Messages.setEvent(EventType.MESSAGE, "Done!");
			}
			catch (Exception)
			{
				guiLB_Messages.setEvent(EventType.ERROR, "Erasing failed!");
			}
			// This refreshes even after a failed erase, so the label matches what the device now
			// reports.
			await updateApplicationInfo();
			updateDisplay();
		}

		/// <summary>
		/// Write Application Clicked
		/// </summary>
		private async void guiB_WriteApplication_Click(Object sender, EventArgs e)
		{
			OpenFileDialog l_clOpenFileDialog = new OpenFileDialog();

			l_clOpenFileDialog.Filter = "Selrelix Application File | *.bta";
			l_clOpenFileDialog.FilterIndex = 0;

			if (l_clOpenFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				try
				{
					enableCancel();
					guiLB_Messages.setEvent(EventType.MESSAGE, "Writing Application...");
					await writeApplication(l_clOpenFileDialog.FileName);
					guiLB_Messages.setEvent(EventType.MESSAGE, "Done!");
				}
				catch (Exception ex)
				{
					guiLB_Messages.setEvent(EventType.ERROR, "Writing failed: " + ex.Message);
				}
				// This refreshes after success or failure. A failed write can leave the info
				// erased.
				await updateApplicationInfo();
				updateDisplay();
			}
		}

		/// <summary>
		/// Restore from local external Flash (copies and activates the backup that has been automatically saved after successfully flashing the application).
		/// </summary>
		private async void guiB_WriteApplicationExtFlash_Click(Object sender, EventArgs e)
		{

			// Connect to the ORB to be able to talk with our Micro Controller anyhow from FlashMode
			Selrelix.SOLLALIO.OrbConnector.AccessObjectStub accessObject;
			try
			{
				// The stub uses the same communication interface and the local ORB address. The
				// remote address is taken from the address box as hex.
				accessObject = new Selrelix.SOLLALIO.OrbConnector.AccessObjectStub(a_oORB.CommunicationInterface, a_oORB.LocalAddress, NumberConversion.hexStringToInt(guiTSTB_Address.Text));
			}
			catch (Exception ex)
			{
				guiLB_Messages.setEvent(EventType.ERROR, "Accessing external flash failed: " + ex.Message);
				updateDisplay();
				return;
			}

			// select the datapacket to restore from
			var form = new LoadFromFlashForm() { accessObject = accessObject };
			form.ShowDialog(this);

			// On any result other than OK, nothing is written and the info and ID are only
			// refreshed.
			if (form.DialogResult == DialogResult.OK)
			{
				try
				{
					enableCancel();
					guiLB_Messages.setEvent(EventType.MESSAGE, "Writing Application " + form.SelectedApplication + "...");
					await writeApplicationFromExt(accessObject);
					await Task.Delay(1000);
					// The device restarts after the restore. The mode is reset so that no
					// bootloader actions stay enabled for a connection that is gone, and the
					// method returns without querying the device.
					a_oFlashControl.Mode = FlashControlMode.NoConnection; // The software gets disconnected after processing has complete
					guiLB_Messages.setEvent(EventType.MESSAGE, "Done! Device is restarting, please try to reconnect in a few seconds...");
					updateDisplay();
					return;
				}
				catch (Exception ex)
				{
					guiLB_Messages.setEvent(EventType.ERROR, "Writing failed: " + ex.Message);
				}
			}
			await updateApplicationInfo();
			await updateDeviceId();
			updateDisplay();
		}

		/// <summary>
		/// Start Application Clicked
		/// </summary>
		private async void guiB_StartApplication_Click(Object sender, EventArgs e)
		{
			try
			{
				// The mode is cleared and the toolbar disabled before the start command, because
				// the device leaves bootloader mode. Cancel is offered only for the detection that
				// follows.
				a_oFlashControl.Mode = FlashControlMode.NoConnection;
				updateDisplay();
				guiTSC_MainContainer.TopToolStripPanel.Enabled = false;

				guiLB_Messages.setEvent(EventType.MESSAGE, "Starting Application...");
				// The value 5000 is passed as the timeout argument, the same as in forceFlash.
				await a_oFlashControl.StartApplicationAsync(5000);

				enableCancel();
				await detectDevice();

			}
			catch (Exception ex)
			{
				guiLB_Messages.setEvent(EventType.ERROR, "Starting Application failed: " + ex.Message);
			}
			updateDisplay();
		}

		/// <summary>
		/// Start BootLoader Clicked
		/// </summary>
		private async void guiB_StartBootLoader_Click(Object sender, EventArgs e)
		{
			try
			{
				// This follows the same sequence as Start Application, but targets the bootloader.
				a_oFlashControl.Mode = FlashControlMode.NoConnection;
				updateDisplay();
				guiTSC_MainContainer.TopToolStripPanel.Enabled = false;

				guiLB_Messages.setEvent(EventType.MESSAGE, "Starting BootLoader...");
				await a_oFlashControl.StartBootLoaderAsync(5000);

				enableCancel();
				await detectDevice();
			}
			catch (Exception ex)
			{
				guiLB_Messages.setEvent(EventType.ERROR, "Starting BootLoader failed: " + ex.Message);
			}
			updateDisplay();
		}

		/// <summary>
		/// Cancel Clicked
		/// </summary>
		private void guiB_Cancel_Click(Object sender, EventArgs e)
		{
			// This only clears the flag. Running loops notice it at their next iteration, after
			// the current device call and delay finish, and then throw "Canceled".
			a_bInfinityLoop = false;
		}

		/// <summary>
		/// reads default values into memory
		/// </summary>
		private void ScanForDefaultValues()
		{
            try
            {
                timevalues = TimeConfigReader.ReadTimeValues();
                // defaultSet is only set when the file was read. A generic error is logged but
                // leaves the previous value unchanged.
                defaultSet = true;
            }
            catch (ReadFileException)
            {
                defaultSet = false;
                guiLB_Messages.setEvent(EventType.ERROR, "Loading default config values failed");
            }
            catch (Exception e)
            {
                guiLB_Messages.setEvent(EventType.ERROR, "Error: " + e.Message);
            }
        }

		/// <summary>
		/// Sets all values into place
		/// </summary>
		private void SetDefaultValues()
		{
            // Nothing is applied unless ScanForDefaultValues has loaded the time values. Sync and
            // latency are only set when the current interface supports them.
            if (defaultSet == true)
            {
                if (a_oORB.CommunicationInterface is ORB_CommunicationSync)
                {
                    ORB_CommunicationSync l_oCast = (ORB_CommunicationSync)a_oORB.CommunicationInterface;

                    guiTSTB_CommSync.Text = timevalues.CommSync.ToString();
                    l_oCast.Synchronization = timevalues.CommSync;
                }
                if (a_oORB.CommunicationInterface is ORB_CommunicationLatency)
                {
                    ORB_CommunicationLatency l_oCast = (ORB_CommunicationLatency)a_oORB.CommunicationInterface;

                    guiTSTB_CommLatency.Text = timevalues.CommLatency.ToString();
                    l_oCast.LatencyTime = timevalues.CommLatency;
                }
                // sets the Timout time
                guiTSTB_Timeout.Text = timevalues.Timeout.ToString();
                a_oORB.Timeout = timevalues.Timeout;
            }
		}
	}
}
