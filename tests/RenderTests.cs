using System.Text.RegularExpressions;
using Xunit;

public class RenderTests
{
	private static readonly string Html = Site.Pages.Get("Buttons.aspx");

	private static string Url(string selector)
	{
		return Regex.Match(Html, Regex.Escape(selector) + @"\{background:url\(/([^)]*)\)").Groups[1].Value;
	}

	[Fact]
	public void XPPresetRendersItsImagesFromTheAssembly()
	{
		string[] urls = { Url("#xp .igb_b"), Url("#xp:hover .igb_b"), Url("#xp:focus .igb_b"), Url("#xp:active .igb_b") };

		Assert.Equal(4, new System.Collections.Generic.HashSet<string>(urls).Count);
		Assert.Equal(urls[0], Url("#xp .igb_c"));
		Assert.Contains("<div class=\"igb_i\">XP</div></td><td class=\"igb_r\" style=\"width:3px\"></td></tr><tr><td class=\"igb_bt\" style=\"height:3px\">", Html);
		Assert.StartsWith("GIF89a", Site.Pages.Get(urls[1]));
	}

	[Fact]
	public void TableCellsDrawTheBorderAroundTheBody()
	{
		Assert.Contains("#cells .igb_b{background-color:White}#cells .igb_e{background-color:Navy}", Html);
		Assert.Contains("<tr><td></td><td class=\"igb_e\" style=\"height:1px\"></td><td></td></tr><tr><td class=\"igb_e\" style=\"width:1px\"></td><td class=\"igb_b\"><div class=\"igb_i\">Cells</div>", Html);
	}

	[Fact]
	public void DisabledButtonShowsItsImageAndPostsNothing()
	{
		Assert.Contains("<button type=\"button\" id=\"off\" disabled=\"disabled\">", Html);
		Assert.NotEqual(Url("#xp .igb_b"), Url("#off .igb_b"));
		Assert.DoesNotContain("#off:hover", Html);
	}

	[Fact]
	public void StateAppearancesReachTheirRules()
	{
		Assert.Contains("#styled:hover{background-color:Red;}#styled:hover .igb_i{position:relative;left:-1px;top:-1px;}", Html);
		Assert.Contains("#styled:active .igb_i{position:relative;left:1px;top:1px;}", Html);
	}
}
