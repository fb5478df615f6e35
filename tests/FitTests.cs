/*
 * Drives the started page as a user would, by setting picker indexes and entry text and reading
 * back every label. It also checks Iso286 deviations directly against table figures for holes and
 * shafts, and checks that out-of-range sizes are refused both by Iso286 and by the page.
 */
using System;
using System.Linq;
using fittolerance;
using Xamarin.Forms;
using Xunit;

public class FitTests
{
	/// <summary>
	/// Pickers are matched to choices by their order in the page: hole letter, hole grade, shaft
	/// letter, shaft grade. The size is set last, so the Update fired by that text change sees all
	/// four choices. Each picker change before it runs Update with the previous size.
	/// </summary>
	static string[] Show(string size, string hole, string holeGrade, string shaft, string shaftGrade)
	{
		var page = Application.Current.MainPage;
		var pickers = page.Descendants().OfType<Picker>().ToArray();
		string[] choices = { hole, holeGrade, shaft, shaftGrade };
		for (int i = 0; i < pickers.Length; i++)
			pickers[i].SelectedIndex = pickers[i].Items.IndexOf(choices[i]);
		page.Descendants().OfType<Entry>().Single().Text = size;
		// The labels come back in page order: hole, shaft, fit.
		return page.Descendants().OfType<Label>().Select(label => label.Text).ToArray();
	}

	[Fact]
	public void PageShowsTheFitOfASizeAndAsksForAValidSize()
	{
		StartTests.Start("");
		Assert.Equal(new[] { "Hole H7 ES / EI: +21 / 0 µm, 25.021 / 25.000 mm", "Shaft g6 es / ei: -7 / -20 µm, 24.993 / 24.980 mm",
			"Clearance fit: largest clearance 41 µm, smallest 7 µm" }, Show("25", "H", "7", "g", "6"));
		Assert.Equal(new[] { "Enter a nominal size over 0 up to 500 mm", "", "" }, Show("", "H", "7", "g", "6"));
	}

	[Fact]
	public void TransitionAndInterferenceFits()
	{
		StartTests.Start("");
		// H7/k6 at 10 mm gives hole (15, 0) and shaft (10, 1). So most = 15 − 1 = 14 and least = 0
		// − 10 = −10, which is a transition fit.
		Assert.Equal("Transition fit: largest clearance 14 µm, largest interference 10 µm", Show("10", "H", "7", "k", "6")[2]);
		Assert.Equal("Interference fit: largest interference 42 µm, smallest 1 µm", Show("50", "H", "7", "p", "6")[2]);
	}

	[Theory]
	[InlineData("H", 7, "30", 21, 0)]
	[InlineData("H", 7, "30.5", 25, 0)]
	[InlineData("K", 7, "30", 6, -15)]
	[InlineData("M", 7, "30", 0, -21)]
	[InlineData("N", 7, "30", -7, -28)]
	[InlineData("P", 7, "30", -14, -35)]
	[InlineData("N", 9, "2", -4, -29)]
	[InlineData("M", 6, "300", -9, -41)]
	[InlineData("JS", 6, "25", 6.5, -6.5)]
	[InlineData("F", 8, "25", 53, 20)]
	public void HoleDeviations(string letter, int grade, string size, double upper, double lower)
	{
		var (es, ei) = Iso286.Hole(letter, grade, decimal.Parse(size));
		Assert.Equal((upper, lower), ((double)es, (double)ei));
	}

	[Theory]
	[InlineData("g", 6, "25", -7, -20)]
	[InlineData("p", 6, "50", 42, 26)]
	[InlineData("k", 6, "10", 10, 1)]
	[InlineData("k", 8, "10", 22, 0)]
	[InlineData("js", 7, "25", 10.5, -10.5)]
	[InlineData("h", 1, "2", 0, -0.8)]
	[InlineData("h", 18, "2", 0, -1400)]
	public void ShaftDeviations(string letter, int grade, string size, double upper, double lower)
	{
		var (es, ei) = Iso286.Shaft(letter, grade, decimal.Parse(size));
		Assert.Equal((upper, lower), ((double)es, (double)ei));
	}

	[Theory]
	[InlineData("0")]
	[InlineData("501")]
	public void SizesOutsideTheTableAreRefused(string size)
	{
		// Iso286 throws for the sizes that the page only answers with its prompt.
		Assert.Throws<ArgumentOutOfRangeException>(() => Iso286.Hole("H", 7, decimal.Parse(size)));
		StartTests.Start("");
		Assert.Equal("Enter a nominal size over 0 up to 500 mm", Show(size, "H", "7", "g", "6")[0]);
	}
}
