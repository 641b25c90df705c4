/*
 * Drives the coordinate converter window through its named controls, as a user would. Each test
 * fills text boxes, presses one of the three conversion buttons and compares the resulting field
 * texts with worked values. The constructor builds and shows a fresh window, and Dispose closes
 * it. Field access goes through the string indexer, and Click fires a button by name.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using GoogleMaps_WGS84;
using Xunit;

namespace Column_TT_Editor.Tests;

public class Form1Tests : IDisposable
{
	private readonly Form1 form;

	public Form1Tests()
	{
		// Pins the culture so the expected strings, which use points as decimal separators, do not
		// depend on the machine's settings.
		Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
		form = new Form1();
		form.Show();
	}

	public void Dispose()
	{
		form.Close();
	}

	/// <summary>
	/// Looks names up only among the form's direct controls; an unknown name makes Controls[name]
	/// null and throws.
	/// </summary>
	private string this[string name]
	{
		get => form.Controls[name].Text;
		set => form.Controls[name].Text = value;
	}

	private void Click(string button)
	{
		((Button)form.Controls[button]).PerformClick();
	}

	[Fact]
	public void MainOpensTheWindowWithItsFieldsAndButtons()
	{
		string[] seen = null;
		// The handler looks for a second Form1 window, other than the one the constructor opened,
		// and records its title and the texts of four named controls before closing it. If none
		// appears, seen stays null and the final assertion fails.
		Application.Idle += CloseOpened;
		try
		{
			Assert.Equal(0, typeof(Form1).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] }));
		}
		finally
		{
			// Unsubscribing in finally keeps the handler from firing in later tests.
			Application.Idle -= CloseOpened;
		}
		Assert.Equal(new[] { "Koordinatenumrechner", "50.768361", "Grad => GMS", "GMS => Grad", "GM => Grad" }, seen);

		void CloseOpened(object sender, EventArgs e)
		{
			Form1 opened = Application.OpenForms.OfType<Form1>().FirstOrDefault(f => f != form);
			if (opened != null)
			{
				seen = new[] { "GN", "BtnCalcGMS", "CalcGoogle", "BtnCalcGradMin" }.Select(name => opened.Controls[name].Text).Prepend(opened.Text).ToArray();
				opened.Close();
			}
		}
	}

	[Fact]
	public void GradToGmsFillsDegreesMinutesSecondsAndDecimalMinutes()
	{
		this["GN"] = "50.768361";
		this["GE"] = "8.125";
		Click("BtnCalcGMS");
		// 0.768361 degrees times 60 gives 46.10166 minutes, shown as 46.1017; the 0.10166 minutes
		// left over times 60 give about 6.1 seconds.
		Assert.Equal(new[] { "50", "46", "6.1", "50", "46.1017" }, Fields("GNGrad", "GNMin", "GNSec", "GNGrad2", "GNMin2"));
		Assert.Equal(new[] { "8", "7", "30.0", "8", "7.5000" }, Fields("GEGrad", "GEMin", "GESec", "GEGrad2", "GEMin2"));
		// 8.9999999 rounds up to a full 9 degrees with zero minutes and seconds. For 48.983333,
		// 0.983333 times 60 gives 58.99998 minutes, which rounds to 59 minutes and 0.0 seconds.
		SetFields(("GN", "48.983333"), ("GE", "8.9999999"));
		Click("BtnCalcGMS");
		Assert.Equal(new[] { "48", "59", "0.0", "48", "59.0000" }, Fields("GNGrad", "GNMin", "GNSec", "GNGrad2", "GNMin2"));
		Assert.Equal(new[] { "9", "0", "0.0", "9", "0.0000" }, Fields("GEGrad", "GEMin", "GESec", "GEGrad2", "GEMin2"));
	}

	[Fact]
	public void GmsToGradFillsDecimalDegreesAndTheOtherFields()
	{
		SetFields(("GNGrad", "48"), ("GNMin", "30"), ("GNSec", "36"), ("GEGrad", "11"), ("GEMin", "15"), ("GESec", "0"));
		Click("CalcGoogle");
		// 48 + 30/60 + 36/3600 = 48.51.
		Assert.Equal(new[] { "48.510000", "11.250000" }, Fields("GN", "GE"));
		Assert.Equal(new[] { "48", "30.6000", "11", "15.0000" }, Fields("GNGrad2", "GNMin2", "GEGrad2", "GEMin2"));
	}

	[Fact]
	public void GmToGradFillsDecimalDegreesAndTheOtherFields()
	{
		SetFields(("GNGrad2", "52"), ("GNMin2", "12.3"), ("GEGrad2", "9"), ("GEMin2", "45"));
		Click("BtnCalcGradMin");
		// 52 + 12.3/60 = 52.205, and the 0.3 minutes become 18 seconds.
		Assert.Equal(new[] { "52.205000", "9.750000" }, Fields("GN", "GE"));
		Assert.Equal(new[] { "52", "12", "18.0", "9", "45", "0.0" }, Fields("GNGrad", "GNMin", "GNSec", "GEGrad", "GEMin", "GESec"));
	}

	[Fact]
	public void ACommaIsReadLikeAPoint()
	{
		SetFields(("GN", "50,5"), ("GE", "6,25"));
		Click("BtnCalcGMS");
		Assert.Equal(new[] { "30", "15" }, Fields("GNMin", "GEMin"));
		SetFields(("GNSec", "7,2"), ("GESec", "3,6"));
		Click("CalcGoogle");
		// Degrees and minutes are kept from the first click, so 50 + 30/60 + 7.2/3600 = 50.502.
		Assert.Equal(new[] { "50.502000", "6.251000" }, Fields("GN", "GE"));
	}

	[Theory]
	[InlineData("BtnCalcGMS", "GE", "abc", "GNGrad", "GNMin", "GNSec", "GEGrad", "GEMin", "GESec")]
	[InlineData("CalcGoogle", "GESec", "", "GN", "GE")]
	[InlineData("BtnCalcGradMin", "GNMin2", "x", "GN", "GE")]
	public void ABadFieldClearsWhatTheHandlersCatchClears(string button, string field, string text, params string[] cleared)
	{
		this[field] = text;
		Click(button);
		Assert.All(Fields(cleared), Assert.Empty);
	}

	private string[] Fields(params string[] names)
	{
		return names.Select(name => this[name]).ToArray();
	}

	private void SetFields(params (string Name, string Text)[] fields)
	{
		foreach (var (name, text) in fields)
		{
			this[name] = text;
		}
	}
}
