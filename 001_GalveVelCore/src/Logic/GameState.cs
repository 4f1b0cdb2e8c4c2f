/*
 * String key/value store that serializes to XML as a series of state elements, each with a key
 * attribute and the value as text. Setting a key overwrites it, reading a missing key gives null,
 * and deleting a missing key does nothing.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Xml;
using System.Xml.Serialization;
using GalveVel.Core.Helpers;

namespace GalveVel.Core.Logic
{
	public class GameState : IXmlSerializable
	{
		private Dictionary<string, string> _states;

		public GameState()
		{
			_states = new Dictionary<string, string>();
		}

		public string this[string key]
		{
			get { return GetState(key); }
			set { AddState(key, value); }
		}

        public void AddState(string key, string value)
        {
            if (_states.ContainsKey(key))
                _states[key] = value;
            else
                _states.Add(key, value);
        }

        public string GetState(string key)
        {
            if(!_states.ContainsKey(key))
				return null;

            return _states[key];
        }

        public void DeleteState(string key)
        {
            if (_states.ContainsKey(key))
                _states.Remove(key);
        }

        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(System.Xml.XmlReader reader)
        {
			bool isEmpty = reader.IsEmptyElement;
			// Moves past the wrapper's start tag; an empty wrapper has no children to read.
			reader.Read();

			if (isEmpty) return;

			if (reader.EOF) return;

			while (reader.NodeType != XmlNodeType.EndElement)
			{
				// Each child needs a key attribute; ReadElementContentAsString reads its text and
				// moves on to the next sibling.
				reader.MoveToAttribute("key");
				string key = reader.Value;
				reader.MoveToElement();
				string value = reader.ReadElementContentAsString();

				// Add is used, so a key repeated in the XML, or one already in the store, throws;
				// existing entries are kept.
				_states.Add(key, value);
			}

			reader.ReadEndElement();
        }

        /// <summary>
        /// Writes only the child elements; the serializer writes the surrounding element.
        /// </summary>
        public void WriteXml(XmlWriter writer)
        {
            foreach (var s in _states)
            {
                writer.WriteStartElement("state");
				writer.WriteAttributeString("key", s.Key);
                writer.WriteString(s.Value);
                writer.WriteEndElement();
            }
        }
	}
}
