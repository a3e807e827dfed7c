using System.Runtime.InteropServices;

[global::System.Runtime.InteropServices.StructLayout(LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
public class BytesDiffUtility
{
	/// <summary>
	/// Returns null as written, so callers must handle a null result.
	/// </summary>
	public static string ComputeBytesDiff(byte[] first, byte[] second)
	{
		return null;
	}
}
