using System;
using System.Collections.Generic;

using Microsoft.Xna.Framework.Content;

namespace GalveVel.Core.Render
{
	/// <summary>
	/// The particle types asset named by the configuration (Paths.ParticleTypes): the emitter
	/// types and the patterns that group them, registered by name in the particle system.
	/// </summary>
	public class ParticleDescriptor
	{
		[ContentSerializer(ElementName = "EmitterTypes", CollectionItemName = "EmitterType")]
		public List<ParticleEmitterType> EmitterTypes { get; set; }

		[ContentSerializer(ElementName = "PatternTypes", CollectionItemName = "PatternType")]
		public List<ParticlePatternType> PatternTypes { get; set; }
	}
}
