/*
 * Builds and closes one ORB communication object from a setup string array and reports each
 * outcome through three events. Connect first calls Disconnect, so any earlier object is closed
 * and a closed event fires before the new attempt. The factory then creates the object and may
 * rewrite the connection text by reference. A null result or a thrown exception fires the failed
 * event; a non-null object fires the established event.
 */
using System;
using Selrelix.SOLLALIO.EmbeddedORB.Communication;
using Selrelix.SOLLALIO.EmbeddedORB.Communication.Factory.CommandLineOrbCommFactory;

/*
 * ####################################################################################################################
 * 
 * GENERAL DESCRIPTION and COMMENTS:
 * 
 * This is the Model part of the ECP connection establishment model. This model will be used by the ecp connection establisher controller.
 * ####################################################################################################################
 */


namespace Selrelix.SOLLALIO.GUI.ConnectionEstablisher.Model {
    public class ConnectionEstablisherModel : IConnectionEstablisherModel {
        private readonly CmdLineOrbCommFactory _orbCommFactory = new CmdLineOrbCommFactory();
        private ORB_Communication _orbCommObject;
        private string _connectionInfo = "No connection established";

        public event EventHandler ConnectionEstablished;
        public event EventHandler ConnectionClosed;
        public event EventHandler ConnectionFailed;
        

        /// <summary>
        /// Each Fire method checks for subscribers because raising an event with none attached
        /// would throw NullReferenceException.
        /// </summary>
        private void FireConnectionClosed() {
            if (ConnectionClosed != null) {
                ConnectionClosed(this, new EventArgs());
            }
        }

        private void FireConnectionEstablished() {
            if (ConnectionEstablished != null) {
                ConnectionEstablished(this, new EventArgs());
            }
        }

        private void FireConnectFailed() {
            if (ConnectionFailed != null) {
                ConnectionFailed(this, new EventArgs());
            }
        }

        public ORB_Communication ConnectedOrbCommObj {
            get { return _orbCommObject; }
        }

        public string ConnectionInfo {
            get {return _connectionInfo;}
        }

        /// <summary>
        /// Connects the SOLLALIO Communication object.
        /// The connection setup string has to be given as string[].
        /// </summary>
        /// <param name="commandLineString"></param>
        public void Connect(String[] commandLineString) {
            Disconnect();       
            try {
                // The factory can overwrite _connectionInfo through ref; the controller reads it
                // via ConnectionInfo once ConnectionEstablished fires.
                _orbCommObject = _orbCommFactory.ParseAndCreateOrbComm(commandLineString, ref _connectionInfo);

                if ( _orbCommObject != null) {
                    FireConnectionEstablished();
                }
                else {
                    FireConnectFailed();
                }
            }
            catch (Exception ) {
                // Resets any info text the factory changed before throwing, so subscribers see
                // ConnectionClosed followed by ConnectionFailed.
                Disconnect();
                FireConnectFailed();
            }
        }

        public void Disconnect() {
            if ( _orbCommObject != null) {
                _orbCommObject.close();
                _orbCommObject = null;
            }
            // Runs even when nothing was open, so every Disconnect call raises ConnectionClosed.
            _connectionInfo = "No connection established";
            FireConnectionClosed();
        }
    }
}
