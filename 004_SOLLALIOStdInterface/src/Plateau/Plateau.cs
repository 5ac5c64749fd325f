/*
 * Two mutable value types, each holding one set of readings. PlateauEntry keeps BiasVoltage,
 * Temperature and MeasCps. PlateauEntryExt adds BiasCurrent, CtrlCps and CosmicCps. Their
 * constructors only copy each argument into the matching field and do not check or convert
 * anything.
 */
using System;
using Selrelix.SOLLALIO.EmbeddedORB.EIOP;
using Selrelix.SOLLALIO.EmbeddedORB;

namespace SOLLALIO.StdInterface.Plateau
{
	public struct PlateauEntry
	{
		public PlateauEntry(Single p_fBiasVoltage, Single p_fTemperature, Single p_fMeasCps)
		{
			BiasVoltage = p_fBiasVoltage;
			this.Temperature = p_fTemperature;
			MeasCps = p_fMeasCps;
		}

		public Single BiasVoltage;
		public Single Temperature;
		public Single MeasCps;
	}

	public struct PlateauEntryExt
	{
		public PlateauEntryExt(Single p_fBiasVoltage, Single p_fTemperature, Single p_fBiasCurrent,
							Single p_fMeasCps, Single p_fCtrlCps, Single p_fCosmicCps)
		{
			BiasVoltage = p_fBiasVoltage;
			this.Temperature = p_fTemperature;
			BiasCurrent = p_fBiasCurrent;
			MeasCps = p_fMeasCps;
			CtrlCps = p_fCtrlCps;
			CosmicCps = p_fCosmicCps;
		}

		public Single BiasVoltage;
		public Single Temperature;
		public Single BiasCurrent;
		public Single MeasCps;
		public Single CtrlCps;
		public Single CosmicCps;

	}
}
