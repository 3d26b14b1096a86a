using System;

namespace Infragistics.WebUI.Shared
{
	[AttributeUsage(AttributeTargets.Class)]
	internal sealed class UltraLicenseAttribute : UltraLicenseAttributeBase
	{
		/// <summary>
		/// Built once in the static constructor and shared by every instance; the getter hands out
		/// this same array on every call.
		/// </summary>
		static private readonly UltraProductInfoBase[] products;

		static UltraLicenseAttribute()
		{
			// The version string must match AssemblyVersion in AssemblyVersion.cs, or the derived
			// key suffixes stop matching the release.
			System.Version assemblyVersion = new System.Version ( "12.1.20121.2236" );
			// The cast to byte keeps only the low eight bits, so a component above 255 would wrap
			// around; 12 and 1 pass unchanged.
			byte major = (byte)assemblyVersion.Major;
			byte minor = (byte)assemblyVersion.Minor;

			// Use a calculated regKeyVersion instead of using a hard-coded value. 
			// To calculate the correct regKey version, this calculation uses the 
			// assembly's major and minor version numbers to determine an output 
			// value that matches the version numbers in the assembly name (shown 
			// in the Add Reference dialog box in Visual Studio, for example).			
			int regKeyNum1 = major * 2 + minor - 23 + 14;
			// For 12.1 the first suffix is 12 * 2 + 1 - 23 + 14 = 16 and this second one is 16 - 3
			// = 13.
			int regKeyNum2 = regKeyNum1 - 3;
			// The "00" format pads to two digits, so 16 gives "16" and a value of 5 would give
			// "05"; each prefix below is joined to exactly two digits.
			string versionRegString = regKeyNum1.ToString("00");
			string oldVersionRegString = regKeyNum2.ToString("00");
			// The same product type, major and minor are passed to every entry, so the entries
			// differ only in name, key path, key number and Guid.
			ProductType productType = ProductType.Both;
			// Every newer-suffix entry has a twin with the same path and Guid but a different
			// prefix and the older suffix, so either key number is accepted. Removing a twin drops
			// the installs that match it.
			products = new UltraProductInfoBase[]
					{
						// Desktop Builds
						new UltraProductInfo("NetAdvantage Ultimate", @"Infragistics\NetAdvantage\CLR2x", "91"+versionRegString, new Guid(0xB61E6CFB, 0xCDE6, 0x4E42, 0x91, 0x64, 0x0F, 0xBC, 0xBA, 0xA8, 0xA7, 0xA9), 
							true, productType, major, minor),
						new UltraProductInfo("NetAdvantage Ultimate", @"Infragistics\NetAdvantage\CLR3x", "91"+versionRegString, new Guid(0x0D4F3CEC, 0x1B84, 0x4990, 0x99, 0x0B, 0x8A, 0x4B, 0x81, 0x59, 0xA8, 0xB5), 
							true, productType, major, minor),
						new UltraProductInfo("NetAdvantage Ultimate", @"Infragistics\NetAdvantage\CLR4x", "91"+versionRegString, new Guid(0xFF3F5058, 0xC056, 0x4108, 0xA5, 0x1A, 0xC4, 0x6E, 0x74, 0x73, 0xA3, 0x80), 
							true, productType, major, minor),
						// The following three UltraProductInfo items duplicate 
						// the three previous and were added to address the 
						// FB opened to handle the fact that shipping .NET 2.0 product
						// DLLs were built using earlier 2.0 code that resulted in the Reg
						// key version ending in 2 instead of 3. For example, v110260R2.260 dlls
						// created registry key SOFTWARE\Wow6432Node\Infragistics\NetAdvantage\CLR3x52102.
						// Note that the ending number is 52102 instead of 52103.
						new UltraProductInfo("NetAdvantage Ultimate", @"Infragistics\NetAdvantage\CLR2x", "52"+oldVersionRegString, new Guid(0xB61E6CFB, 0xCDE6, 0x4E42, 0x91, 0x64, 0x0F, 0xBC, 0xBA, 0xA8, 0xA7, 0xA9), 
							true, productType, major, minor),
						new UltraProductInfo("NetAdvantage Ultimate", @"Infragistics\NetAdvantage\CLR3x", "52"+oldVersionRegString, new Guid(0x0D4F3CEC, 0x1B84, 0x4990, 0x99, 0x0B, 0x8A, 0x4B, 0x81, 0x59, 0xA8, 0xB5), 
							true, productType, major, minor),
						new UltraProductInfo("NetAdvantage Ultimate", @"Infragistics\NetAdvantage\CLR4x", "52"+oldVersionRegString, new Guid(0xFF3F5058, 0xC056, 0x4108, 0xA5, 0x1A, 0xC4, 0x6E, 0x74, 0x73, 0xA3, 0x80), 
							true, productType, major, minor),				
						new UltraProductInfo("NetAdvantage for ASP.NET", @"Infragistics\NetAdvantage\Net\Self\ASP.NET\CLR2x", "47"+versionRegString, new Guid("DF412E84-7A79-4c9c-A778-D9A721DE2D2F"), 
							true, productType, major, minor),
						new UltraProductInfo("NetAdvantage for ASP.NET", @"Infragistics\NetAdvantage\Net\Self\ASP.NET\CLR3x", "47"+versionRegString, new Guid("2504C93F-93A5-49bb-812A-4F8C9E339616"), 
							true, productType, major, minor),
						new UltraProductInfo("NetAdvantage for ASP.NET", @"Infragistics\NetAdvantage\Net\Self\ASP.NET\CLR4x", "47"+versionRegString, new Guid("35F6F8BC-92E0-4FC2-93DA-1542E20F423F"), 
							true, productType, major, minor),
						// The following three UltraProductInfo items duplicate 
						// the three previous and were added to address the 
						// FB opened to handle the fact that shipping .NET 2.0 product
						// DLLs were built using earlier 2.0 code that resulted in the Reg
						// key version ending in 2 instead of 3. For example, v110260R2.260 dlls
						// created registry key SOFTWARE\Wow6432Node\Infragistics\NetAdvantage\CLR3x52102.
						// Note that the ending number is 52102 instead of 52103.
						new UltraProductInfo("NetAdvantage for ASP.NET", @"Infragistics\NetAdvantage\Net\Self\ASP.NET\CLR2x", "26"+oldVersionRegString, new Guid("DF412E84-7A79-4c9c-A778-D9A721DE2D2F"), 
							true, productType, major, minor),
						new UltraProductInfo("NetAdvantage for ASP.NET", @"Infragistics\NetAdvantage\Net\Self\ASP.NET\CLR3x", "26"+oldVersionRegString, new Guid("2504C93F-93A5-49bb-812A-4F8C9E339616"), 
							true, productType, major, minor),
						new UltraProductInfo("NetAdvantage for ASP.NET", @"Infragistics\NetAdvantage\Net\Self\ASP.NET\CLR4x", "26"+oldVersionRegString, new Guid("35F6F8BC-92E0-4FC2-93DA-1542E20F423F"), 
							true, productType, major, minor),
						new UltraProductInfo("NetAdvantage for .NET", @"Infragistics\NetAdvantage\Net\CLR2x", "92"+versionRegString, new Guid("FCF31B8B-A325-4C88-9D25-889697B7902C"), 
							true, productType, major, minor),
						new UltraProductInfo("NetAdvantage for .NET", @"Infragistics\NetAdvantage\Net\CLR3x", "92"+versionRegString, new Guid("5DEBFEDC-01EA-40c5-8E82-1BC473248E95"), 
							true, productType, major, minor),
						// The following three UltraProductInfo items duplicate 
						// the three previous and were added to address the 
						// FB opened to handle the fact that shipping .NET 2.0 product
						// DLLs were built using earlier 2.0 code that resulted in the Reg
						// key version ending in 2 instead of 3. For example, v110260R2.260 dlls
						// created registry key SOFTWARE\Wow6432Node\Infragistics\NetAdvantage\CLR3x52102.
						// Note that the ending number is 52102 instead of 52103.
						new UltraProductInfo("NetAdvantage for .NET", @"Infragistics\NetAdvantage\Net\CLR2x", "53"+oldVersionRegString, new Guid("FCF31B8B-A325-4C88-9D25-889697B7902C"), 
							true, productType, major, minor),
						new UltraProductInfo("NetAdvantage for .NET", @"Infragistics\NetAdvantage\Net\CLR3x", "53"+oldVersionRegString, new Guid("5DEBFEDC-01EA-40c5-8E82-1BC473248E95"), 
							true, productType, major, minor),
						new UltraProductInfo("NetAdvantage Select", @"Infragistics\NetAdvantage\Net\Full\CLR2x", "93"+versionRegString, new Guid("65FF9BF3-D092-44AE-8DF9-7538186926DD"), 
							true, productType, major, minor),
						new UltraProductInfo("NetAdvantage Select", @"Infragistics\NetAdvantage\Net\Full\CLR3x", "93"+versionRegString, new Guid("99BEC9DA-FA15-4a26-8095-EC3CF1DEFA2A"), 
							true, productType, major, minor),
						new UltraProductInfo("NetAdvantage Select", @"Infragistics\NetAdvantage\Net\Full\CLR4x", "93"+versionRegString, new Guid("0EAA6A3D-8E4F-40DA-9876-6BFAC3C9659D"), 
							true, productType, major, minor),
						// The following three UltraProductInfo items duplicate the three previous 
						// and were added to address the FB opened to handle the fact that 
						// shipping .NET 2.0 product DLLs were built using earlier 2.0 code that 
						// resulted in the Reg key version ending in 2 instead of 3. For example, 
						// v110260R2.260 dlls created registry key SOFTWARE\Wow6432Node\Infragistics\NetAdvantage\CLR3x52102.
						// Note that the ending number is 52102 instead of 52103.
						new UltraProductInfo("NetAdvantage Select", @"Infragistics\NetAdvantage\Net\Full\CLR2x", "54"+oldVersionRegString, new Guid("65FF9BF3-D092-44AE-8DF9-7538186926DD"), 
							true, productType, major, minor),
						new UltraProductInfo("NetAdvantage Select", @"Infragistics\NetAdvantage\Net\Full\CLR3x", "54"+oldVersionRegString, new Guid("99BEC9DA-FA15-4a26-8095-EC3CF1DEFA2A"), 
							true, productType, major, minor),
						new UltraProductInfo("NetAdvantage Select", @"Infragistics\NetAdvantage\Net\Full\CLR4x", "54"+oldVersionRegString, new Guid("0EAA6A3D-8E4F-40DA-9876-6BFAC3C9659D"), 
							true, productType, major, minor),
						new UltraProductInfo("NetAdvantage Web Client", @"Infragistics\NetAdvantage\Net\Full\ASP.NET\CLR2x", "94"+versionRegString, new Guid("97A06D93-5B3B-47F6-9574-8E468CD26A79"), 
							true, productType, major, minor),
						new UltraProductInfo("NetAdvantage Web Client", @"Infragistics\NetAdvantage\Net\Full\ASP.NET\CLR3x", "94"+versionRegString, new Guid("B3910BE2-00A6-4bfa-ADC3-7691CA93A38B"), 
							true, productType, major, minor),
						new UltraProductInfo("NetAdvantage Web Client", @"Infragistics\NetAdvantage\Net\Full\ASP.NET\CLR4x", "94"+versionRegString, new Guid("A6864099-FAEB-4D9F-BE75-B88B4BF1423F"), 
							true, productType, major, minor),
						// The following three UltraProductInfo items duplicate 
						// the three previous and were added to address the 
						// FB opened to handle the fact that shipping .NET 2.0 product
						// DLLs were built using earlier 2.0 code that resulted in the Reg
						// key version ending in 2 instead of 3. For example, v110260R2.260 dlls
						// created registry key SOFTWARE\Wow6432Node\Infragistics\NetAdvantage\CLR3x52102.
						// Note that the ending number is 52102 instead of 52103.
						new UltraProductInfo("NetAdvantage Web Client", @"Infragistics\NetAdvantage\Net\Full\ASP.NET\CLR2x", "55"+oldVersionRegString, new Guid("97A06D93-5B3B-47F6-9574-8E468CD26A79"), 
							true, productType, major, minor),
						new UltraProductInfo("NetAdvantage Web Client", @"Infragistics\NetAdvantage\Net\Full\ASP.NET\CLR3x", "55"+oldVersionRegString, new Guid("B3910BE2-00A6-4bfa-ADC3-7691CA93A38B"), 
							true, productType, major, minor),
						new UltraProductInfo("NetAdvantage Web Client", @"Infragistics\NetAdvantage\Net\Full\ASP.NET\CLR4x", "55"+oldVersionRegString, new Guid("A6864099-FAEB-4D9F-BE75-B88B4BF1423F"), 
							true, productType, major, minor),
					};
		}

		/// <summary>
		/// componentName is passed on unchanged; the product list itself is fixed for all
		/// components.
		/// </summary>
		internal UltraLicenseAttribute(string componentName)
			: base( componentName )
		{
		}

		/// <summary>
		/// Returns the shared static array rather than a copy, so a caller that writes into it
		/// changes the list for every component.
		/// </summary>
		public override UltraProductInfoBase[] LicensedWithProducts
		{
			get 
			{ 
				return products; 
			}
		}
	}
}
