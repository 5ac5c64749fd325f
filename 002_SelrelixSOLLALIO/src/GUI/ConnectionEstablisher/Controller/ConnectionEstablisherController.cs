using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using Selrelix.SOLLALIO.EmbeddedORB.Communication;
using Selrelix.SOLLALIO.GUI.CommChannels.Controller;
using Selrelix.SOLLALIO.GUI.ConnectionEstablisher.Model;
using Selrelix.SOLLALIO.GUI.ConnectionEstablisher.View;


/*
 * ####################################################################################################################
 * 
 * GENERAL DESCRIPTION and COMMENTS:
 * 
 * This is the controller for the ECP connection window.
 * This controller provides all necessary functionality to connect an embedded ORB instance with one of the existing 
 * communication channels. It will provide all communication channels that are implemented in the executing assembly.
 * 
 * The channel controllers implement the Selrelix.SOLLALIO.GUI.CommChannels.Controller.ICommChannelControler interface and
 * deliver views that implement the Selrelix.SOLLALIO.GUI.View.CommChannels.IUiOrbCommChannel interface.
 * All available settings of a channel are the contend of these views.
 * 
 * The connection itself will be created by the model from the command line string that is created by the 
 * OrbCommChannelModel of the selected channel controller.
 * 
 * To create a connection, the Controller's Connect(); method has to be called. The connected object is available through the 
 * "CommunicationInterface" property of this controller.
 * 
 * To keep track of the connection success state the connection events of the model have to be evaluated
 * 
 * ####################################################################################################################
 */

namespace Selrelix.SOLLALIO.GUI.ConnectionEstablisher.Controller {
    /// <summary>
    /// Finds every ICommChannelControler class in this assembly by reflection, creates one instance
    /// of each, and owns the window that lets the user choose between them.
    /// </summary>
    public class ConnectionEstablisherController : IConnectionEstablisherController {
        private readonly ConnectionEstablisherView _view;
        private readonly IConnectionEstablisherModel _model;
        private readonly List<ICommChannelControler> _uiOrbCommChannelList = new List<ICommChannelControler>();

        private ICommChannelControler _selectedCommChannelController;

        /// <summary>
        /// Create the connection to for the communication interface. This Connection has to be estblished wiht a call of the "Connect" method!
        /// </summary>
        /// <param name="p_oModel"></param>
        public ConnectionEstablisherController(IConnectionEstablisherModel p_oModel) {
            
            _model = p_oModel;
            _view = new ConnectionEstablisherView(this, _model );

            List<Type> availableCommChannelUis = GetAvailableCommChannelUis();
            // At least one channel is required, because index 0 is used as the default selection
            // below and in the view.
            if (availableCommChannelUis.Count == 0) {
                throw new NoICommChannelControlerAvailableException();
            }

            foreach (Type currentType in availableCommChannelUis) {
                // Each channel controller needs a public parameterless constructor, or
                // CreateInstance throws.
                _uiOrbCommChannelList.Add((ICommChannelControler)Activator.CreateInstance(currentType) );
            }

            List<string> commChannelNames = new List<string>();
            foreach (ICommChannelControler uiOrbCommChannel in _uiOrbCommChannelList) {
                commChannelNames.Add(uiOrbCommChannel.UiOrbCommChannel.ChannelName);
            }

            // The first discovered type is the default. The order follows GetTypes, not the names.
            _selectedCommChannelController = _uiOrbCommChannelList[0];
            // Setting the view's selected index to 0 raises SelectedIndexChanged, which calls
            // SetChannel. So the controller list must already be filled here, or SetChannel
            // throws.
            _view.SetAvailabeleChannelNames(commChannelNames.ToArray());

            _view.SetChannelSpecificControl(_selectedCommChannelController.UiOrbCommChannel);
            _view.UpdateConnectionInfo("Not connected", Color.Gray);

            // Bound after the view exists, because every handler writes to the view's status
            // label.
            BindEvents();

            _view.Show();
        }

        ~ConnectionEstablisherController() {
            RemoveEventBindings();
        }

        private List<Type> GetAvailableCommChannelUis() {
            Type[] allTypes = Assembly.GetExecutingAssembly().GetTypes();
            List<Type> availableCommChannelUis = new List<Type>();

            // search for all classes that implement the "Selrelix.SOLLALIO.GUI.CommChannels.Controller.ICommChannelControler"
            foreach (Type currentType in allTypes) {
                // IsAssignableFrom is also true for the interface itself. The IsClass check keeps
                // only classes, since the interface cannot be instantiated.
                if (typeof(ICommChannelControler).IsAssignableFrom(currentType) == true) {
                    if (currentType.IsClass == true) {
                        availableCommChannelUis.Add(currentType);
                    }
                }
            }
            return availableCommChannelUis;
        }

        private void BindEvents() {
            _model.ConnectionEstablished += a_oModel_ConnectionEstablished;
            _model.ConnectionFailed += a_oModel_ConnectionFailed;
            _model.ConnectionClosed += a_oModel_ConnectionClosed;
        }

        private void RemoveEventBindings() {
            _model.ConnectionEstablished -= a_oModel_ConnectionEstablished;
            _model.ConnectionFailed -= a_oModel_ConnectionFailed;
            _model.ConnectionClosed -= a_oModel_ConnectionClosed;
        }

        private void a_oModel_ConnectionClosed(object sender, EventArgs e) {
            _view.UpdateConnectionInfo("Not connected", Color.Gray);
        }

        private void a_oModel_ConnectionFailed(object sender, EventArgs e) {
           _view.UpdateConnectionInfo("connection failed", Color.Red);
        }

        private void a_oModel_ConnectionEstablished(object sender, EventArgs e) {
            _view.UpdateConnectionInfo(_model.ConnectionInfo, Color.LightGreen);
        }

        /// <summary>
        /// Matches by display name, so if two channels share a name, only the first can be
        /// selected. An unknown name throws.
        /// </summary>
        public void SetChannel(string name, int selectionIndex) {
            foreach (ICommChannelControler uiOrbCommChannel in _uiOrbCommChannelList) {
                if (uiOrbCommChannel.UiOrbCommChannel.ChannelName == name) {
                    _selectedCommChannelController = uiOrbCommChannel;
                    _view.SetChannelSpecificControl(_selectedCommChannelController.UiOrbCommChannel);
                    // Forces an immediate repaint after the channel panel has been replaced.
                    _view.Update();
                    return;
                }
            }

            throw new Exception("Selected ORB Channel is not available");
        }

        void IConnectionEstablisherController.Connect() {
            // The result is not returned here. It arrives through the model's events, which update
            // the status label.
            _model.Connect(_selectedCommChannelController.OrbCommChannelModel.CreateSetupString()); ;
        }

        /// <summary>
        /// Null until a Connect has produced a communication object.
        /// </summary>
        public ORB_Communication CommunicationInterface {
            get { return _model.ConnectedOrbCommObj; }
        }
    }

    /// <summary>
    /// Thrown by the constructor when the assembly contains no ICommChannelControler class.
    /// </summary>
    public class NoICommChannelControlerAvailableException : Exception {
        public NoICommChannelControlerAvailableException()
            : base("No ICommChannelControler Channels available in the executing Assembly") { }
    }
}
