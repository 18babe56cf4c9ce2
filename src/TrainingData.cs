using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
///     練習政策管理をする為のデータクラス
/// </summary>
public class TrainingData
{
    //バット打ち
    //守備
    //走塁
    //打撃
    //投擲
    //投球
    public enum TrainingType
    {
        /// <summary>
        /// Values are fixed explicitly, so reordering or inserting members changes any number
        /// already stored or used as an index.
        /// </summary>
        Knock = 0,
        Defense = 1,
        Run = 2,
        Study = 3,
        Throw = 4,
        Pitching = 5,
    }

    public TrainingData()
    {
        //初期化
        TrainingLevelList = new List<int>();
    }

    /// <summary>
    ///     初期化用リスト指定
    /// </summary>
    /// <param name="training"></param>
    public TrainingData(TrainingEntity training)
    {
        SerialId = training.SerialId;
        TrainingId = training.TrainingId;
        TrainingLevelList = new List<int>();
        // Six zero entries, one per training item; the count matches the six TrainingType members,
        // and code indexing by type relies on it.
        for (int i=0; i<6; i++)
        {
            int temp = 0;
            TrainingLevelList.Add(temp);
        }
    }

    //練習政策を管理するクラス
    //指定された練習項目の政策データ
    //政策順番用
    public int SerialId { get; set; }

    //練習ID
    public int TrainingId { get; set; }

    //練習レベルの保持量
    public List<int> TrainingLevelList { get; set; }
}
