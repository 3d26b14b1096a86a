namespace Infragistics.WebUI.Design
{
	using System;

	/// <summary>
	/// Names the XML namespace of a control's markup schema, for IntelliSense in a design host.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class IntellisenseTargetNamespaceAttribute : Attribute
	{
		private readonly string targetNamespace;

		/// <summary>
		/// Initializes a new instance with the namespace.
		/// </summary>
		/// <param name="targetNamespace">The XML namespace of the markup schema.</param>
		public IntellisenseTargetNamespaceAttribute(string targetNamespace)
		{
			this.targetNamespace = targetNamespace;
		}

		/// <summary>
		/// Gets the XML namespace of the markup schema.
		/// </summary>
		public string TargetNamespace
		{
			get { return this.targetNamespace; }
		}
	}
}
