/*
 * Holds compile-time version, naming and signing constants for the assembly, and builds fully
 * qualified assembly names from them. Version and FileVersion repeat MajorMinor, Build and
 * Revision joined with dots, so all of them must change together. Because these are const fields,
 * their values are copied into any assembly that uses them and only change there after that
 * assembly is recompiled.
 */
using System;

namespace Infragistics.Reports.Licensing
{
	/// <summary>
	/// Class containing assembly version and build constants.
	/// </summary>
	// NOTE: this is a GENERATED file - any changes made to this file will be lost so please don't modify any existing entries in this list
	public static class AssemblyVersion
	{
		/// <summary>
		/// The assembly major and minor version.
		/// </summary>
		public const string MajorMinor = "12.1";

		/// <summary>
		/// The builds since beginning of the year for the assembly.
		/// </summary>
		public const string Build = "20121";

		/// <summary>
		/// The revision for the assembly.
		/// </summary>
		public const string Revision = "1014";

		/// <summary>
		/// The version string for the assembly.
		/// </summary>
		public const string Version = "12.1.20121.1014";

		/// <summary>
		/// The assembly version string.
		/// </summary>
		public const string FileVersion = "12.1.20121.1014";

		/// <summary>
		/// The assembly Company Name.
		/// </summary>
		public const string CompanyName = "Infragistics Inc.";

		/// <summary>
		/// The year in which the assemlby was first published.
		/// </summary>
		public const string EndCopyrightYear = "2012";

		/// <summary>
		/// The assembly copyright notice.
		/// </summary>
		public const string Copyright = "Copyright © 2012";

		/// <summary>
		/// The contract version of our satellite assemblies.
		/// </summary>
		public const string SatelliteContractVersion = "12.1.0.0";

		/// <summary>
		/// The assembly Build Configuration - Debug or Release.
		/// </summary>
		public const string Configuration = "Release";

		internal const string AssemblyNamePrefix = "LordeDex";
		internal const string SilverlightAssemblyNamePrefix = "InfragisticsSL5";
		internal const string AssemblyNameSuffix = ".v12.1";
		/// <summary>
		/// The assembly Sign Key.
		/// </summary>
		public const string SignKey = "0024000004800000A12455BF5ED00CA8D917C9D8F0E43A0E0E77E14AC69381D5DA9E5B6D509C49759A1D101C614A7480AC4BA043E339E25AD4779B0E876214FEB9362651A64CAC9D9BC985B0EA74241B43BCCED3C9EA59FDAD99B0BB3C4DF798D50EC1FC554499789E99A2DEE7484C295808D345EE2CEB63F742CB0629FFB5B8A00AFC84A52C8533ED6BBC71FAF3E9FC81EA5C31525B9EB73D1BA6AF3B689787";
		/// <summary>
		/// The assembly Sign Key for the NetAdvantage Infragistics.Models Assembles.
		/// </summary>
		public const string SignKeyModels = "0024000004800000A12455BF5ED00CA8D917C9D8F0E43A0E0E77E14AC69381D5DA9E5B6D509C49759A1D101C614A7480AC4BA043E339E25AD4779B0E876214FEB9362651A64CAC9D9BC985B0EA74241B43BCCED3C9EA59FDAD99B0BB3C4DF798D50EC1FC554499789E99A2DEE7484C295808D345EE2CEB63F742CB0629FFB5B8A00AFC84A52C8533ED6BBC71FAF3E9FC81EA5C31525B9EB73D1BA6AF3B689787";
		/// <summary>
		/// The assembly signing publish key token.
		/// </summary>
		public const string PublicKeyToken = "7dd5c3163f2cd0cb";
		internal const string ProductTitleSuffix = "";
		/// <summary>
		/// The product title is built from the base title and ProductTitleSuffix at compile time.
		/// </summary>
		internal const string AssemblyProduct = "Infragistics NetAdvantage Reporting" + ProductTitleSuffix;

		/// <summary>
		/// Builds a fully qualified assembly name: for a name N it returns "N, Version=" followed
		/// by Version, ", Culture=neutral, PublicKeyToken=" and PublicKeyToken. The result can be
		/// passed wherever .NET expects a full assembly display name.
		/// </summary>
		internal static string GetFullName(string name)
		{
			return name + ", Version=" + Version + ", Culture=neutral, PublicKeyToken=" + PublicKeyToken;
		}
	}
}
