/*
 * Declares an empty, parameterless attribute applied to the assembly in AssemblyVersion.cs.
 */
namespace System.Drawing
{
	[AttributeUsage(AttributeTargets.Assembly)]
	internal class BitmapSuffixInSameAssemblyAttribute : Attribute
	{
		public BitmapSuffixInSameAssemblyAttribute()
		{
		}
	}
}
