using System;
using System.Reflection;

	[assembly: System.Reflection.AssemblyVersionAttribute("5.3.0.0")]
	[assembly: System.Reflection.AssemblyInformationalVersionAttribute("5.3.17206.0")]
	[assembly: System.Reflection.AssemblyFileVersionAttribute("5.3.17206.0")]
	internal static class AssemblyBuildInfo {
		public const string Version = "5.3.0.0";
		public const string FileVersion = "5.3.17206.0";
		public const string InformationalVersion = "5.3.17206.0";
		
		public const string Configuration = "Release";
		
		const string Major = "5";
		const string Minor = "3";
		const string BuildNumber = "17206";
		const string Revision = "0";
		
		const string GeneratedBuildNumber = "17206";
		const string ConditionalBuildNumber = "17206";
		const string InformationalSuffix = ".0";
	}
