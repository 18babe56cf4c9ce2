// Stand-in for the engine's UnityEngine.SocialPlatforms.GameCenter namespace: imported, nothing used.
namespace UnityEngine.SocialPlatforms.GameCenter { }
