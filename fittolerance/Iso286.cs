/*
 * Holds the tables as space-separated strings with one figure per size range, and parses the
 * needed figure on each lookup. Range maps a size to a column index, and It gives the tolerance
 * width of a grade in that column. Shaft and Hole combine that width with a fundamental deviation
 * into (Upper, Lower). Every public lookup goes through Range, so a size outside Covers throws.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace fittolerance
{
	/// <summary>
	/// ISO 286 limit deviations of holes and shafts in µm, for nominal sizes over 0 up to 500 mm.
	/// </summary>
	public static class Iso286
	{
		/// <summary>
		/// Upper bounds of the 13 size ranges. A size equal to a top falls in that range, so 30 is
		/// range 4 and 30.5 is range 5.
		/// </summary>
		static readonly decimal[] rangeTops = { 3, 6, 10, 18, 30, 50, 80, 120, 180, 250, 315, 400, 500 };

		/// <summary>
		/// Row g − 1 holds IT g for grades 1 to 11.
		/// </summary>
		static readonly string[] it =
		{
			"0.8 1 1 1.2 1.5 1.5 2 2.5 3.5 4.5 6 7 8",
			"1.2 1.5 1.5 2 2.5 2.5 3 4 5 7 8 9 10",
			"2 2.5 2.5 3 4 4 5 6 8 10 12 13 15",
			"3 4 4 5 6 7 8 10 12 14 16 18 20",
			"4 5 6 8 9 11 13 15 18 20 23 25 27",
			"6 8 9 11 13 16 19 22 25 29 32 36 40",
			"10 12 15 18 21 25 30 35 40 46 52 57 63",
			"14 18 22 27 33 39 46 54 63 72 81 89 97",
			"25 30 36 43 52 62 74 87 100 115 130 140 155",
			"40 48 58 70 84 100 120 140 160 185 210 230 250",
			"60 75 90 110 130 160 190 220 250 290 320 360 400",
		};

		// es of d to g, ei of m to p; k's figure is its ei for IT4 to IT7.
		static readonly Dictionary<string, string> fundamental = new Dictionary<string, string>
		{
			["d"] = "-20 -30 -40 -50 -65 -80 -100 -120 -145 -170 -190 -210 -230",
			["e"] = "-14 -20 -25 -32 -40 -50 -60 -72 -85 -100 -110 -125 -135",
			["f"] = "-6 -10 -13 -16 -20 -25 -30 -36 -43 -50 -56 -62 -68",
			["g"] = "-2 -4 -5 -6 -7 -9 -10 -12 -14 -15 -17 -18 -20",
			["k"] = "0 1 1 1 2 2 2 3 3 4 4 4 5",
			["m"] = "2 4 6 7 8 9 11 13 15 17 20 21 23",
			["n"] = "4 8 10 12 15 17 20 23 27 31 34 37 40",
			["p"] = "6 12 15 18 22 26 32 37 43 50 56 62 68",
		};

		public static bool Covers(decimal size) => size > 0 && size <= 500;

		static int Range(decimal size)
		{
			if (!Covers(size))
				throw new ArgumentOutOfRangeException(nameof(size));
			return Array.FindIndex(rangeTops, top => size <= top);
		}

		static decimal Figure(string row, int range) => decimal.Parse(row.Split(' ')[range], CultureInfo.InvariantCulture);

		/// <summary>
		/// Above IT11, each grade is ten times the grade five below, so IT18 at 2 mm is 10 × 10 ×
		/// IT8 = 10 × 10 × 14 = 1400.
		/// </summary>
		static decimal It(int grade, int range) => grade > 11 ? 10 * It(grade - 5, range) : Figure(it[grade - 1], range);

		public static (decimal Upper, decimal Lower) Shaft(string letter, int grade, decimal size)
		{
			int range = Range(size);
			decimal tolerance = It(grade, range);
			if (letter == "js")
				return (tolerance / 2, -tolerance / 2);
			// h has a zero fundamental deviation, and so does k outside IT4 to IT7. At 10 mm, k8
			// gives (22, 0), while k6 gives (1 + 9, 1).
			decimal deviation = letter == "h" || letter == "k" && (grade < 4 || grade > 7) ? 0 : Figure(fundamental[letter], range);
			// d to h lie below their deviation, which is es. The other letters lie above it, where
			// it is ei.
			return "defgh".Contains(letter) ? (deviation, deviation - tolerance) : (deviation + tolerance, deviation);
		}

		public static (decimal Upper, decimal Lower) Hole(string letter, int grade, decimal size)
		{
			int range = Range(size);
			decimal tolerance = It(grade, range);
			if (letter == "H")
				return (tolerance, 0);
			if (letter == "JS")
				return (tolerance / 2, -tolerance / 2);
			// Hole letters reuse the shaft row of the same letter. D to G fall to the default
			// branch, so F8 at 25 mm gives (33 + 20, 20) = (53, 20).
			decimal figure = Figure(fundamental[letter.ToLowerInvariant()], range);
			// iso286.md gives no IT0, so IT1 takes no Δ.
			decimal delta = range == 0 || grade == 1 ? 0 : tolerance - It(grade - 1, range);
			decimal upper;
			switch (letter)
			{
				case "K":
					upper = grade <= 8 ? delta - figure : 0;
					break;
				case "M":
					// M6 in range 10 (over 250 up to 315) is fixed at −9, so at 300 mm it gives
					// (−9, −9 − 32) = (−9, −41).
					upper = grade == 6 && range == 10 ? -9 : grade <= 8 ? delta - figure : -figure;
					break;
				case "N":
					// N above IT8 is 0, or −4 in the first range, so N9 at 2 mm gives (−4, −4 −
					// 25) = (−4, −29).
					upper = grade <= 8 ? delta - figure : range == 0 ? -4 : 0;
					break;
				case "P":
					upper = grade <= 7 ? delta - figure : -figure;
					break;
				default:
					return (tolerance - figure, -figure);
			}
			return (upper, upper - tolerance);
		}
	}
}
