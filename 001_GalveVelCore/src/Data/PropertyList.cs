using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace GalveVel.Core.Data
{
	/// <summary>
	/// One name and value pair read from the source object.
	/// </summary>
	internal class PropertyValue
	{
		#region Public Properties

		public String Name { get; set; }

		public Object Value { get; set; }

		#endregion
	}

	/// <summary>
	/// Provides set of properties and methods to manage a list of properties 
	/// of an untyped object instance.
	/// </summary>
	public class PropertyList
	{
		#region Private Fields

		private List<PropertyValue> _properties;

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="PropertyList"/> class.
		/// </summary>
		/// <param name="properties">The untyped object that contains the proeprties we want to observer.</param>
		public PropertyList(Object properties)
		{
			// The list is filled once here, so values are a snapshot. Later changes to the source
			// object are not seen.
			this._properties = new List<PropertyValue>(CollectProperties(properties));
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Returns the value of the porperty provided as parameter in a generic way.
		/// </summary>
		/// <param name="name">The name of the collected property.</param>
		/// <returns>The value of the requested property.</returns>
		public Object this[String name]
		{
			get 
			{
				// SingleOrDefault throws InvalidOperationException if two collected properties
				// share the name. The comparison is case-sensitive. A missing name returns null.
				var property = this._properties.SingleOrDefault(p => { return String.Compare(p.Name, name) == 0; });
				if (property == null)
					return null;
				else
					return property.Value;
			}
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Returns the value of the porperty provided as parameter.
		/// </summary>
		/// <typeparam name="TValue">The type of the value of the collected property.</typeparam>
		/// <param name="name">The name of the collected property.</param>
		/// <param name="defaultValue">The default value to return if the collected property value is null.</param>
		/// <returns>The value of the requested property. If the stored value is <c>null</c> then default value is returned.</returns>
		public TValue GetValue<TValue>(String name, TValue defaultValue)
		{
			// The cast throws InvalidCastException if the stored value is not a TValue. A boxed
			// value type needs its exact type. Because null values are never collected,
			// defaultValue covers both a missing and a null property.
			var property = this._properties.SingleOrDefault(p => { return String.Compare(p.Name, name) == 0; });
			if (property == null)
				return defaultValue;
			else
				return (TValue)property.Value;
		}

		/// <summary>
		/// Returns the value of the porperty provided as parameter.
		/// </summary>
		/// <typeparam name="TValue">The type of the value of the collected property.</typeparam>
		/// <param name="name">The name of the collected property.</param>
		/// <returns>The value of the requested property. If the stored value is <c>null</c> then <c>default (TValue)</c> is returned.</returns>
		public TValue GetValue<TValue>(String name)
		{
			return GetValue(name, default(TValue));
		}

		#endregion

		#region Private Static Methods

		/// <summary>
		/// A null object yields no properties, so the list is empty.
		/// </summary>
		private static IEnumerable<PropertyValue> CollectProperties(Object o)
		{
			if (o == null)
				yield break;

			// TypeDescriptor also reports properties supplied by custom type descriptors, not only
			// those found by reflection.
			PropertyDescriptorCollection props = TypeDescriptor.GetProperties(o);
			foreach (PropertyDescriptor prop in props)
			{
				var propertyValue = prop.GetValue(o);
				// Null-valued properties are dropped, so they cannot be told apart from absent
				// ones.
				if (propertyValue != null)
				{
					yield return new PropertyValue()
					{
						Name = prop.Name,
						Value = propertyValue
					};
				}
			}
		}

		#endregion
	}
}
