namespace Infragistics.WebUI.WebDataInput
{
	using System;

	/// <summary>
	/// The data of a click on a button: the action that posted it.
	/// </summary>
	public class ButtonEventArgs : EventArgs
	{
		private readonly ButtonPostBackAction action;

		/// <summary>
		/// Initializes a new instance for the action.
		/// </summary>
		public ButtonEventArgs(ButtonPostBackAction action)
		{
			this.action = action;
		}

		/// <summary>
		/// Gets the action that posted the click.
		/// </summary>
		public ButtonPostBackAction Action
		{
			get { return this.action; }
		}
	}
}
