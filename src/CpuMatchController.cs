using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// <para>CPU用試合のコントローラクラス</para>
/// </summary>
public class CpuMatchController : MonoBehaviour
{
    /// <summary>
    /// UI画像のコンポーネント
    /// </summary>
    public Match _Match;

    /// <summary>
    /// Startメソッド
    /// </summary>
    private void Start()
    {
        //初期パター（チーム以外）の登録
        _Match.SetDefaultData();

        //チーム情報の読み込み
        _Match.SetTeamData();
    }
}
