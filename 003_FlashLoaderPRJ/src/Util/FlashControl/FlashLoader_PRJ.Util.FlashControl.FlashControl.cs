/*
 * Drives a remote device through EmbeddedORB stubs to detect it, switch it between its application
 * and its boot loader, and write a new application image. DetectDeviceAsync or the ForceFlashMode
 * methods record the remote address. The Connect methods then fill the Device, FlashControl and
 * Applications stub fields that the later calls use, so detection or forcing must run first.
 * Writing a file checks the device type, erases the stored application info, sends each data
 * packet and then stores the new info. Many operations come in both an async and a blocking form.
 */
using Selrelix.SOLLALIO.EmbeddedORB;
using FlashLoader_PRJ.Util.Data.ApplicationFile;
using NLog;
using System;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace FlashLoader_PRJ.Util.FlashControl
{
    public class FlashControl
    {
        private static readonly Logger _logger = LogManager.GetCurrentClassLogger();

        private const string BootLoaderId = "BootLoader ";

        private readonly EmbeddedORBClient _orbClient;

        /// <summary>
        /// Set by DetectDeviceAsync and by the ForceFlashMode methods. Every later locate and hello
        /// call targets this address.
        /// </summary>
        private uint _remoteAddress;

        /// <summary>
        /// Reference to FlashControl Object in Application
        /// </summary>
        private SOLLALIO.StdInterface.FlashControl.FlashControlStub _deviceAccess;

        /// <summary>
        /// Reference to Applications Object in Application
        /// </summary>
        private SOLLALIO.StdInterface.Applications.ApplicationsStub _applicationsAccess;

        /// <summary>
        /// Reference to Device Object in Application
        /// </summary>
        private SOLLALIO.StdInterface.Device.DeviceStub _systemAccess;

        /// <summary>
        /// Outcome of the last DetectDeviceAsync. It is SystemConnection when the Device stub was
        /// found, FlashConnection when only the FlashControl stub was found, and otherwise
        /// NoConnection. The Mode setter can also overwrite it.
        /// </summary>
        private FlashControlMode _flashControlMode;

        /// <summary>
        /// True once ConnectFlashLoaderAsync has set the Applications stub. That stub is assigned
        /// nowhere else.
        /// </summary>
        public bool AppSwitchPossible => _applicationsAccess != null;

        public string DeviceInformation => _deviceInformation;

        public FlashControlMode Mode { get => _flashControlMode; set => _flashControlMode = value; }

        public string Authorization { get => _authorization; set => _authorization = value; }
        public string LocationPrefix { get => _locationPrefix; set => _locationPrefix = value; }
        /// <summary>
        /// Prefix for locate names. With prefix Loc the FlashControl object is looked up as
        /// Loc::FlashControl; with an empty prefix it is looked up simply as FlashControl. The
        /// hello calls pass the bare prefix instead.
        /// </summary>
        protected string FullLocationPrefix => !_locationPrefix.Equals(string.Empty) ? $"{_locationPrefix}::" : string.Empty;

        protected string _locationPrefix = string.Empty;

        private string _deviceInformation = string.Empty;

        private string _authorization = string.Empty;

        public FlashControl(EmbeddedORBClient orbClient)
        {
            _orbClient = orbClient;
        }

        /// <summary>
        /// Repeats hello every 500 ms until it answers or timeout ms pass. It then tries the Device
        /// object and, only if that fails, the FlashControl object, setting Mode to match.
        /// Connection failures are swallowed, so a device that answers hello but exposes neither
        /// object leaves Mode at NoConnection.
        /// </summary>
        public async Task DetectDeviceAsync(uint remoteAddress, int timeout)
        {
            var orbInformation = new ORB_Information();
            // Reset first so that Mode and DeviceInformation reflect only this detection.
            _flashControlMode = FlashControlMode.NoConnection;
            _deviceInformation = string.Empty;
            _remoteAddress = remoteAddress;

            // Masking the tick count clears its sign bit, so the deadline is built from a
            // non-negative value even after the counter wraps. With a timeout of zero or less the
            // hello loop never runs and DeviceInformation stays empty.
            int maxTimeOut = (Environment.TickCount & Int32.MaxValue) + timeout;

            while ((Environment.TickCount & Int32.MaxValue) < maxTimeOut)
            {
                try
                {
                    _logger.Trace($"DetectDeviceAsync: orbClient.hello(remoteAddress:0x{remoteAddress:X}, locationPrefix:{(_locationPrefix == string.Empty ? "NO_PREFIX" : _locationPrefix)})");
                    await Task.Run(() => orbInformation = _orbClient.hello(remoteAddress, _locationPrefix));
                    // Identification text followed by the answering ORB address in hex. For
                    // example, address 26 gives the suffix [0x1A].
                    _deviceInformation = orbInformation.a_osIdentification + $" [0x" + orbInformation.a_uiAddress.ToString("X") + "]";
                    
                    break;
                }
                catch (Exception ex)
                {
                    _logger.Error("DetectDeviceAsync: orbClient.hello() => " + ex.Message);
                    // The deadline is rechecked here so that a failure after time runs out
                    // surfaces with the hello exception as its cause.
                    if ((Environment.TickCount & Int32.MaxValue) >= maxTimeOut)
                    {
                        throw new Exception("Unable to get ORB Information", ex);
                    }
                }

                await Task.Delay(500);
            }

            try
            {
                // The Device object is tried first; the log in StartApplicationAsync treats this
                // connection as application mode. ConnectSystem gives up at once when the object
                // is reported missing, so a boot loader falls through to the next step quickly.
                await ConnectSystem(_orbClient.Timeout);
                _flashControlMode = FlashControlMode.SystemConnection;
            }
            catch (Exception) { }

            if (_flashControlMode == FlashControlMode.NoConnection)
            {
                try
                {
                    await ConnectFlashLoaderAsync(_orbClient.Timeout);
                    _flashControlMode = FlashControlMode.FlashConnection;
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Blocks on DetectDeviceAsync and returns the resulting Mode.
        /// </summary>
        public FlashControlMode DetectDevice(uint remoteAddress, int timeout)
        {
            Task t = DetectDeviceAsync(remoteAddress, timeout);
            t.Wait();

            if (t.IsFaulted)
            {
                throw new Exception(System.Reflection.MethodBase.GetCurrentMethod().Name + "Failed to call DetectDeviceAsync(...)", t.Exception);
            }
            return Mode;
        }

        /// <summary>
        /// Polls locate for the FlashControl object every 50 ms until it is found, and throws once
        /// the deadline has passed. It then makes up to three attempts, 50 ms apart, to locate the
        /// Applications object; a failure there is not reported.
        /// </summary>
        private async Task ConnectFlashLoaderAsync(int timeout)
        {
            int l_iTimeOut = (Environment.TickCount & Int32.MaxValue) + timeout;

            _logger.Trace($"ConnectFlashLoaderAsync(timeOut{timeout})");

            bool l_bStdInterfaceFound = false;

            while (!l_bStdInterfaceFound)
            {
                try
                {
                    _logger.Trace($"ConnectFlashLoaderAsync(timeOut{timeout}) _orbClient.locate(remoteAddress:{_remoteAddress}, objectIdentifier:{FullLocationPrefix + "FlashControl"}");
                    await Task.Run(() => _deviceAccess = (SOLLALIO.StdInterface.FlashControl.FlashControlStub)_orbClient.locate(_remoteAddress, FullLocationPrefix + "FlashControl", typeof(SOLLALIO.StdInterface.FlashControl.FlashControlStub)));
                    l_bStdInterfaceFound = true;
                }
                catch (Exception ex)
                {
                    if (ex.InnerException != null && ex.InnerException is EmbeddedORBException)
                    {
                        _logger.Trace($"ConnectFlashLoaderAsync(timeOut{timeout}) Exception @ _orbClient.locate => {ex.Message} ");
                    }

                    if ((Environment.TickCount & Int32.MaxValue) > l_iTimeOut)
                    {
                        throw new Exception("StdFlashLoader interface not found.", ex);
                    }
                }
                await Task.Delay(50);
            }

            // If all three attempts fail, _applicationsAccess keeps its earlier value.
            // AppSwitchPossible therefore stays false unless a previous call found the object.
            const int l_iRetries = 3;
            for (int i = 0; i < l_iRetries; i++)
            {
                try
                {
                    _logger.Trace($"ConnectApplicationsAsync(timeOut{timeout}) _orbClient.locate(remoteAddress:{_remoteAddress}, objectIdentifier:{FullLocationPrefix + "FlashControl"}");
                    await Task.Run(() => _applicationsAccess = (SOLLALIO.StdInterface.Applications.ApplicationsStub)_orbClient.locate(_remoteAddress, FullLocationPrefix + "Applications", typeof(SOLLALIO.StdInterface.Applications.ApplicationsStub)));
                }
                catch (Exception ex)
                {
                    if (ex.InnerException != null && ex.InnerException is EmbeddedORBException)
                    {
                        _logger.Trace($"ConnectFlashLoaderAsync(timeOut{timeout}) Exception @ _orbClient.locate => {ex.Message} ");
                    }
                    await Task.Delay(50);
                    continue;
                }
                break;
            }


        }

        private void ConnectFlashLoader(int timeout)
        {
            Task t = ConnectFlashLoaderAsync(timeout);
            t.Wait();
            if (t.IsFaulted)
            {
                throw new Exception("ConnectFlashLoader(.) failed", t.Exception);
            }
        }

        /// <summary>
        /// Polls locate for the Device object every 50 ms until it is found or the deadline passes.
        /// </summary>
        private async Task ConnectSystem(int timeout)
        {
            int l_iTimeOut = (Environment.TickCount & Int32.MaxValue) + timeout;
            _logger.Trace($"ConnectSystem(timeout = {timeout})");
            while (true)
            {
                try
                {
                    await Task.Run(() => _systemAccess = (SOLLALIO.StdInterface.Device.DeviceStub)_orbClient.locate(_remoteAddress, FullLocationPrefix + "Device", typeof(SOLLALIO.StdInterface.Device.DeviceStub)));
                }
                catch (Exception ex)
                {
                    if (ex.InnerException != null && ex.InnerException is EmbeddedORBException && ex.InnerException.Message.Equals("EIOP error: eEIOP_ERROR_OBJECT_NOT_FOUND"))
                    {
                        // An object-not-found reply zeroes the deadline. The check below then
                        // throws on this first failure instead of retrying an object that is
                        // absent.
                        l_iTimeOut = 0;
                    }

                    // check for possible timeout of attempts
                    if ((Environment.TickCount & Int32.MaxValue) > l_iTimeOut)
                    {
                        throw new Exception("StdDevice interface not found.", ex);
                    }
                    await Task.Delay(50);
                    continue;
                }

                break;
            }
        }

        /// <summary>
        /// For devices in application, this methode resets
        /// the device and waits until the device is back
        /// in booloader mde.Device needs to be in Boot Mode
        /// before sending updatefiles. If device is in
        /// boot mode, this function is not neccesary.
        /// </summary>
        /// <param name="remoteAddress">
        /// remote address (IP-Address) of the target device
        /// </param>
        /// <param name="timeOut">
        /// timeOut in milli-seconds to wait for the boot
        /// loader mode (if the device supports this feature)
        /// </param>
        public async Task ForceFlashModeAsync(uint remoteAddress, int timeOut)
        {
            _remoteAddress = remoteAddress;

            try
            {
                await ConnectFlashLoaderAsync(timeOut);

                await Task.Run(() => _deviceAccess.startBootLoader());
            }
            catch
            {
                // Any failure, whether in locating or in startBootLoader, is replaced by a plain
                // exception with no inner cause. The details appear only in earlier trace output.
                _logger.Error("Forcing BootLoader mode failed");
                throw new Exception("Forcing BootLoader mode failed");
            }
        }

        /// <summary>
        /// Blocking form of ForceFlashModeAsync. It also stores the remote address itself, so it
        /// can be called without a prior detection.
        /// </summary>
        public void ForceFlashMode(uint remoteAddress, int timeOut)
        {
            _remoteAddress = remoteAddress;

            try
            {
                Task t = ConnectFlashLoaderAsync(timeOut);
                t.Wait();
                if (t.IsFaulted)
                {
                    throw new Exception("ConnectFlashLoaderAsync(timeOut); Task failed!", t.Exception);
                }
                _deviceAccess.startBootLoader();
            }
            catch
            {
                throw new Exception("Forcing BootLoader mode failed");
            }
        }

        /// <summary>
        /// Clears the application info stored on the device. Both file writers call this before
        /// sending packets.
        /// </summary>
        public async Task EraseApplicationInfoAsync()
        {
            try
            {
                _logger.Trace("EraseApplicationInfoAsync");
                await Task.Run(() => _deviceAccess.eraseApplicationInfo());
            }
            catch (Exception ex)
            {
                _logger.Error("EraseApplicationInfoAsync\tUnable to erase Application\t" + ex);
                throw new Exception("Unable to erase Application", ex);
            }
        }

        public void EraseApplicationInfo()
        {
            Task t = EraseApplicationInfoAsync();
            t.Wait();
            if (t.IsFaulted)
            {
                throw new Exception("Unable to erase Application", t.Exception);
            }
        }

        /// <summary>
        /// Loads the file and checks its type byte against the device's list, then erases the
        /// stored application info. It writes every packet on a background task and finally stores
        /// the file's name, version, build number and type. A type mismatch aborts before anything
        /// is erased.
        /// </summary>
        public async Task WriteApplicationFileAsync(string applicationFilePath, CancellationToken cancellationToken, Action<int> updateAction = null)
        {
            ApplicationFile l_oApplFile = new ApplicationFile();
            
            l_oApplFile.loadFile(applicationFilePath);
            await CheckDeviceTypeAsync(l_oApplFile.a_bType);

            await EraseApplicationInfoAsync();

            int counter = 0;
            Task wrtAppTask = null;
            wrtAppTask = Task.Run(() =>
            {
                foreach (byte[] l_abtAppData in l_oApplFile.ApplicationDataPackets)
                {
                    _logger.Trace($"WriteApplication AppDataPacket {counter} of {l_oApplFile.ApplicationDataPackets.Count} DataContent {ByteArrayToString(l_abtAppData)}");
                    // Cancellation is checked before each packet, so a request stops the loop
                    // before the next write. Packets already sent stay on the device, and the
                    // application info is not set.
                    if (cancellationToken.IsCancellationRequested)
                        throw new TaskCanceledException(wrtAppTask);
                    // Progress is reported before the packet is written and uses integer division.
                    // For 8 packets the values are 12, 25, 37, 50, 62, 75, 87 and 100.
                    updateAction?.Invoke(++counter * 100 / l_oApplFile.ApplicationDataPackets.Count);
                    WriteApplication(l_abtAppData);
                }
            },cancellationToken);
            await wrtAppTask;

            SOLLALIO.StdInterface.FlashControl.sApplicationInfo l_oAppInfo = new SOLLALIO.StdInterface.FlashControl.sApplicationInfo(l_oApplFile.ApplicationName, l_oApplFile.ApplicationVersion, l_oApplFile.ApplicationBuildNr, l_oApplFile.ApplicationType);
            await SetApplicationInfoAsync(l_oAppInfo);
        }

        /// <summary>
        /// Blocking version that runs the whole write on the calling thread. It reports the
        /// percentage together with the time elapsed since the first packet, and it offers no
        /// cancellation.
        /// </summary>
        public void WriteApplicationFile(string applicationFilePath, Action<int, TimeSpan> updateAction = null)
        {
            int l_iCounter = 0;

            ApplicationFile l_oApplFile = new ApplicationFile();
            l_oApplFile.loadFile(applicationFilePath);
            CheckDeviceType(l_oApplFile.a_bType);

            EraseApplicationInfo();

            DateTime timeOfStart = DateTime.Now;
            foreach (byte[] l_abtAppData in l_oApplFile.ApplicationDataPackets)
            {
                _logger.Trace($"WriteApplication AppDataPacket {(l_iCounter + 1)} of {l_oApplFile.ApplicationDataPackets.Count} DataContent => {ByteArrayToString(l_abtAppData)}");
                if (updateAction != null)
                    updateAction((++l_iCounter * 100 / l_oApplFile.ApplicationDataPackets.Count), DateTime.Now.Subtract(timeOfStart));
                WriteApplication(l_abtAppData);
            }

            SOLLALIO.StdInterface.FlashControl.sApplicationInfo l_oAppInfo = new SOLLALIO.StdInterface.FlashControl.sApplicationInfo(l_oApplFile.ApplicationName, l_oApplFile.ApplicationVersion, l_oApplFile.ApplicationBuildNr, l_oApplFile.ApplicationType);
            SetApplicationInfo(l_oAppInfo);
        }

        /// <summary>
        /// Sends one packet. While the error message contains eEAO_DEVICE_BUSY it retries straight
        /// away, with no delay and no limit. Any other failure is wrapped and thrown.
        /// </summary>
        public async Task WriteApplicationAsync(byte[] applicationData, int retries)
        {
            while (true)
            {
                try
                {
                    await Task.Run(() => _deviceAccess.writeApplication(applicationData));
                    _logger.Trace($"WriteApplicationAsync\t_deviceAccess.writeApplication succeeded");
                }
                catch (Exception ex)
                {
                    _logger.Trace($"WriteApplicationAsync\t_deviceAccess.writeApplication failed");
                    if (ex.Message.Contains("eEAO_DEVICE_BUSY")) continue; // in case of eEAO_DEVICE_BUSY try again
                    _logger.Error(ex, $"{System.Reflection.MethodBase.GetCurrentMethod().Name}\t_deviceAccess.writeApplication failed");
                    throw new Exception("Unable to write Application", ex);
                }
                break;
            }
        }

        /// <summary>
        /// Blocking counterpart used by both file writers. The same busy retry applies: it loops on
        /// the calling thread until the device accepts the packet or reports another error.
        /// </summary>
        public void WriteApplication(byte[] applicationData)
        {
            while (true)
            {
                try
                {
                    _deviceAccess.writeApplication(applicationData);
                    _logger.Debug($"{System.Reflection.MethodBase.GetCurrentMethod().Name}\t_deviceAccess.writeApplication succeeded");
                }
                catch (Exception ex)
                {
                    if(ex.Message.Contains("eEAO_DEVICE_BUSY")) 
                        continue; // in case of eEAO_DEVICE_BUSY try again
                    _logger.Error(ex, $"{System.Reflection.MethodBase.GetCurrentMethod().Name}\t_deviceAccess.writeApplication failed");
                    throw new Exception("Unable to write Application", ex);
                }
                break;
            }
        }

        /// <summary>
        /// Notes the current identification and tells the boot loader to start the application. It
        /// then waits timeout ms and polls hello every 100 ms for up to another timeout ms, until
        /// the identification changes. With timeout 3000 the call lasts about 3 to 6 seconds, and
        /// seeing no change in time is not reported as an error.
        /// </summary>
        public async Task StartApplicationAsync(int timeout)
        {
            var orbInformation = new ORB_Information();

            _logger.Trace($"StartApplicationAsync(timeOut:{timeout})");
            // Mode comes from the last detection, so this shortcut relies on that result rather
            // than asking the device.
            if (this.Mode == FlashControlMode.SystemConnection)
            {
                _logger.Trace($"StartApplicationAsync: Device is already in Application Mode");
                return;
            }

            await Task.Run(() =>
            {
                orbInformation = _orbClient.hello(_remoteAddress, _locationPrefix);
                // Uses _deviceAccess, which is set by ConnectFlashLoaderAsync.
                _deviceAccess.startApplication();
            });
            // Thread.Sleep holds the thread running this method for the whole timeout before
            // polling starts.
            System.Threading.Thread.Sleep(timeout);

            DateTime endTime = DateTime.Now.Add(TimeSpan.FromMilliseconds(timeout));

            do
            {
                try
                {
                    var orbInformationApp = new ORB_Information();
                    await Task.Run(() => orbInformationApp = _orbClient.hello(_remoteAddress, _locationPrefix));

                    // Any identification that differs from the one read before the start counts as
                    // the application being up. Hello failures during the restart are ignored and
                    // polling continues.
                    if (!orbInformation.a_osIdentification.Equals(orbInformationApp.a_osIdentification))
                    {
                        break;
                    }
                }
                catch (Exception) { }
                await Task.Delay(100);
            } while (DateTime.Now < endTime);
        }

        /// <summary>
        /// Resets the device through the Device stub and waits 2 s. It then polls hello back to
        /// back until the identification differs from the one read before the reset, or until the
        /// deadline set at entry passes; that deadline includes the 2 s wait. If no change is seen,
        /// it returns without forcing flash mode and without an error.
        /// </summary>
        public async Task StartBootLoaderAsync(int timeout)
        {
            var orbInformation = new ORB_Information();
            int timeOut = (Environment.TickCount & Int32.MaxValue) + timeout;

            _logger.Trace($"StartBootLoaderAsync(timeOut:{timeout})");

            _logger.Trace($"StartBootLoaderAsync(.) First OrbClient.hello(remoteAddress:{_remoteAddress}, locatiotionPrefix:{_locationPrefix})");
            await Task.Run(() => orbInformation = _orbClient.hello(_remoteAddress, _locationPrefix));
            _logger.Trace($"StartBootLoaderAsync(.) First OrbClient.hello(.) Response => Identification: " + orbInformation.a_osIdentification + "Address: " + orbInformation.a_uiAddress.ToString());

            // Uses _systemAccess, which only ConnectSystem sets, and ConnectSystem runs only
            // during DetectDeviceAsync.
            _systemAccess.reset(1);
            await Task.Delay(2000);

            bool restarted = false;
            do
            {
                try
                {
                    var bootLoaderOrbInfo = new ORB_Information();
                    await Task.Run(() => bootLoaderOrbInfo = _orbClient.hello(_remoteAddress, _locationPrefix));
                    _logger.Trace($"StartBootLoaderAsync(.) Post Reset(1) OrbClient.hello(.) Response => Identification: " + bootLoaderOrbInfo.a_osIdentification + "Address: " + bootLoaderOrbInfo.a_uiAddress.ToString());
                    // A changed identification means the device has restarted. Forcing flash mode
                    // after the loop then holds it in the boot loader; its failure reaches the
                    // caller, as the loop's handler does not catch it.
                    if (!bootLoaderOrbInfo.a_osIdentification.Equals(orbInformation.a_osIdentification))
                    {
                        restarted = true;
                        break;
                    }

                }
                catch (Exception ex)
                {
                    _logger.Error($"StartBootLoaderAsync(.) Post Reset(1) _orbClient.hello Exception => " + ex.Message);
                }
            } while ((Environment.TickCount & Int32.MaxValue) < timeOut);

            if (restarted)
            {
                await ForceFlashModeAsync(this._remoteAddress, timeout);
            }
        }

        public void StartBootLoader(int timeout)
        {
            Task t = StartBootLoaderAsync(timeout);
            t.Wait();
            if (t.IsCanceled) { throw new Exception("StartBootLoaderAsync() failed!", t.Exception); }
        }

        /// <summary>
        /// Passes resetCode to the Device stub unchanged. Like StartBootLoaderAsync, it needs the
        /// Device object found during detection.
        /// </summary>
        public void ResetDevice(int resetCode)
        {
            try
            {
                _logger.Trace($"ResetDevice(resetCode -->{resetCode}<--");
                _systemAccess.reset(resetCode);
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "ResetDevice\tUnable to Reset Device\t");
                throw new Exception("Unable to Reset Device", ex);
            }
        }

        #region SOLLALIO.StdInterface.FlashControl

        /// <summary>
        /// Reads the name, version, build number and device type stored on the device, and logs
        /// them on success.
        /// </summary>
        public async Task<SOLLALIO.StdInterface.FlashControl.sApplicationInfo> GetApplicationInfoAsync()
        {
            var appInfo = new SOLLALIO.StdInterface.FlashControl.sApplicationInfo();
            try
            {
                _logger.Trace("GetApplicationInfoAsync");
                await Task.Run(() =>
                {
                    appInfo = _deviceAccess.getApplicationInfo();
                });
                _logger.Trace("GetApplicationInfoAsync\tAppInfo { Name:" + appInfo.Name + "; BuildNr:" + appInfo.BuildNr + "; DeviceType:" + appInfo.DeviceType + "; Version:" + appInfo.Version + "; }");
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "GetApplicationInfoAsync\tUnable to read Application Info");
                throw new Exception("Unable to read Application Info", ex);
            }
            return appInfo;
        }

        public SOLLALIO.StdInterface.FlashControl.sApplicationInfo GetApplicationInfo()
        {
            try
            {
                Task<SOLLALIO.StdInterface.FlashControl.sApplicationInfo> t = GetApplicationInfoAsync();
                t.Wait();
                return t.Result;
            }
            catch (Exception ex)
            {
                // t.Wait wraps the failure in an AggregateException whose inner exception is the
                // one thrown by GetApplicationInfoAsync. GetBaseException then reaches the
                // innermost EIOP_ExecException, and a VALUE_NOT_SET code becomes
                // ApplicationInfoNotSetException. This separates a device with no stored info from
                // other failures.
                if (ex.InnerException?.GetBaseException() is EIOP_ExecException execException && execException.SkeletonExecutionErrorCode == eSkeletonExecutionError.VALUE_NOT_SET)
                {
                    throw new ApplicationInfoNotSetException();
                }

                throw new Exception("Unable to read Application Info",ex);
            }
        }

        /// <summary>
        /// Writes the given info to the device. Both file writers call it last, after every packet
        /// has been sent.
        /// </summary>
        public async Task SetApplicationInfoAsync(SOLLALIO.StdInterface.FlashControl.sApplicationInfo appInfo)
        {
            try
            {
                _logger.Trace("SetApplicationInfoAsync\tAppInfo { Name:" + appInfo.Name + "; BuildNr:" + appInfo.BuildNr + "DeviceType:" + appInfo.DeviceType + ";Version:" + appInfo.Version + "; }");
                await Task.Run(() => _deviceAccess.setApplicationInfo(appInfo));
                _logger.Trace("SetApplicationInfoAsync\tApplication Info successfuly set");
            }
            catch (Exception ex)
            {
                _logger.Error(ex,"SetApplicationInfoAsync\tUnable to write Application Info");
                throw new Exception("Unable to write Application Info", ex);
            }
        }

        public void SetApplicationInfo(SOLLALIO.StdInterface.FlashControl.sApplicationInfo appInfo)
        {
            Task t = SetApplicationInfoAsync(appInfo);
            t.Wait();
            if (t.IsFaulted) { throw new Exception("Unable to write Application Info", t.Exception); }
        }

        public async Task<byte[]> GetDeviceTypesAsync()
        {
            byte[] deviceTypes = new byte[]{};
            try
            {
                _logger.Trace("GetDeviceTypesAsync");
                await Task.Run(() =>
                {
                    deviceTypes = _deviceAccess.getDeviceTypes();
                });
                _logger.Trace("GetDeviceTypesAsync\tDeviceTypes { " + FlashControl.ByteArrayToString(deviceTypes) + " }");
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "GetDeviceTypesAsync\tUnable to read Device Types");
                throw new Exception("Unable to read Device Types", ex);
            }
            return (deviceTypes);
        }

        public byte[] GetDeviceTypes()
        {
            try
            {
                Task<byte[]> t = GetDeviceTypesAsync();
                t.Wait();
                return t.Result;
            }
            catch (Exception ex)
            {
                // Same unwrapping as GetApplicationInfo, but VALUE_NOT_SET maps to
                // DeviceTypesNotSetException.
                if (ex.InnerException != null && ex.InnerException.GetBaseException() is EIOP_ExecException  && ((EIOP_ExecException)ex.InnerException.GetBaseException()).SkeletonExecutionErrorCode == eSkeletonExecutionError.VALUE_NOT_SET)
                {
                    throw new DeviceTypesNotSetException();
                }

                throw new Exception("Unable to read Device Types", ex);
            }
        }

        /// <summary>
        /// Sends the Authorization string along with the new type list.
        /// </summary>
        public async Task SetDeviceTypesAsync(byte[] deviceTypes)
        {
            try
            {
                _logger.Trace("SetDeviceTypesAsync\tDeviceTypes { " + FlashControl.ByteArrayToString(deviceTypes) + " }");
                await Task.Run(() => _deviceAccess.setDeviceTypes(deviceTypes, _authorization));
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "SetDeviceTypesAsync\tUnable to write Device Types");
                throw new Exception("Unable to write Device Types", ex);
            }
        }

        public void SetDeviceTypes(byte[] deviceTypes)
        {
            Task t = SetDeviceTypesAsync(deviceTypes);
            t.Wait();
            if (t.IsFaulted) {
                if (t.Exception != null)
                {
                    throw t.Exception;
                }
                throw new Exception("Calling the SetDeviceTypesAsync(deviceTypes) failed");
            }
        }

        /// <summary>
        /// Reads the device's list of accepted type bytes and passes if any of them equals type; an
        /// empty list fails. The mismatch exception is caught by the same handler and rethrown as
        /// Unable to compare Device Type. Callers therefore see one message for both a mismatch and
        /// a read failure.
        /// </summary>
        public async Task CheckDeviceTypeAsync(byte type)
        {
            bool match = false;

            byte[] deviceTypes = new byte[] { };

            _logger.Trace("CheckDeviceTypeAsync CheckType = 0x" + type.ToString("X"));

            try
            {
                await Task.Run(() =>
                {
                    deviceTypes = _deviceAccess.getDeviceTypes();
                });

                _logger.Trace("CheckDeviceTypeAsync: Read DeviceTypes { " + FlashControl.ByteArrayToString(deviceTypes) + " }");

                foreach (byte deviceType in deviceTypes)
                {
                    match |= deviceType == type;
                }

                if (!match)
                {
                    _logger.Trace("CheckDeviceTypeAsync: Device Type mismatch");
                    throw new Exception("Device Type mismatch");
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex,"CheckDeviceTypeAsync: Unable to compare Device Type");
                throw new Exception("Unable to compare Device Type",ex);
            }
        }

        public void CheckDeviceType(byte type)
        {
            try
            {
                CheckDeviceTypeAsync(type).Wait();
            }
            catch (Exception ex)
            {
                // A VALUE_NOT_SET reply while reading the types is reported as
                // ApplicationInfoNotSetException.
                if (ex.InnerException?.GetBaseException() is EIOP_ExecException execException && execException.SkeletonExecutionErrorCode == eSkeletonExecutionError.VALUE_NOT_SET)
                {
                    throw new ApplicationInfoNotSetException();
                }

                throw new Exception("Calling the async task CheckDeviceTypeAsync(type) faulted ",ex);
            }
        }

        public async Task<uint> GetDeviceIdAsync()
        {
            uint deviceId = 0xffffff;
            try
            {
                _logger.Trace("GetDeviceIdAsync");
                await Task.Run(() => deviceId = _deviceAccess.getDeviceId());
                _logger.Trace("GetDeviceIdAsync" + $"\tDeviceId --> 0x{deviceId:X8} <--");
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "GetDeviceIdAsync\tUnable to read Device Id");
                throw new Exception("Unable to read Device Id", ex);
            }
            return deviceId;
        }

        public uint GetDeviceId()
        {
            try
            {
                Task<uint> t = GetDeviceIdAsync();
                t.Wait();
                return t.Result;
            }
            catch (Exception ex)
            {
                // Same unwrapping pattern as GetApplicationInfo, giving DeviceIdNotSetException
                // for VALUE_NOT_SET.
                if (ex.InnerException != null && ex.InnerException.GetBaseException() is EIOP_ExecException && ((EIOP_ExecException)ex.InnerException.GetBaseException()).SkeletonExecutionErrorCode == eSkeletonExecutionError.VALUE_NOT_SET)
                {
                    throw new DeviceIdNotSetException();
                }

                throw new Exception("Unable to read DeviceId", ex);
            }
        }

        /// <summary>
        /// Like SetDeviceTypesAsync, passes the Authorization string along with the new id.
        /// </summary>
        public async Task SetDeviceIdAsync(uint deviceId)
        {
            try
            {
                _logger.Trace("SetDeviceIdAsync" + $"\tDeviceId = 0x{deviceId:X8}");
                await Task.Run(() => _deviceAccess.setDeviceId(deviceId, _authorization));
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "SetDeviceIdAsync\tUnable to write Device Types");
                throw new Exception("Unable to write Device Types", ex);
            }
        }

        public void SetDeviceId(uint deviceId)
        {
            Task t = SetDeviceIdAsync(deviceId);
            t.Wait();
            if (t.IsFaulted)
            {
                if (t.Exception != null)
                {
                    throw new Exception("SetDeviceIdAsync() call failed", t.Exception);
                }
                throw new Exception("SetDeviceIdAsync() call failed");
            }
        }

        /// <summary>
        /// Formats each byte as two lower-case hex digits with a 0x prefix and a trailing
        /// separator. For example, bytes 10 and 255 give 0x0a; 0xff; with a final space, and an
        /// empty array gives an empty string.
        /// </summary>
        public static string ByteArrayToString(byte[] bytes)
        {
            StringBuilder builder = new StringBuilder(bytes.Length * 2);
            foreach (byte b in bytes)
                builder.AppendFormat("0x{0:x2}; ", b);

            return builder.ToString();
        }
        #endregion
    }
}
