using Selrelix.SOLLALIO.EmbeddedORB;
using Selrelix.SOLLALIO.EmbeddedORB.EIOP;

namespace SOLLALIO.StdInterface.Measurement
{
	/// <summary>
	/// ORB common data type StdRadiometryData definition
	/// </summary>
	public struct StdRadiometryData
	{
		/// <summary>
		/// ORB common data type member implementation
		/// </summary>
		public byte BiasVoltageState;

		/// <summary>
		/// ORB common data type member implementation
		/// </summary>
		public float BiasVoltageFrontEndFb;

		/// <summary>
		/// ORB common data type member implementation
		/// </summary>
		public uint ComponentCode;

		/// <summary>
		/// ORB common data type member implementation
		/// </summary>
		public uint ServiceCode;

		/// <summary>
		/// ORB common data type member implementation
		/// </summary>
		public byte NE107_Status;

		/// <summary>
		/// ORB common data type member implementation
		/// </summary>
		public byte DeviceState;

		/// <summary>
		/// ORB common data type member implementation
		/// </summary>
		public byte CounterStatus;

		/// <summary>
		/// ORB common data type member implementation
		/// </summary>
		public uint CountsMeasCh;

		/// <summary>
		/// ORB common data type member implementation
		/// </summary>
		public uint CountsControlCh;

		/// <summary>
		/// ORB common data type member implementation
		/// </summary>
		public uint CountsCosmicCh;

		/// <summary>
		/// ORB common data type member implementation
		/// </summary>
		public uint CountsRidCh;

		/// <summary>
		/// ORB common data type member implementation
		/// </summary>
		public uint TotalTicks;

		/// <summary>
		/// ORB common data type member implementation
		/// </summary>
		public float ProductTemperature;
		/// <summary>
		/// ORB common data type member implementation
		/// </summary>
		public float DeviceTemperature;

		/// <summary>
		/// Constructor of the ORB data type
		/// </summary>
		/// <param name="p_btBiasVoltageState">initial value for the attribute: BiasVoltageState</param>
		/// <param name="p_fBiasVoltageFrontEndFb">initial value for the attribute: BiasVoltageFrontEndFb</param>
		/// <param name="p_uiComponentCode">initial value for the attribute: ComponentCode</param>
		/// <param name="p_uiServiceCode">initial value for the attribute: ServiceCode</param>
		/// <param name="p_btNE107_Status">initial value for the attribute: NE107_Status</param>
		/// <param name="p_btDeviceState">initial value for the attribute: DeviceState</param>
		/// <param name="p_btCounterStatus">initial value for the attribute: CounterStatus</param>
		/// <param name="p_uiCountsMeasCh">initial value for the attribute: CountsMeasCh</param>
		/// <param name="p_uiCountsControlCh">initial value for the attribute: CountsControlCh</param>
		/// <param name="p_uiCountsCosmicCh">initial value for the attribute: CountsCosmicCh</param>
		/// <param name="p_uiCountsRidCh">initial value for the attribute: CountsRidCh</param>
		/// <param name="p_uiTotalTicks">initial value for the attribute: TotalTicks</param>
		/// <param name="p_fProductTemperature">initial value for the attribute: ProductTemperature</param>
		/// <param name="p_fDeviceTemperature">initial value for the attribute: DeviceTemperature</param>
		public StdRadiometryData(byte p_btBiasVoltageState, float p_fBiasVoltageFrontEndFb, uint p_uiComponentCode, uint p_uiServiceCode, byte p_btNE107_Status, byte p_btDeviceState, byte p_btCounterStatus, uint p_uiCountsMeasCh, uint p_uiCountsControlCh, uint p_uiCountsCosmicCh, uint p_uiCountsRidCh, uint p_uiTotalTicks, float p_fProductTemperature, float p_fDeviceTemperature)
		{
		    // The field order here matches the order in which the stubs read the reply packet.
		    this.BiasVoltageState = p_btBiasVoltageState;
			this.BiasVoltageFrontEndFb = p_fBiasVoltageFrontEndFb;
			this.ComponentCode = p_uiComponentCode;
			this.ServiceCode = p_uiServiceCode;
			this.NE107_Status = p_btNE107_Status;
			this.DeviceState = p_btDeviceState;
			this.CounterStatus = p_btCounterStatus;
			this.CountsMeasCh = p_uiCountsMeasCh;
			this.CountsControlCh = p_uiCountsControlCh;
			this.CountsCosmicCh = p_uiCountsCosmicCh;
			this.CountsRidCh = p_uiCountsRidCh;
			this.TotalTicks = p_uiTotalTicks;
			this.ProductTemperature = p_fProductTemperature;
			this.DeviceTemperature = p_fDeviceTemperature;
		}
	}
}
