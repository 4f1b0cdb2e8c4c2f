/*
 * Gives game code a chainable way to post messages to the single MessageViewer control of a user
 * interface. Each AddMessage overload fills in defaults and forwards to the fullest one, which
 * skips the message when its condition returns false and otherwise adds it and brings the viewer
 * to the front. Without a viewer every call does nothing and Count returns -1.
 */
using System;
using System.Linq;

using Microsoft.Xna.Framework;
using GalveVel.Core.Data;
using GalveVel.Core.UI;
using GalveVel.Core.View;

namespace GalveVel.Core.Logic
{
	public class MessageHandler
	{
		#region Protected Members

		private UserInterface _userInterface;

		protected MessageViewer _messageViewer;

		#endregion

		#region Constructor

		public MessageHandler(UserInterface userInterface)
		{
			_userInterface = userInterface;
			// SingleOrDefault throws if the interface holds more than one MessageViewer; with none
			// the field is null.
			_messageViewer = (MessageViewer)_userInterface.Controls.SingleOrDefault(c => c is MessageViewer);
		}

		#endregion
		
		#region Public Methods

		public bool IsEmpty()
		{
			// Also true when there is no viewer, since Count then returns -1.
			return Count() <= 0;
		}

		public int Count()
		{
			if(_messageViewer != null)
				return _messageViewer.TotalMessages;

			return -1;
		}		
		
		public MessageHandler AddMessage(string message, float duration, string messageStyle, Vector2 position, PositionType positionType, Vector2? vanishPosition, float angle, Func<bool> condition)
		{
			if (condition != null && !condition())
				return this;

			if (_messageViewer != null)
			{
                _messageViewer.AddMessage(message, duration, messageStyle, position, positionType, vanishPosition, angle);
				_messageViewer.BringToFront();
			}

			return this;			
		}		

		public MessageHandler AddMessage(string message, float duration, string messageStyle, Vector2 position, PositionType positionType, Vector2? vanishPosition, float angle)
		{
			return AddMessage(message, duration, messageStyle, position, positionType, vanishPosition, angle, null);
		}
		
		public MessageHandler AddMessage(string message, float duration, string messageStyle, Vector2 position, PositionType positionType, float angle = 0f)
		{
			return AddMessage(message, duration, messageStyle, position, positionType, null, angle, null);
		}

		public MessageHandler AddMessage(string message, float duration, string messageStyle, Vector2 position, float angle = 0f)
		{
			// Position type defaults to Assigned and no vanish position is passed.
			return AddMessage(message, duration, messageStyle, position, PositionType.Assigned, null, angle, null);
		}

		public MessageHandler Clear()
		{
			if (_messageViewer != null)
				_messageViewer.Clear();

			return this;
		}
		
		#endregion
	}
}
