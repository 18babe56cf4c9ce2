/// <summary>
/// 固定値
/// </summary>
public static class StaticValues
{
	/// <summary>
	/// 選手のポジション番号 (控え2 は 11)
	/// </summary>
	public enum Position
	{
		SubBench2 = 11
	}
}
