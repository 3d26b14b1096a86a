using System;

namespace Infragistics.WebUI.Shared
{
	/// <summary>
	/// Names the component that a licence covers and the products that license it; read by
	/// <see cref="UltraLicenseProvider"/>.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public abstract class UltraLicenseAttributeBase : Attribute
	{
		private readonly string componentName;

		/// <summary>
		/// Initializes a new instance for the named component.
		/// </summary>
		/// <param name="componentName">The name of the licensed component.</param>
		protected UltraLicenseAttributeBase(string componentName)
		{
			this.componentName = componentName;
		}

		/// <summary>
		/// Gets the name of the licensed component.
		/// </summary>
		public string ComponentName
		{
			get { return this.componentName; }
		}

		/// <summary>
		/// Gets the products whose installation licenses the component.
		/// </summary>
		public abstract UltraProductInfoBase[] LicensedWithProducts { get; }
	}
}
