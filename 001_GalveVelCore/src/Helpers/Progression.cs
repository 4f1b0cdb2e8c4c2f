/*
 * Bundles a name, an untyped value sequence and a freely settable integer position.
 */
#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;

#endregion

namespace GalveVel.Core.Helpers
{
	internal class Progression
	{		
		/// <summary>
		/// Values starts null and Index zero until assigned.
		/// </summary>
		public Progression(String name)
		{
            Name = name;
		}

        public String Name { get; set; }

        public IEnumerable Values { get; set; }

        public Int32 Index { get; set; }
	}
}
