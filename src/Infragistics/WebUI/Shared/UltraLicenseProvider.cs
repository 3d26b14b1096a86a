using System;
using System.ComponentModel;
using Microsoft.Win32;

namespace Infragistics.WebUI.Shared
{
	/// <summary>
	/// Grants a licence for a type marked with an <see cref="UltraLicenseAttributeBase"/> when the
	/// local machine's registry holds the installation key of one of its products.
	/// </summary>
	public class UltraLicenseProvider : LicenseProvider
	{
		private static readonly string[] Roots = { @"SOFTWARE\", @"SOFTWARE\Wow6432Node\" };

		/// <summary>
		/// Gets a licence for the type, or null (a <see cref="LicenseException"/> where exceptions are
		/// allowed) when no product of the type is installed.
		/// </summary>
		public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
		{
			UltraLicenseAttributeBase attribute = (UltraLicenseAttributeBase)Attribute.GetCustomAttribute(type, typeof(UltraLicenseAttributeBase));

			if ( attribute != null )
			{
				foreach ( UltraProductInfoBase product in attribute.LicensedWithProducts )
				{
					foreach ( string root in Roots )
					{
						using ( RegistryKey key = Registry.LocalMachine.OpenSubKey(root + product.RegistryKeyPath + product.KeyNumber) )
						{
							if ( key != null )
								return new UltraLicense(product.ProductName);
						}
					}
				}
			}

			if ( allowExceptions )
				throw new LicenseException(type, instance, "No licensed product of " + type.Name + " is installed on this machine.");

			return null;
		}

		private sealed class UltraLicense : License
		{
			private readonly string key;

			public UltraLicense(string key)
			{
				this.key = key;
			}

			public override string LicenseKey
			{
				get { return this.key; }
			}

			public override void Dispose()
			{
			}
		}
	}
}
