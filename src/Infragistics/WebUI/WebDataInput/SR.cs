namespace Infragistics.WebUI.WebDataInput
{
	using System;
	using System.ComponentModel;
	using System.Resources;

	/// <summary>
	/// The localized strings of the assembly, from the resources named by <see cref="AssemblyRef.BaseResourceName"/>.
	/// </summary>
	internal static class SR
	{
		private static readonly ResourceManager Resources = new ResourceManager(AssemblyRef.BaseResourceName, typeof(SR).Assembly);

		/// <summary>
		/// Returns the localized string of the name, or null for an unknown name.
		/// </summary>
		internal static string GetString(string name)
		{
			return Resources.GetString(name);
		}
	}

	/// <summary>
	/// A description whose text is the localized string of its name.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	internal sealed class LocalizedDescriptionAttribute : DescriptionAttribute
	{
		/// <summary>
		/// Initializes a new instance with the name of the string.
		/// </summary>
		public LocalizedDescriptionAttribute(string name)
			: base(name)
		{
		}

		/// <summary>
		/// Gets the localized string, or the name where the resources have none.
		/// </summary>
		public override string Description
		{
			get { return SR.GetString(this.DescriptionValue) ?? this.DescriptionValue; }
		}
	}

	/// <summary>
	/// A category whose text is the localized string of its name.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	internal sealed class LocalizedCategoryAttribute : CategoryAttribute
	{
		/// <summary>
		/// Initializes a new instance with the name of the string.
		/// </summary>
		public LocalizedCategoryAttribute(string name)
			: base(name)
		{
		}

		/// <summary>
		/// Returns the localized string of the name, or null where the resources have none.
		/// </summary>
		protected override string GetLocalizedString(string value)
		{
			return SR.GetString(value);
		}
	}
}
