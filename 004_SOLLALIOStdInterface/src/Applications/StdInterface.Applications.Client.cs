using System;
using Selrelix.SOLLALIO.EmbeddedORB;
using Selrelix.SOLLALIO.EmbeddedORB.EIOP;

/// <summary>
/// Declares a the types of the Remote Services Interface Applications, used to proxy all access to the 
/// remote service interface and to define the funtion codes for all methods and properties.
/// 
/// This file is generated as StdInterface.Applications.cs from the Applications.xml.
/// It implements all method and propterty stubs as they are identified via the XML file.
/// </summary>
namespace SOLLALIO.StdInterface.Applications
{
	// Interface declaration for the Applications interface
	public interface IEaoApplications
	{
		#region Remote propterty declarations for Applications
		// Property TargetDeviceType (Byte)
		byte TargetDeviceType
		{
			// The device type is one byte; set and get go through separate function codes.
			get;
			set;
		}

		// Property TargetApplicationName (String_16)
		string TargetApplicationName
		{
			// The name is a String_16 in the remote interface definition.
			get;
			set;
		}

		// Property ProgressBar (Float)
		float ProgressBar
		{
			// The progress value can only be read; there is no set function code for it.
			get;
		}
		#endregion

		#region Remote method declarations for Applications
		// Method getNumOfApplications
		void getNumOfApplications(out byte returnUByte);
		// Method getDeviceType
		void getDeviceType(out byte returnUByte, byte appNumber);
		// Method getApplicationName
		void getApplicationName(out string returnString16, byte appNumber);
		// Method flashTargetApplication
		void flashTargetApplication();
		// Method cancelTargetApplication
		void cancelTargetApplication();
		#endregion
	}

	// Function codes as defined for the Applications interface
	internal enum eApplicationsFunctionCodes
	{
		/// <summary>
		/// These values must match the function codes the remote Applications interface expects;
		/// changing one breaks that call.
		/// </summary>
		eApplicationsFC_get_TargetDeviceType		= -1570759816,
		eApplicationsFC_set_TargetDeviceType		= -1691765572,
		eApplicationsFC_get_TargetApplicationName	= 576633457,
		eApplicationsFC_set_TargetApplicationName	= -1717451811,
		eApplicationsFC_get_ProgressBar				= -1824585177,
		eApplicationsFC_getNumOfApplications		= 377593120,
		eApplicationsFC_getDeviceType				= -811698340,
		eApplicationsFC_getApplicationName			= 1463398664,
		eApplicationsFC_flashTargetApplication		= 1658883341,
		eApplicationsFC_cancelTargetApplication		= 720771386,
	}
}
