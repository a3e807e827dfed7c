using System.Collections.Generic;

public class BytesDiffUtility
{
	/// <summary>
	/// One line "index: XX -> YY" per differing position ("--" past an array's end); null when both
	/// hold the same bytes, so callers must handle a null result.
	/// </summary>
	public static string ComputeBytesDiff(byte[] first, byte[] second)
	{
		List<string> lines = new List<string>();
		for (int i = 0; i < System.Math.Max(first.Length, second.Length); i++)
		{
			string a = i < first.Length ? first[i].ToString("X2") : "--";
			string b = i < second.Length ? second[i].ToString("X2") : "--";
			if (a != b)
				lines.Add(i + ": " + a + " -> " + b);
		}
		if (lines.Count == 0)
			return null;
		return string.Join("\n", lines);
	}
}
