using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using System;

/// <summary>
/// モブ画像を点滅させるクラス
/// </summary>
public class FrameController : MonoBehaviour
{
    /// <summary>
    /// 表示対象のモブ画像
    /// </summary>
    [Tooltip("点滅させるフレーム")]
    public Image TargetFrame;

    /// <summary>
    /// 点滅する画像リスト
    /// </summary>
    [Tooltip("点滅するフレームリスト")]
    public List<Sprite> FrameSpriteList;

    /// <summary>
    /// 画像変更間隔(Second)
    /// </summary>
    [Tooltip("点滅間隔(Second)")]
    public float ChangeInterval;

    /// <summary>
    /// 1つ前に表示した時間
    /// </summary>
    DateTime preTime;

    /// <summary>
    /// 現在表示しているIndex
    /// </summary>
    int frameIndex;

	// Use this for initialization
	void Start ()
    {
        // Start shows the first sprite, so FrameSpriteList needs at least one entry or it throws.
        preTime = DateTime.Now;
        frameIndex = 0;
        TargetFrame.sprite = FrameSpriteList[frameIndex];
	}
	
	// Update is called once per frame
	void Update ()
    {
        TimeSpan def = DateTime.Now - preTime;

        // The time is checked once per frame, so each switch happens on the first frame after the
        // interval passes and can run a little late.
        if (ChangeInterval < def.TotalSeconds)
        {
            //次のインデックスを取得
            if (frameIndex < FrameSpriteList.Count - 1)
            {
                frameIndex++;
            }
            else
            {
                // Wraps back to the first sprite, which makes the frames loop forever.
                frameIndex = 0;
            }

            TargetFrame.sprite = FrameSpriteList[frameIndex];
            preTime = DateTime.Now;
        }
	}
}
