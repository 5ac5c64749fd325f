using Selrelix.SOLLALIO.EmbeddedORB;
using Selrelix.SOLLALIO.EmbeddedORB.EIOP;

namespace SOLLALIO.StdInterface.Measurement
{
	/// <summary>
	/// ORB common data type StdPV definition
	/// </summary>
	public struct StdPV
	{
		/// <summary>
		/// ORB common data type member implementation
		/// </summary>
		public float Value;
		/// <summary>
		/// ORB common data type member implementation
		/// </summary>
		public byte Status;

		/// <summary>
		/// Constructor of the ORB data type
		/// </summary>
		/// <param name="p_fValue">initial value for the attribute: Value</param>
		/// <param name="p_btStatus">initial value for the attribute: Status</param>
		public StdPV(float p_fValue, byte p_btStatus)
		{
		    // Value is the float PV reading; Status is the byte that follows it on the wire.
		    this.Value = p_fValue;
			this.Status = p_btStatus;
		}
	}
}
