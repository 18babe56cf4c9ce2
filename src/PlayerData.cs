/// <summary>
/// プレイヤーのデータ (LoginBonus の using static で名前だけ使う)
/// </summary>
public static class PlayerData
{
}
