using System.Web;
using System.Web.UI;
using Infragistics.WebUI.Shared;

namespace Infragistics.WebUI.WebDataInput
{
	/// <summary>
	/// Used to specify whether an invalid date was entered by user as a result 
	/// of InputMask or MinMax limits.
	/// </summary>
	public enum InvalidValueType
	{
		/// <summary>
		/// Indicates an error when the invalid value was the result of the user inputting the wrong value
		/// into a field with an input mask.
		/// </summary>
        Invalid,

		/// <summary>
		/// Indicates an error when the value entered by the user was outside of the minimum or maximum
		/// specified for the control.
		/// </summary>
        MinMaxLimit,
        
        /// <summary>
		/// Indicates an error when the value entered by the user was incorrect string which
		/// was outside of the fields string values set for the control or the fields has value that 
		/// is out of range for that field.
        /// </summary>
        FieldValue
	}
}
