using System;
using System.ComponentModel;
using System.Linq;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.WebDataInput;
using Xunit;

public class LicenceAndStringsTests
{
	[Fact]
	public void WithoutAnInstalledProductTheLicenceIsRefused()
	{
		Assert.False(LicenseManager.IsValid(typeof(WebImageButton)));
		Assert.Throws<LicenseException>(() => LicenseManager.Validate(typeof(WebImageButton)));
	}

	[Fact]
	public void KeyNumbersFollowTheVersion()
	{
		UltraLicenseAttributeBase licence = (UltraLicenseAttributeBase)Attribute.GetCustomAttribute(typeof(WebImageButton), typeof(UltraLicenseAttributeBase));

		Assert.Equal(new[] { "9116", "5213", "4716", "2613", "9216", "5313", "9316", "5413", "9416", "5513" },
			licence.LicensedWithProducts.Select(p => p.KeyNumber).Distinct());
	}

	[Fact]
	public void PropertyGridShowsTheResourceText()
	{
		PropertyDescriptor property = TypeDescriptor.GetProperties(typeof(WebImageButton))["CommandName"];
		string text = DesignerProxy.SR.GetString("LD_Button_CommandName");

		Assert.Equal("Gets or sets the command name of the button.", text);
		Assert.Equal(text, property.Description);
		Assert.Equal("Behavior", property.Category);
		Assert.Null(DesignerProxy.SR.GetString("LD_NoSuchName"));
	}
}
