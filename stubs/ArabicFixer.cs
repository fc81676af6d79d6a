// Replacement for the ArabicSupport plug-in: joins Arabic letters into their presentation forms
// (Unicode's Arabic Presentation Forms-B, lam-alef as one ligature) and turns the line into
// left-to-right display order, keeping runs of digits and Latin in reading order.
using System;
using System.Linq;
using System.Text;

namespace ArabicSupport
{
	public static class ArabicFixer
	{
		// How U+0621..U+064A join: U neither side, R only to the letter before, D both sides,
		// C (tatweel) both sides with no forms of its own, '-' no letter.
		const string joining = "URRRRDRDRDDDDDRRRRDDDDDDDD-----CDDDDDDDRRD";
		const string alefs = "\u0622\u0623\u0625\u0627";
		static readonly int[] isolated = new int[joining.Length];

		static ArabicFixer()
		{
			// The block holds each letter's forms in a row: isolated, final, then initial and medial.
			int form = 0xFE80;
			for (int i = 0; i < joining.Length; i++)
			{
				isolated[i] = form;
				form += joining[i] == 'U' ? 1 : joining[i] == 'R' ? 2 : joining[i] == 'D' ? 4 : 0;
			}
		}

		static bool IsArabic(char c)
		{
			return (c >= '\u0600' && c <= '\u06FF') || (c >= '\uFB50' && c <= '\uFEFF');
		}

		static char Joining(char c)
		{
			if (c >= '\u0621' && c <= '\u064A') return joining[c - 0x0621];
			return (c >= '\u064B' && c <= '\u0652') || c == '\u0670' ? 'T' : '-';
		}

		// How the nearest letter before (step -1) or after (step 1) joins, passing over harakat.
		static char Near(string s, int i, int step)
		{
			do { i += step; } while (i >= 0 && i < s.Length && Joining(s[i]) == 'T');
			return i >= 0 && i < s.Length ? Joining(s[i]) : '-';
		}

		public static string Fix(string str)
		{
			if (!str.Any(IsArabic)) return str;

			StringBuilder shaped = new StringBuilder();
			for (int i = 0; i < str.Length; i++)
			{
				char c = str[i], type = Joining(c);
				if ("URD".IndexOf(type) < 0)
				{
					shaped.Append(c);
					continue;
				}
				bool before = type != 'U' && "DC".IndexOf(Near(str, i, -1)) >= 0;
				int alef = c == '\u0644' && i + 1 < str.Length ? alefs.IndexOf(str[i + 1]) : -1;
				if (alef >= 0)
				{
					shaped.Append((char)(0xFEF5 + 2 * alef + (before ? 1 : 0)));
					i++;
					continue;
				}
				bool after = type == 'D' && "RDC".IndexOf(Near(str, i, 1)) >= 0;
				shaped.Append((char)(isolated[c - 0x0621] + (after ? (before ? 3 : 2) : (before ? 1 : 0))));
			}

			char[] line = shaped.ToString().Reverse().ToArray();
			for (int i = 0; i < line.Length; i++)
			{
				if (!char.IsLetterOrDigit(line[i]) || IsArabic(line[i])) continue;
				int end = i;
				for (int j = i; j < line.Length && !IsArabic(line[j]); j++)
					if (char.IsLetterOrDigit(line[j])) end = j;
				Array.Reverse(line, i, end - i + 1);
				i = end;
			}
			return new string(line);
		}
	}
}
