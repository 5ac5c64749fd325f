/*
 * Value types that carry the assembly, production and test records between the access object and
 * the skeleton, which copies them field by field to and from packets.
 */
using System;
namespace SOLLALIO.StdInterface.AssemblyParts
{
	/// <summary>
	/// The constructor's parameter order is the wire order the skeleton reads. Reordering the
	/// parameters would silently swap same-typed fields such as the three strings.
	/// </summary>
	public struct AssemblyInfo
	{
		public System.String Company;
		public System.String Name;
		public System.String IdentNumber;
		public System.Int32 Revision;
		public System.Int32 Compatibility;

		public AssemblyInfo(System.String p_osCompany,System.String p_osName,System.String p_osIdentNumber,System.Int32 p_iRevision,System.Int32 p_iCompatibility)
		{
			Company = p_osCompany;
			Name = p_osName;
			IdentNumber = p_osIdentNumber;
			Revision = p_iRevision;
			Compatibility = p_iCompatibility;
		}
	}
	
	public struct ProductionInfo
	{
		public System.String Company;
		public System.String SerialNr;
		public System.String Date;

		public ProductionInfo(System.String p_osCompany,System.String p_osSerialNr,System.String p_osDate)
		{
			Company = p_osCompany;
			SerialNr = p_osSerialNr;
			Date = p_osDate;
		}
	}
	
	/// <summary>
	/// The test counts are stored as given; nothing here requires SuccessfulTests plus FailedTests
	/// to equal TotalTests.
	/// </summary>
	public struct TestInfo
	{
		public System.String SoftwareName;
		public System.String SoftwareID;
		public System.String SoftwareVersion;
		public System.String AdapterID;
		public System.Int32 AdapterRevision;
		public System.Int32 TotalTests;
		public System.Int32 SuccessfulTests;
		public System.Int32 FailedTests;
		public System.String Result;

		public TestInfo(System.String p_osSoftwareName,System.String p_osSoftwareID,System.String p_osSoftwareVersion,System.String p_osAdapterID,System.Int32 p_iAdapterRevision,System.Int32 p_iTotalTests,System.Int32 p_iSuccessfulTests,System.Int32 p_iFailedTests,System.String p_osResult)
		{
			SoftwareName = p_osSoftwareName;
			SoftwareID = p_osSoftwareID;
			SoftwareVersion = p_osSoftwareVersion;
			AdapterID = p_osAdapterID;
			AdapterRevision = p_iAdapterRevision;
			TotalTests = p_iTotalTests;
			SuccessfulTests = p_iSuccessfulTests;
			FailedTests = p_iFailedTests;
			Result = p_osResult;
		}
	}
}
