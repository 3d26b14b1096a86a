using System;

namespace Infragistics.WebUI.Shared
{
	/// <summary>
	/// The kinds of project a product is licensed for.
	/// </summary>
	public enum ProductType
	{
		/// <summary>
		/// Licensed for both kinds of project.
		/// </summary>
		Both
	}

	/// <summary>
	/// A product that licenses a component: its name and the registry key that its installation
	/// writes.
	/// </summary>
	public abstract class UltraProductInfoBase
	{
		private readonly string productName;
		private readonly string registryKeyPath;
		private readonly string keyNumber;

		/// <summary>
		/// Initializes a new instance with the product's name and registry key.
		/// </summary>
		/// <param name="productName">The name of the product.</param>
		/// <param name="registryKeyPath">The key path below SOFTWARE.</param>
		/// <param name="keyNumber">The number appended to the key path.</param>
		protected UltraProductInfoBase(string productName, string registryKeyPath, string keyNumber)
		{
			this.productName = productName;
			this.registryKeyPath = registryKeyPath;
			this.keyNumber = keyNumber;
		}

		/// <summary>
		/// Gets the name of the product.
		/// </summary>
		public string ProductName
		{
			get { return this.productName; }
		}

		/// <summary>
		/// Gets the key path below SOFTWARE that the product's installation writes.
		/// </summary>
		public string RegistryKeyPath
		{
			get { return this.registryKeyPath; }
		}

		/// <summary>
		/// Gets the number appended to <see cref="RegistryKeyPath"/> to form the installation key.
		/// </summary>
		public string KeyNumber
		{
			get { return this.keyNumber; }
		}
	}

	/// <summary>
	/// A product of a given version that licenses a component.
	/// </summary>
	public class UltraProductInfo : UltraProductInfoBase
	{
		/// <summary>
		/// Initializes a new instance. Only the name and the key take part in the check; the Guid,
		/// the flag, the product type and the version describe the installed product.
		/// </summary>
		public UltraProductInfo(string productName, string registryKeyPath, string keyNumber, Guid productId,
			bool isProduct, ProductType productType, byte major, byte minor)
			: base(productName, registryKeyPath, keyNumber)
		{
		}
	}
}
