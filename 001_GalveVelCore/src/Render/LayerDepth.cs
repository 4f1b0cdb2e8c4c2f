using GalveVel.Core.UI;
using GalveVel.Core.Helpers;
using Microsoft.Xna.Framework;

namespace GalveVel.Core.Render
{
	// RenderDepthLevel, RenderDepthRange and AdjacentDepth stand twice: the copies built are
	// those of RenderTypes.cs (the fuller ones, with NoRange); these second copies stay out.
#if LAYERDEPTH_OWN_ENUMS
	public enum RenderDepthLevel
	{
		Farthest,
		Farther,
		Far,
		Default,
		Near,
		Nearer,
		Nearest
	};

	public enum RenderDepthRange
	{
		FarScenario,
		PlayableArea,
		NearScenario,
		Messages,
		Debug
	};

    public enum AdjacentDepth
    {
        Front,
        Back
    };
#endif

	public static class LayerDepth
	{
		/// <summary>
		/// Nesting ranges per UI level: level 0 divides by 170, level 1 by 170*50, and so on; a
		/// level above 4 indexes past the array.
		/// </summary>
		public static readonly int[] UI_RANGES = { 170, 50, 40, 5, 4 };
		/// <summary>
		/// The smallest depth offset applied between adjacent sprites, so steps smaller than this
		/// cannot be told apart.
		/// </summary>
		static float EPSILON = 0.00000006f;

        //
        // Only EPSILON precision is granted, please don't change these values
        //

		public static float GetAdjacentZ(ref float z, float step)
		{
			z += EPSILON * step;
			return z;
		}

		/// <summary>
		/// Back moves z toward 1 (farther), Front toward 0 (nearer); distance counts in EPSILON
		/// units.
		/// </summary>
		public static float GetAdjacentZ(float z, AdjacentDepth adjacentDepth, float distance)
		{
			z += EPSILON * (adjacentDepth == AdjacentDepth.Back ? distance : -distance);
			return z;
		}

		public static float GetAdjacentZ(ref float z, AdjacentDepth adjacentDepth, float distance)
		{
			z += EPSILON * (adjacentDepth == AdjacentDepth.Back ? distance : -distance);
			return z;
		}

		public static float GetAdjacentZ(ref float z, AdjacentDepth adjacentDepth)
		{
			z += EPSILON * (adjacentDepth == AdjacentDepth.Back ? 1 : -1);
			return z;
		}

		public static float GetAdjacentZ(float z, float step)
		{
			z += EPSILON * step;
			return z;
		}

		public static float GetAdjacentZ(this float z, AdjacentDepth adjacentDepth)
		{
			z += EPSILON * (adjacentDepth == AdjacentDepth.Back ? 1 : -1);
			return z;
		}

		public static float GetAdjacentZ(float z)
		{
			return GetAdjacentZ(z, AdjacentDepth.Back);
		}

		/// <summary>
		/// Like GetAdjacentZ(z), one step back, and z keeps the new value.
		/// </summary>
		public static float GetAdjacentZ(ref float z)
		{
			return GetAdjacentZ(ref z, AdjacentDepth.Back);
		}

		/// <summary>
		/// Children of a container are drawn just in front of it. Example: container at 0.5, level
		/// 0, index 0 gives step (0.2-0.000001)/170 ≈ 0.00118, so the child sits near 0.49882, then
		/// one EPSILON nearer. With no container the base is 0.2.
		/// </summary>
		public static float GetChildrenZ(GameControl container, int level, int index)
		{
			float ratio = 1.0f;
			float z = container != null ? container.RenderDepth : 0.2f;
			for(int i = 0; i < level + 1; i++)
			{				
				ratio *= LayerDepth.UI_RANGES[i];
			}
			float step = (0.2f - 0.000001f) / ratio;
			float childZ = z - ((index + 1) * step);

			return LayerDepth.GetAdjacentZ(childZ, AdjacentDepth.Front);
		}

		/// <summary>
		/// Each level picks a random depth inside its own tenth of the 0.3..1.0 band, which is then
		/// remapped into the range's min..max.
		/// </summary>
		public static float GetDepth(RenderDepthRange rdrange, RenderDepthLevel rdlevel)
		{
			float randomDepth = 0.0f;
			switch(rdlevel)
			{					
				case RenderDepthLevel.Farthest:
				{					
					randomDepth = Randomizer.RandomFloat(0.9f, 1.0f);
					break;
				}
				case RenderDepthLevel.Farther:
				{
					randomDepth = Randomizer.RandomFloat(0.8f, 0.9f);
					break;
				}
				case RenderDepthLevel.Far:
				{
					randomDepth = Randomizer.RandomFloat(0.7f, 0.8f);
					break;
				}
				case RenderDepthLevel.Default:
				{
					randomDepth = Randomizer.RandomFloat(0.6f, 0.7f);
					break;
				}
				case RenderDepthLevel.Near:
				{
					randomDepth = Randomizer.RandomFloat(0.5f, 0.6f);
					break;
				}
				case RenderDepthLevel.Nearer:
				{
					randomDepth = Randomizer.RandomFloat(0.4f, 0.5f);
					break;
				}
				case RenderDepthLevel.Nearest:
				{
					randomDepth = Randomizer.RandomFloat(0.3f, 0.4f);
					break;
				}
			}

			return GetDepthRange(rdrange, randomDepth);
		}

		public static float GetDepth(RenderDepthRange rdrange)
		{
			return GetDepth(rdrange, RenderDepthLevel.Default);
		}

		/// <summary>
		/// A parallax of exactly 1 means the play area; below 1 maps to the far scenery by 1 -
		/// parallax, above 1 to the near scenery by parallax / 3. With variance 0 the result is not
		/// randomised.
		/// </summary>
		public static float GetDepth(float parallaxValue)
		{
			float range = 3.0f;
			float variance = 0.0f;

			if (parallaxValue == 1.0f)
				return GetDepth(RenderDepthRange.PlayableArea, RenderDepthLevel.Default);

			if (parallaxValue < 1.0f)
			{
				float k = Randomizer.Variance(1.0f - parallaxValue, variance);
				return GetDepthRange(RenderDepthRange.FarScenario, k);
			}
			else
			{
				float k = Randomizer.Variance(parallaxValue / range, variance);
				return GetDepthRange(RenderDepthRange.NearScenario, k);
			}
		}

		/// <summary>
		/// k is clamped to 0..1, so a range always stays within its own band. Example: PlayableArea
		/// with k 0.5 gives about 0.6.
		/// </summary>
		static float GetDepthRange(RenderDepthRange rdrange, float k)
		{
			float max = 0.0f;
			float min = 0.0f;

			switch(rdrange)
			{
				case RenderDepthRange.FarScenario:
				{
					max = 0.9f;
					min = 0.7f;
					break;
				}
				case RenderDepthRange.PlayableArea:
				{
					max = 0.7f;
					min = 0.5f;
					break;
				}
				case RenderDepthRange.NearScenario:
				{
					max = 0.5f;
					min = 0.3f;
					break;
				}
				case RenderDepthRange.Messages:
				{
					max = 0.3f;
					min = 0.1f;
					break;
				}
				case RenderDepthRange.Debug:
				{
					// Debug draws at depth 0, in front of everything else.
					return 0.0f;
				}
			}

			// Add a small offset to make sure the resulting depth
			// will not be rendered by its children
			min += EPSILON;

			// Return range between min and max
			return min + (max - min) * MathHelper.Clamp(k, 0.0f, 1.0f);
		}
	}
}
