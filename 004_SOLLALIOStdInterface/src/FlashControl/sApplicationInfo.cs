using System;
using Selrelix.SOLLALIO.EmbeddedORB;
using Selrelix.SOLLALIO.EmbeddedORB.EIOP;

namespace SOLLALIO.StdInterface.FlashControl
{
	/// <summary>
	/// ORB common data type sApplicationInfo definition
	/// </summary>
	public struct sApplicationInfo
	{
		/// <summary>
		/// ORB common data type member implementation
		/// </summary>
		public string Name;

		/// <summary>
		/// ORB common data type member implementation
		/// </summary>
		public string Version;

		/// <summary>
		/// ORB common data type member implementation
		/// </summary>
		public string BuildNr;
		/// <summary>
		/// ORB common data type member implementation
		/// </summary>
		public byte DeviceType;

		/// <summary>
		/// Constructor of the ORB data type
		/// </summary>
		/// <param name="p_osName">initial value for the attribute: Name</param>
		/// <param name="p_osVersion">initial value for the attribute: Version</param>
		/// <param name="p_osBuildNr">initial value for the attribute: BuildNr</param>
		/// <param name="p_btDeviceType">initial value for the attribute: DeviceType</param>
		public sApplicationInfo(string p_osName, string p_osVersion, string p_osBuildNr, byte p_btDeviceType)
		{
		    // Fields hold the decoded wire values as given; no length or range checks are made
		    // here.
		    this.Name = p_osName;
			this.Version = p_osVersion;
			this.BuildNr = p_osBuildNr;
			this.DeviceType = p_btDeviceType;
		}
	}
}
