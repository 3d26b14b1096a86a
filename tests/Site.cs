using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Hosting;

/// <summary>
/// Serves the test pages through ASP.NET in an application domain of their own, and requests
/// and posts them as a browser does.
/// </summary>
public class Site
{
	public const string Chrome = "Mozilla/5.0 (X11; Linux x86_64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/120.0 Safari/537.36";

	public static readonly Site Pages = new Site();

	private readonly Host host;

	private Site()
	{
		string dir = Path.Combine(Path.GetTempPath(), "wib-tests-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(Path.Combine(dir, "bin"));
		foreach ( string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll") )
			File.Copy(file, Path.Combine(dir, "bin", Path.GetFileName(file)));
		foreach ( string page in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Pages")) )
			File.Copy(page, Path.Combine(dir, Path.GetFileName(page)));
		this.host = (Host)ApplicationHost.CreateApplicationHost(typeof(Host), "/", dir);
	}

	public string Get(string page, string userAgent = Chrome)
	{
		return this.host.Process(page, userAgent, null);
	}

	/// <summary>
	/// Posts the form of a page that was served, with the postback's target and argument and the
	/// other fields given as "name=value&amp;...".
	/// </summary>
	public string Post(string page, string html, string target, string argument, string fields = "", string userAgent = Chrome)
	{
		StringBuilder body = new StringBuilder(fields);
		foreach ( string name in new[] { "__VIEWSTATE", "__EVENTVALIDATION" } )
			body.Append('&').Append(name).Append('=').Append(HttpUtility.UrlEncode(Field(html, name)));
		if ( target != null )
			body.Append("&__EVENTTARGET=").Append(target).Append("&__EVENTARGUMENT=").Append(argument);
		return this.host.Process(page, userAgent, body.ToString());
	}

	private static string Field(string html, string name)
	{
		return Regex.Match(html, "id=\"" + name + "\" value=\"([^\"]*)\"").Groups[1].Value;
	}
}

public class Host : MarshalByRefObject
{
	public string Process(string page, string userAgent, string body)
	{
		StringWriter output = new StringWriter();
		HttpRuntime.ProcessRequest(new Request(page, userAgent, body, output));
		return output.ToString();
	}

	public override object InitializeLifetimeService()
	{
		return null;
	}

	private class Request : SimpleWorkerRequest
	{
		private readonly string userAgent;
		private readonly byte[] body;

		public Request(string page, string userAgent, string body, TextWriter output)
			: base(page.Split('?')[0], page.Contains("?") ? page.Split('?')[1] : "", output)
		{
			this.userAgent = userAgent;
			this.body = ( body != null ) ? Encoding.UTF8.GetBytes(body) : null;
		}

		public override string GetHttpVerbName()
		{
			return ( this.body != null ) ? "POST" : "GET";
		}

		public override string GetKnownRequestHeader(int index)
		{
			if ( index == HeaderUserAgent )
				return this.userAgent;
			if ( this.body != null && index == HeaderContentType )
				return "application/x-www-form-urlencoded";
			if ( this.body != null && index == HeaderContentLength )
				return this.body.Length.ToString();
			return base.GetKnownRequestHeader(index);
		}

		public override byte[] GetPreloadedEntityBody()
		{
			return this.body;
		}

		public override int GetPreloadedEntityBodyLength()
		{
			return ( this.body != null ) ? this.body.Length : 0;
		}

		public override int GetTotalEntityBodyLength()
		{
			return this.GetPreloadedEntityBodyLength();
		}

		public override bool IsEntireEntityBodyIsPreloaded()
		{
			return true;
		}
	}
}
