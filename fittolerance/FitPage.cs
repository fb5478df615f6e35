/*
 * Reads a nominal size and four picker choices, looks up hole and shaft limit deviations in
 * Iso286, and shows them with the kind of fit. Every edit of the entry or any picker reruns
 * Update. The constructor also calls Update once, so the labels hold text before any input.
 */
using System.Globalization;
using Xamarin.Forms;

namespace fittolerance
{
	public class FitPage : ContentPage
	{
		const string Grades = "1 2 3 4 5 6 7 8 9 10 11 12 13 14 15 16 17 18";
		readonly Entry sizeEntry = new Entry { Placeholder = "Nominal size (mm)" };
		readonly Picker holeLetter = Choice("Hole", "D E F G H JS K M N P", "H");
		readonly Picker holeGrade = Choice("Hole grade IT", Grades, "7");
		readonly Picker shaftLetter = Choice("Shaft", "d e f g h js k m n p", "g");
		readonly Picker shaftGrade = Choice("Shaft grade IT", Grades, "6");
		readonly Label holeLabel = new Label();
		readonly Label shaftLabel = new Label();
		readonly Label fitLabel = new Label();

		public FitPage()
		{
			sizeEntry.TextChanged += (sender, e) => Update();
			foreach (var picker in new[] { holeLetter, holeGrade, shaftLetter, shaftGrade })
				picker.SelectedIndexChanged += (sender, e) => Update();
			Content = new StackLayout
			{
				Children = { sizeEntry, holeLetter, holeGrade, shaftLetter, shaftGrade, holeLabel, shaftLabel, fitLabel, new AdViewNo { iAdNo = 1 } }
			};
			Update();
		}

		/// <summary>
		/// chosen must be one of the items: otherwise IndexOf gives -1, the picker starts with no
		/// selection, and Chosen fails on index -1 when Update runs.
		/// </summary>
		static Picker Choice(string title, string items, string chosen)
		{
			var picker = new Picker { Title = title };
			foreach (var item in items.Split(' '))
				picker.Items.Add(item);
			picker.SelectedIndex = picker.Items.IndexOf(chosen);
			return picker;
		}

		static string Chosen(Picker picker) => picker.Items[picker.SelectedIndex];

		static string Number(decimal value, string format = "0.###") => value.ToString(format, CultureInfo.InvariantCulture);

		/// <summary>
		/// Deviations are in µm and are divided by 1000 to give mm limits, so size 25 with (21, 0)
		/// gives "+21 / 0 µm, 25.021 / 25.000 mm". The three-part format signs nonzero deviations
		/// and writes zero as a bare 0.
		/// </summary>
		static string Limits(string name, decimal size, (decimal Upper, decimal Lower) deviations) =>
			$"{name}: {Number(deviations.Upper, "+0.###;-0.###;0")} / {Number(deviations.Lower, "+0.###;-0.###;0")} µm, "
			+ $"{Number(size + deviations.Upper / 1000, "0.000###")} / {Number(size + deviations.Lower / 1000, "0.000###")} mm";

		void Update()
		{
			decimal size;
			// InvariantCulture keeps '.' as the decimal point whatever the phone's locale. An
			// empty or unparsable size is turned away here, as is any size outside Covers, for
			// which Iso286 would throw.
			if (!decimal.TryParse(sizeEntry.Text, NumberStyles.Number, CultureInfo.InvariantCulture, out size) || !Iso286.Covers(size))
			{
				holeLabel.Text = "Enter a nominal size over 0 up to 500 mm";
				shaftLabel.Text = fitLabel.Text = "";
				return;
			}
			var hole = Iso286.Hole(Chosen(holeLetter), int.Parse(Chosen(holeGrade)), size);
			var shaft = Iso286.Shaft(Chosen(shaftLetter), int.Parse(Chosen(shaftGrade)), size);
			holeLabel.Text = Limits("Hole " + Chosen(holeLetter) + Chosen(holeGrade) + " ES / EI", size, hole);
			shaftLabel.Text = Limits("Shaft " + Chosen(shaftLetter) + Chosen(shaftGrade) + " es / ei", size, shaft);
			// most is the largest hole minus the smallest shaft, and least is the smallest hole
			// minus the largest shaft. For 25 H7/g6, most = 21 − (−20) = 41 and least = 0 − (−7) =
			// 7, so least >= 0 makes it a clearance fit.
			decimal most = hole.Upper - shaft.Lower, least = hole.Lower - shaft.Upper;
			if (least >= 0)
				fitLabel.Text = $"Clearance fit: largest clearance {Number(most)} µm, smallest {Number(least)} µm";
			else if (most <= 0)
				fitLabel.Text = $"Interference fit: largest interference {Number(-least)} µm, smallest {Number(-most)} µm";
			else
				fitLabel.Text = $"Transition fit: largest clearance {Number(most)} µm, largest interference {Number(-least)} µm";
		}
	}
}
