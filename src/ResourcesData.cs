/*
 * Loads every Sprite under the Resources folder named by SpriteDir once, when the singleton
 * initializes, into a name-keyed dictionary. GetSprite serves later lookups by name.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class ResourcesData : SingletonMonoBehaviour<ResourcesData> {
	public string SpriteDir;

	private Dictionary<string,Sprite> spriteDict = new Dictionary<string, Sprite>();

	protected override void AwakeAtOnce() {
		Sprite[] spriteList = Resources.LoadAll<Sprite>(SpriteDir);
		foreach (var sprite in spriteList) {
			// If two sprites share a name, the one loaded later replaces the earlier one.
			this.spriteDict[sprite.name] = sprite;
		}
		Resources.UnloadUnusedAssets ();
	}

	public Sprite GetSprite(string name) {
		// A null or empty name returns null, while a name that is not present throws
		// ArgumentException.
		if (string.IsNullOrEmpty(name)) {
			return null;
		}
		if(!this.spriteDict.ContainsKey(name)) throw new System.ArgumentException(string.Format("Sprite [{0}] is not found.", name),"name");
		return this.spriteDict[name];
	}
}
