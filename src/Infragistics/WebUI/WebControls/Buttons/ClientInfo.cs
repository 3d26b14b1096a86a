namespace Infragistics.WebUI.WebControls.Buttons
{
	using System;
	using System.Globalization;
	using System.Web;

	/// <summary>
	/// What the browser of the request is, read from its user agent.
	/// </summary>
	public class ClientInfo
	{
		private readonly string userAgent;
		private readonly bool upLevel;

		/// <summary>
		/// Initializes a new instance for the request; without one, for a browser that is not known.
		/// </summary>
		internal ClientInfo(HttpRequest request)
		{
			this.userAgent = ( request != null ) ? request.UserAgent ?? string.Empty : string.Empty;

			// Mozilla/4 and later, and what the browser definitions know to run script.
			double version;
			this.upLevel = this.userAgent.StartsWith("Mozilla/", StringComparison.Ordinal)
					&& double.TryParse(this.Token("Mozilla/"), NumberStyles.Float, CultureInfo.InvariantCulture, out version) && version >= 4
				|| request != null && request.Browser.EcmaScriptVersion.Major >= 1;
		}

		/// <summary>
		/// Gets whether the browser runs on Windows XP or a later Windows, whose theme draws rounded buttons.
		/// </summary>
		public bool IsXP
		{
			get
			{
				double version;
				return double.TryParse(this.Token("Windows NT "), NumberStyles.Float, CultureInfo.InvariantCulture, out version) && version >= 5.1;
			}
		}

		/// <summary>
		/// Gets whether the browser is Netscape or its successor Firefox.
		/// </summary>
		public bool IsNetscape
		{
			get { return this.userAgent.Contains("Netscape") || this.userAgent.Contains("Firefox"); }
		}

		/// <summary>
		/// Gets whether the browser runs on a Mac.
		/// </summary>
		public bool IsMac
		{
			get { return this.userAgent.Contains("Mac"); }
		}

		/// <summary>
		/// Gets whether the browser runs script, and so gets up-level rendering.
		/// </summary>
		public bool IsUpLevel
		{
			get { return this.upLevel; }
		}

		/// <summary>
		/// The version number that follows the name in the user agent, or an empty string.
		/// </summary>
		private string Token(string name)
		{
			int start = this.userAgent.IndexOf(name, StringComparison.Ordinal);
			if ( start < 0 )
				return string.Empty;

			start += name.Length;
			int end = start;
			while ( end < this.userAgent.Length && ( char.IsDigit(this.userAgent[end]) || this.userAgent[end] == '.' ) )
				end++;

			return this.userAgent.Substring(start, end - start);
		}
	}
}
