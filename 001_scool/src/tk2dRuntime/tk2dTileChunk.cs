/*
 * Declares an interface for asking whether an object uses a sprite collection and for forcing its
 * rebuild, plus tile flags that use bits 24 to 26 only.
 */
using System;
using UnityEngine;

namespace tk2dRuntime
{
	public interface ISpriteCollectionForceBuild
	{
		bool UsesSpriteCollection(tk2dSpriteCollectionData spriteCollection);
		void ForceBuild();
	}
}

[Flags]
public enum tk2dTileFlags
{
	None     = 0,
	FlipX    = 1 << 24,
	FlipY    = 1 << 25,
	Rot90    = 1 << 26
}
