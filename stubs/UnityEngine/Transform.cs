// Stand-in for the Unity engine: Transform and RectTransform (hierarchy; positions and sizes as plain stored values).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		internal Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get; set; }
		public Vector3 position { get { return localPosition; } set { localPosition = value; } }
		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
		public Quaternion rotation { get; set; } = new Quaternion(0, 0, 0, 1);

		public Transform parent { get { return parentTransform; } set { SetParent(value); } }

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index) { return children[index]; }

		public void SetParent(Transform parent)
		{
			SetParentQuietly(parent);
			EngineCore.activity++;
			EngineCore.SyncTree(owner);
		}

		internal void SetParentQuietly(Transform parent)
		{
			if (parentTransform != null) parentTransform.children.Remove(this);
			parentTransform = parent is null || parent.destroyed ? null : parent;
			if (parentTransform != null) parentTransform.children.Add(this);
		}

		// the stand-in plays the prefab's part: every missing step of the path is created
		public Transform Find(string n)
		{
			Transform t = this;
			foreach (string step in n.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
			{
				Transform next = null;
				foreach (Transform c in t.children)
					if (c.owner.name == step) { next = c; break; }
				if (next == null)
				{
					GameObject made = new GameObject(step);
					made.transform.SetParentQuietly(t);
					next = made.transform;
				}
				t = next;
			}
			return t;
		}

		public Transform FindChild(string n) { return Find(n); }

		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }

		internal virtual void CopyFrom(Transform source)
		{
			localPosition = source.localPosition;
			localScale = source.localScale;
			rotation = source.rotation;
		}
	}

	public sealed class RectTransform : Transform
	{
		public Vector2 anchoredPosition { get; set; }
		public Vector2 offsetMax { get; set; }
		public Vector2 offsetMin { get; set; }
		public Vector2 sizeDelta { get; set; } = new Vector2(100, 100);
		public Rect rect { get { return new Rect(-sizeDelta.x / 2, -sizeDelta.y / 2, sizeDelta.x, sizeDelta.y); } }

		internal override void CopyFrom(Transform source)
		{
			base.CopyFrom(source);
			if (source is RectTransform r)
			{
				anchoredPosition = r.anchoredPosition;
				offsetMax = r.offsetMax;
				offsetMin = r.offsetMin;
				sizeDelta = r.sizeDelta;
			}
		}
	}
}
