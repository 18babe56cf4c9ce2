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
		// the world position: the parents' positions plus this one's (no scale or rotation)
		public Vector3 position
		{
			get { Vector3 p = localPosition; for (Transform t = parentTransform; t != null; t = t.parentTransform) p = new Vector3(p.x + t.localPosition.x, p.y + t.localPosition.y, p.z + t.localPosition.z); return p; }
			set { Vector3 o = parentTransform == null ? Vector3.zero : parentTransform.position; localPosition = new Vector3(value.x - o.x, value.y - o.y, value.z - o.z); }
		}
		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
		public Quaternion rotation { get; set; } = new Quaternion(0, 0, 0, 1);

		public Transform parent { get { return parentTransform; } set { SetParent(value); } }

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index) { return children[index]; }

		/// <summary>
		/// The local position is left as it was, so a child at local (10, 0, 0) moved under a
		/// parent at (100, 0, 0) ends up at world (110, 0, 0); Unity's SetParent keeps the world
		/// position by default and changes the local one instead.
		/// </summary>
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
		// anchors and pivot at the parent's centre: the anchored position is the local position
		public Vector2 anchoredPosition { get { return new Vector2(localPosition.x, localPosition.y); } set { localPosition = new Vector3(value.x, value.y, localPosition.z); } }
		/// <summary>
		/// Both offsets are stored on their own here; in Unity they are derived together with
		/// sizeDelta and anchoredPosition, so setting one changes the others.
		/// </summary>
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
