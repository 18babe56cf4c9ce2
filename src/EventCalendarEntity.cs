/// <summary>
/// イベントカレンダーテーブル（1行が1ターン）
/// </summary>
public class EventCalendarEntity
{
	/// <summary>
	/// くさり発生率
	/// </summary>
	public double RotRate { get; set; }
}
