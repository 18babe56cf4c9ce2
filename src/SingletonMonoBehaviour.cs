/*
 * Gives each subclass one shared instance. Instance finds or creates it on demand, and Awake keeps
 * the first one, carries it across scenes and runs AwakeAtOnce once.
 */
using UnityEngine;

/// <summary>
/// シーンをまたいで一つだけ残るコンポーネントの基底クラス
/// </summary>
public class SingletonMonoBehaviour<T> : MonoBehaviour where T : MonoBehaviour
{
	private static T instance;

	/// <summary>
	/// インスタンス (シーンに無ければ新しいオブジェクトに作る)
	/// </summary>
	public static T Instance
	{
		get
		{
			if (instance == null)
			{
				instance = FindObjectOfType<T>();
				if (instance == null)
				{
					instance = new GameObject(typeof(T).Name).AddComponent<T>();
				}
			}
			return instance;
		}
	}

	protected void Awake()
	{
		// 既に残っているインスタンスがあれば、後から来たものは消す
		if (instance == null)
		{
			instance = this as T;
		}
		else if (instance != this)
		{
			// Only this component is destroyed; its GameObject and any other components on it
			// stay.
			Destroy(this);
			return;
		}
		DontDestroyOnLoad(gameObject);
		AwakeAtOnce();
	}

	/// <summary>
	/// 残ったインスタンスで一度だけ呼ばれる初期化
	/// </summary>
	protected virtual void AwakeAtOnce()
	{
	}
}
