// Stand-in for the engine's UnityEngine.SocialPlatforms.ILocalUser: the signed-in user (only Authenticate is used).
using System;

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		void Authenticate(Action<bool> callback);
	}
}
