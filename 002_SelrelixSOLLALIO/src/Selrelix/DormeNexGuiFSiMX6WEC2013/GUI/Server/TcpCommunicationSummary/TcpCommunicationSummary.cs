/*
 * Shows and controls an embedded ORB service and its multi-socket TCP server in a Windows Forms
 * window. The constructor subscribes to service-state, connection and listener work-mode events.
 * Those handlers may run on other threads, so each one re-enters itself on the UI thread through
 * Invoke before touching controls. Connected clients are kept in a socket-keyed dictionary: the
 * established and disconnected handlers change it, and updateConnections copies it into the list
 * box under the same lock. A 100 ms UI timer polls the pending-request counts and the uptime, and
 * closing the form detaches the handlers and shuts down the socket and the service.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Windows.Forms;
using Selrelix.SOLLALIO.EmbeddedORBService;
using Selrelix.SOLLALIO.EmbeddedORB.Communication.Sockets;

namespace Selrelix.DormeNexGuiFSiMX6WEC2013.GUI.Server.TcpCommunicationSummary
{
	public class TcpCommunicationSummary : System.Windows.Forms.Form
	{
		#region member

		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.ListBox gui_LBX_TcpConnections;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button gui_BT_StartTcpListener;
		private System.Windows.Forms.Button gui_BT_StopTcpListener;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ProgressBar gui_PGB_ActualPendingPackets;
		private System.Windows.Forms.Label gui_LB_MaxConnections;
		private System.Windows.Forms.Label gui_LB_MaxPendingPackets;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label gui_LB_Nbr_Connections;
		private System.Windows.Forms.Label gui_LB_ActualPendingPacketsValue;
		private System.Windows.Forms.ListBox gui_LSTBX_SollalioServeMessageList;
		private System.Windows.Forms.Label gui_LB_SollalioServerStateValue;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button gui_BT_StopOrbServer;
		private System.Windows.Forms.Button gui_BT_StartOrbServer;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label gui_LB_Uptime;
		private System.Windows.Forms.Label label6;
		private readonly IEmbeddedOrbService _embeddedOrbService;
		private readonly IOrbCommMultiSocket _orbCommMultiSocket;
		/// <summary>
		/// Maps each connected client socket to its display line (date, time, remote endpoint); it
		/// is locked for reads and changes because connection events may arrive on other threads.
		/// </summary>
		private readonly Dictionary<Socket, string> _connectionDict = new Dictionary<Socket, string>();
		/// <summary>
		/// A Windows Forms timer, so Tick runs on the UI thread and needs no Invoke.
		/// </summary>
		private readonly Timer _updateTimer = new Timer();
		/// <summary>
		/// The last limit applied to the progress bar's Maximum; it starts at 0, so the first tick
		/// that reads a non-zero limit sets Maximum.
		/// </summary>
		private int _maxPendingPackets;
		private Label gui_LB_ListenerIsListening;
		private System.ComponentModel.IContainer components;
		#endregion

		#region ctor

		public TcpCommunicationSummary(IEmbeddedOrbService embeddedOrbService, IOrbCommMultiSocket orbCommMultiSocket)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			_embeddedOrbService = embeddedOrbService;
			_orbCommMultiSocket = orbCommMultiSocket;

			// Handlers are attached after InitializeComponent because they write to controls that
			// it creates.
			_embeddedOrbService.ServiceStateChanged +=
				a_oEmbeddedOrbService_ServiceStateChanged;
			_orbCommMultiSocket.TcpConnectionServer.TcpConnectionDisconnected +=
				a_oTcpConnServer_TcpConnectionDisconnected;
			_orbCommMultiSocket.TcpConnectionServer.TcpConnectionEstablished +=
				a_oTcpConnServer_TcpConnectionEstablished;
			_orbCommMultiSocket.TcpConnectionServer.TcpConnectionServerWorkModeChanged +=
				a_oTcpConnServer_TcpConnectionServerWorkModeChanged;

			_updateTimer.Interval = 100;
			_updateTimer.Tick += a_oUpdateTimer_Tick;
			_updateTimer.Enabled = true;

			// These texts are read once here; later changes arrive only through the events or the
			// timer.
			gui_LB_SollalioServerStateValue.Text =
				_embeddedOrbService.IsActive() ? "running" : "stopped";
			gui_LB_MaxConnections.Text = "Max. Connections: " +
										 _orbCommMultiSocket.TcpConnectionServer.MaxNbrOfConnections.ToString();
			gui_LB_ListenerIsListening.Text = "Listener is listening: " +
											  _orbCommMultiSocket.TcpConnectionServer.IsListening.ToString();
		}

		private void a_oEmbeddedOrbService_ServiceStateChanged(Object sender,
															   ServiceStateChangedEventArgs e)
		{
			// When called off the UI thread, the handler re-invokes itself there with the same
			// arguments. Only a ServiceStarted reason shows running; any other reason shows
			// stopped.
			if (gui_LB_SollalioServerStateValue.InvokeRequired)
			{
				gui_LB_SollalioServerStateValue.Invoke(
					new ServiceStateChangedCallback(
						a_oEmbeddedOrbService_ServiceStateChanged),
					new object[]
						{sender, e});
			}
			else
			{
				gui_LB_SollalioServerStateValue.Text = 
					e.ChangeReason == ServiceStateChangeReasonType.ServiceStarted
						? "running"
						: "stopped";
			}
		}

		private void a_oUpdateTimer_Tick (Object sender, EventArgs e)
		{
			// The timer stays off while the controls update and is switched back on at the end, so
			// ticks never pile up behind a slow update.
			_updateTimer.Enabled = false;

			// update tcp listener info
			var maxPendingRequests = _orbCommMultiSocket.MaxPendingRequests;
			gui_LB_MaxPendingPackets.Text = maxPendingRequests.ToString();
			gui_LB_MaxPendingPackets.Update();

			if (_maxPendingPackets != maxPendingRequests)
			{
				// Maximum is set one above the limit so that a count equal to the limit still
				// fits: a limit of 10 gives Maximum 11, and Value 10 is accepted, whereas
				// ProgressBar throws for a Value above Maximum.
				gui_PGB_ActualPendingPackets.Maximum = maxPendingRequests + 1;
				_maxPendingPackets = maxPendingRequests;
			}

			var pendingRequests = _orbCommMultiSocket.PendingRequests;
			gui_PGB_ActualPendingPackets.Value = pendingRequests;
			gui_PGB_ActualPendingPackets.Update();
			gui_LB_ActualPendingPacketsValue.Text = pendingRequests.ToString();
			gui_PGB_ActualPendingPackets.Update();

			// update Orb info
			var upTime = _embeddedOrbService.UpTime;
			// These are TimeSpan components, not totals, so 26 hours of uptime shows as Days: 1
			// Hours: 2.
			gui_LB_Uptime.Text = "Days: " + upTime.Days.ToString() +
								 " Hours: " + upTime.Hours.ToString() +
								 " Minutes: " + upTime.Minutes.ToString() +
								 " Seconds: " + upTime.Seconds.ToString();
			gui_LB_Uptime.Update();

			_updateTimer.Enabled = true;
		}

		private void a_oTcpConnServer_TcpConnectionServerWorkModeChanged (object sender,
			EventArgs e)
		{
			// The sender is cast to ITcpConnectionServer, so this handler only works when such a
			// server raises it.
			if (gui_LB_ListenerIsListening.InvokeRequired)
			{
				gui_LB_ListenerIsListening.Invoke(
					new TcpConnectionServerWorkModeChangedCallback(
						a_oTcpConnServer_TcpConnectionServerWorkModeChanged),
					new object[]
						{sender, e});
			}
			else
			{
				gui_LB_ListenerIsListening.Text = "Listener is listening: " +
												  ((ITcpConnectionServer)sender).
													  IsListening.ToString();
			}
		}

		private void a_oTcpConnServer_TcpConnectionEstablished(Object sender,
													   ConnectionChangedEventArgs e)
		{
			var conInfos = DateTime.Now.ToShortDateString() + " " +
				DateTime.Now.ToLongTimeString() + " Client IPAddress = " +
				e.ConnectedClient.Client.RemoteEndPoint.ToString();

			// Dictionary.Add throws if the same socket is reported as established twice.
			lock (_connectionDict)
				_connectionDict.Add(e.ConnectedClient.Client, conInfos);

			updateConnections();
		}

		private void a_oTcpConnServer_TcpConnectionDisconnected(Object sender,
			ConnectionChangedEventArgs e)
		{
			// A disconnect for a socket that was never recorded is ignored and leaves the list box
			// unchanged.
			if (_connectionDict.ContainsKey(e.ConnectedClient.Client))
			{
				lock (_connectionDict)
					_connectionDict.Remove(e.ConnectedClient.Client);

				updateConnections();
			}
		}

		private delegate void ServiceStateChangedCallback(object sender,
			ServiceStateChangedEventArgs e);
		private delegate void TcpConnectionEstablishedCallback(Object sender,
				ConnectionChangedEventArgs e);
		private delegate void TcpConnectionServerWorkModeChangedCallback(Object sender, EventArgs e);

		private delegate void updateConnectionsCallback();
		/// <summary>
		/// Rebuilds the list box from the dictionary; when called off the UI thread, it first
		/// re-invokes itself there.
		/// </summary>
		private void updateConnections()
		{
			if (InvokeRequired)
			{
				gui_LBX_TcpConnections.Invoke(
					new updateConnectionsCallback(updateConnections));
			}
			else
			{
				if (gui_LBX_TcpConnections.Items.Count != 0)
				{
					gui_LBX_TcpConnections.Items.Clear();
				}

				// The count label is written inside the lock, so it matches the entries just
				// listed.
				lock (_connectionDict)
				{
					foreach (KeyValuePair<Socket, string> pair in _connectionDict)
					{
						gui_LBX_TcpConnections.Items.Add(pair.Value);
					}

					gui_LB_Nbr_Connections.Text = _connectionDict.Count.ToString();
				}
				gui_LBX_TcpConnections.Update();
			}
		}

		
		/// <summary>
		/// Each button only forwards the call; any resulting state change reaches the labels
		/// through the events subscribed in the constructor.
		/// </summary>
		private void gui_BT_StartTcpListener_Click (Object sender, EventArgs e)
		{
			_orbCommMultiSocket.TcpConnectionServer.StartListening();
		}

		private void gui_BT_StopTcpListener_Click (Object sender, EventArgs e)
		{
			_orbCommMultiSocket.TcpConnectionServer.StopListening();
		}

		private void gui_BT_StartOrbServer_Click (Object sender, EventArgs e)
		{
			_embeddedOrbService.Start();
		}

		private void gui_BT_StopOrbServer_Click (Object sender, EventArgs e)
		{
			_embeddedOrbService.Stop();
		}

		private void TcpCommunicationSummary_Closing (Object sender,
			System.ComponentModel.CancelEventArgs e)
		{
			// The timer stops first so that no tick polls the socket or service while they shut
			// down. The handlers are detached before Close and Stop, so any events those calls
			// raise no longer reach this form.
			_updateTimer.Enabled = false;

			_embeddedOrbService.ServiceStateChanged -=
				a_oEmbeddedOrbService_ServiceStateChanged;
			_orbCommMultiSocket.TcpConnectionServer.TcpConnectionDisconnected -=
				a_oTcpConnServer_TcpConnectionDisconnected;
			_orbCommMultiSocket.TcpConnectionServer.TcpConnectionEstablished -=
				a_oTcpConnServer_TcpConnectionEstablished;
			_orbCommMultiSocket.TcpConnectionServer.
					TcpConnectionServerWorkModeChanged -=
						a_oTcpConnServer_TcpConnectionServerWorkModeChanged;
			_updateTimer.Tick -= a_oUpdateTimer_Tick;

			_orbCommMultiSocket.Close();
			_embeddedOrbService.Stop();
		}
		#endregion


		#region code generated by Visual Studio Designer
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The designer's component container is released only on a managed disposal (disposing
			// true).
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.gui_LBX_TcpConnections = new System.Windows.Forms.ListBox();
			this.label1 = new System.Windows.Forms.Label();
			this.gui_BT_StartTcpListener = new System.Windows.Forms.Button();
			this.gui_BT_StopTcpListener = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.gui_LB_ListenerIsListening = new System.Windows.Forms.Label();
			this.gui_LB_ActualPendingPacketsValue = new System.Windows.Forms.Label();
			this.gui_LB_MaxPendingPackets = new System.Windows.Forms.Label();
			this.gui_LB_Nbr_Connections = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.gui_PGB_ActualPendingPackets = new System.Windows.Forms.ProgressBar();
			this.gui_LB_MaxConnections = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.gui_LB_Uptime = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.gui_LSTBX_SollalioServeMessageList = new System.Windows.Forms.ListBox();
			this.gui_LB_SollalioServerStateValue = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.gui_BT_StopOrbServer = new System.Windows.Forms.Button();
			this.gui_BT_StartOrbServer = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// gui_LBX_TcpConnections
			// 
			this.gui_LBX_TcpConnections.Location = new System.Drawing.Point(201, 31);
			this.gui_LBX_TcpConnections.Name = "gui_LBX_TcpConnections";
			this.gui_LBX_TcpConnections.Size = new System.Drawing.Size(540, 130);
			this.gui_LBX_TcpConnections.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(201, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(117, 20);
			this.label1.Text = "Tcp connections:";
			// 
			// gui_BT_StartTcpListener
			// 
			this.gui_BT_StartTcpListener.Location = new System.Drawing.Point(27, 31);
			this.gui_BT_StartTcpListener.Name = "gui_BT_StartTcpListener";
			this.gui_BT_StartTcpListener.Size = new System.Drawing.Size(168, 47);
			this.gui_BT_StartTcpListener.TabIndex = 1;
			this.gui_BT_StartTcpListener.Text = "start TCP Listener";
			this.gui_BT_StartTcpListener.Click += new System.EventHandler(this.gui_BT_StartTcpListener_Click);
			// 
			// gui_BT_StopTcpListener
			// 
			this.gui_BT_StopTcpListener.Location = new System.Drawing.Point(27, 84);
			this.gui_BT_StopTcpListener.Name = "gui_BT_StopTcpListener";
			this.gui_BT_StopTcpListener.Size = new System.Drawing.Size(168, 47);
			this.gui_BT_StopTcpListener.TabIndex = 2;
			this.gui_BT_StopTcpListener.Text = "stop TCP Listener";
			this.gui_BT_StopTcpListener.Click += new System.EventHandler(this.gui_BT_StopTcpListener_Click);
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.DeepSkyBlue;
			this.panel1.Controls.Add(this.gui_LB_ListenerIsListening);
			this.panel1.Controls.Add(this.gui_LB_ActualPendingPacketsValue);
			this.panel1.Controls.Add(this.gui_LB_MaxPendingPackets);
			this.panel1.Controls.Add(this.gui_LB_Nbr_Connections);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.gui_PGB_ActualPendingPackets);
			this.panel1.Controls.Add(this.gui_LB_MaxConnections);
			this.panel1.Controls.Add(this.gui_BT_StartTcpListener);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.gui_BT_StopTcpListener);
			this.panel1.Controls.Add(this.gui_LBX_TcpConnections);
			this.panel1.Location = new System.Drawing.Point(22, 202);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(752, 241);
			// 
			// gui_LB_ListenerIsListening
			// 
			this.gui_LB_ListenerIsListening.Location = new System.Drawing.Point(27, 171);
			this.gui_LB_ListenerIsListening.Name = "gui_LB_ListenerIsListening";
			this.gui_LB_ListenerIsListening.Size = new System.Drawing.Size(174, 20);
			this.gui_LB_ListenerIsListening.Text = "Listener is listening:";
			// 
			// gui_LB_ActualPendingPacketsValue
			// 
			this.gui_LB_ActualPendingPacketsValue.Location = new System.Drawing.Point(335, 171);
			this.gui_LB_ActualPendingPacketsValue.Name = "gui_LB_ActualPendingPacketsValue";
			this.gui_LB_ActualPendingPacketsValue.Size = new System.Drawing.Size(100, 20);
			this.gui_LB_ActualPendingPacketsValue.Text = "0";
			// 
			// gui_LB_MaxPendingPackets
			// 
			this.gui_LB_MaxPendingPackets.Location = new System.Drawing.Point(687, 217);
			this.gui_LB_MaxPendingPackets.Name = "gui_LB_MaxPendingPackets";
			this.gui_LB_MaxPendingPackets.Size = new System.Drawing.Size(57, 20);
			this.gui_LB_MaxPendingPackets.Text = "0";
			this.gui_LB_MaxPendingPackets.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// gui_LB_Nbr_Connections
			// 
			this.gui_LB_Nbr_Connections.Location = new System.Drawing.Point(302, 8);
			this.gui_LB_Nbr_Connections.Name = "gui_LB_Nbr_Connections";
			this.gui_LB_Nbr_Connections.Size = new System.Drawing.Size(38, 20);
			this.gui_LB_Nbr_Connections.Text = "0";
			this.gui_LB_Nbr_Connections.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(197, 217);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(12, 20);
			this.label3.Text = "0";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(201, 171);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(158, 20);
			this.label2.Text = "Pending EIOP Packets:";
			// 
			// gui_PGB_ActualPendingPackets
			// 
			this.gui_PGB_ActualPendingPackets.Location = new System.Drawing.Point(201, 194);
			this.gui_PGB_ActualPendingPackets.Name = "gui_PGB_ActualPendingPackets";
			this.gui_PGB_ActualPendingPackets.Size = new System.Drawing.Size(540, 20);
			// 
			// gui_LB_MaxConnections
			// 
			this.gui_LB_MaxConnections.Location = new System.Drawing.Point(27, 141);
			this.gui_LB_MaxConnections.Name = "gui_LB_MaxConnections";
			this.gui_LB_MaxConnections.Size = new System.Drawing.Size(132, 20);
			this.gui_LB_MaxConnections.Text = "Max. Connections";
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.DeepSkyBlue;
			this.panel2.Controls.Add(this.gui_LB_Uptime);
			this.panel2.Controls.Add(this.label6);
			this.panel2.Controls.Add(this.gui_LSTBX_SollalioServeMessageList);
			this.panel2.Controls.Add(this.gui_LB_SollalioServerStateValue);
			this.panel2.Controls.Add(this.label5);
			this.panel2.Controls.Add(this.gui_BT_StopOrbServer);
			this.panel2.Controls.Add(this.gui_BT_StartOrbServer);
			this.panel2.Controls.Add(this.label4);
			this.panel2.Location = new System.Drawing.Point(22, 31);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(752, 165);
			// 
			// gui_LB_Uptime
			// 
			this.gui_LB_Uptime.Location = new System.Drawing.Point(80, 132);
			this.gui_LB_Uptime.Name = "gui_LB_Uptime";
			this.gui_LB_Uptime.Size = new System.Drawing.Size(531, 20);
			this.gui_LB_Uptime.Text = "0";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(27, 132);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(59, 20);
			this.label6.Text = "Up time:";
			// 
			// gui_LSTBX_SollalioServeMessageList
			// 
			this.gui_LSTBX_SollalioServeMessageList.Location = new System.Drawing.Point(193, 24);
			this.gui_LSTBX_SollalioServeMessageList.Name = "gui_LSTBX_SollalioServeMessageList";
			this.gui_LSTBX_SollalioServeMessageList.Size = new System.Drawing.Size(548, 98);
			this.gui_LSTBX_SollalioServeMessageList.TabIndex = 5;
			// 
			// gui_LB_SollalioServerStateValue
			// 
			this.gui_LB_SollalioServerStateValue.BackColor = System.Drawing.Color.Chartreuse;
			this.gui_LB_SollalioServerStateValue.Location = new System.Drawing.Point(104, 102);
			this.gui_LB_SollalioServerStateValue.Name = "gui_LB_SollalioServerStateValue";
			this.gui_LB_SollalioServerStateValue.Size = new System.Drawing.Size(61, 20);
			this.gui_LB_SollalioServerStateValue.Text = "stopped";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(27, 102);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(95, 20);
			this.label5.Text = "Server state:";
			// 
			// gui_BT_StopOrbServer
			// 
			this.gui_BT_StopOrbServer.Location = new System.Drawing.Point(27, 79);
			this.gui_BT_StopOrbServer.Name = "gui_BT_StopOrbServer";
			this.gui_BT_StopOrbServer.Size = new System.Drawing.Size(138, 20);
			this.gui_BT_StopOrbServer.TabIndex = 2;
			this.gui_BT_StopOrbServer.Text = "stop Server";
			this.gui_BT_StopOrbServer.Click += new System.EventHandler(this.gui_BT_StopOrbServer_Click);
			// 
			// gui_BT_StartOrbServer
			// 
			this.gui_BT_StartOrbServer.Location = new System.Drawing.Point(27, 53);
			this.gui_BT_StartOrbServer.Name = "gui_BT_StartOrbServer";
			this.gui_BT_StartOrbServer.Size = new System.Drawing.Size(138, 20);
			this.gui_BT_StartOrbServer.TabIndex = 1;
			this.gui_BT_StartOrbServer.Text = "start Server";
			this.gui_BT_StartOrbServer.Click += new System.EventHandler(this.gui_BT_StartOrbServer_Click);
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.label4.Location = new System.Drawing.Point(13, 13);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(188, 20);
			this.label4.Text = "Embedded ORB Server";
			// 
			// TcpCommunicationSummary
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(798, 455);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Menu = this.mainMenu1;
			this.Name = "TcpCommunicationSummary";
			this.Text = "TcpCommunicationSummary";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.TcpCommunicationSummary_Closing);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
		#endregion
	}
}	
