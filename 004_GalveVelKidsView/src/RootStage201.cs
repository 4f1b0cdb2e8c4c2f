/*
 * Runs a drag-and-drop matching round in which each element must be dropped on the shadow that
 * shares its key. LoadControls creates one element and one shadow per match. LayoutControls places
 * them according to _alignment and then starts Popup. Update moves the state from Popup to Play to
 * Closing to Succeeded on the _nextEventTime countdown. Entering Play hooks the drag handlers, and
 * each correct drop calls ElementMatched, raising _currMatches toward _totalMatches;
 * CheckGoalStatus reports success once Succeeded is reached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalveVel.Kids.UI;
using GalveVel.Kids.Logic;

using Microsoft.Xna.Framework;

using GalveVel.Core;
using GalveVel.Core.Render;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using GalveVel.Core.Helpers;

namespace GalveVel.Kids.View
{
	public class RootStage201 : PlayView
	{
		/// <summary>
		/// Update advances only Popup, Play and Closing; SlideIn is entered only by an explicit
		/// SetState call.
		/// </summary>
		protected enum GameState
		{
			Popup,
			SlideIn,			
			Play,
			Closing,
			Succeeded
		}

		/// <summary>
		/// The default value, Unknown, makes LayoutControls place nothing.
		/// </summary>
		protected enum Alignment
		{
			Unknown,
			Free,
			VerticallyAligned,
			ShadowsAligned,
			ElementsAligned
		}

		protected GameState _gameState;
		protected float _nextEventTime;
		protected List<ButtonFrame> _shadows;
		protected List<ButtonFrame> _elements;
		protected string[] _itemsSound;
		protected Alignment _alignment;
		protected Vector2[] _elementsPosition;
		protected string[] _elementsSprite;
		protected float[] _elementsScale;
		protected Vector2[] _shadowsPosition;
		protected string[] _shadowsSprite;
		protected ImageFrame _extraElement;
		protected string _spawnParticle;
		/// <summary>
		/// du gives one x per column slot; dv[0] is the elements' row and dv[1] the shadows' row.
		/// </summary>
		protected float[] du;
		protected float[] dv;
		protected float[] _offSetX;
		protected float[] _offSetY;
		protected float _scale;

		// Initialization
		public RootStage201(GameDirector director)
			: base(director)
		{
			_currMatches = 0;
			_nextEventTime = 0;
			_elementsScale = null;
			_shadows = new List<ButtonFrame>();
			_elements = new List<ButtonFrame>();
			_spawnParticle = "Spawn1";

		}

		public override void Update(GameTime gameTime)
		{
			_nextEventTime -= (float)gameTime.ElapsedGameTime.TotalSeconds;

			switch(_gameState)
			{
			case GameState.Popup:
				if(_nextEventTime < 0)
					SetState(GameState.Play);
				break;

			case GameState.Play:
				if(_currMatches == _totalMatches)
					SetState(GameState.Closing);		
				break;

			case GameState.Closing:
				// Closing zeroes the timer, so Succeeded follows on the next frame whose elapsed
				// time is positive.
				if(_nextEventTime < 0)
					SetState(GameState.Succeeded);
				break;
			}

			base.Update(gameTime);
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			base.Initialize(controllingPlayer, settings);		
		}

		public override void LoadControls()
		{
			_extraElement = new ImageFrame { ID = "ExtraElement", IsVisible = false }; 
			UI.Controls.Add(_extraElement);

			// _totalMatches must already be set, normally by a subclass constructor, because it
			// sizes both lists.
			for(int i = 0; i < _totalMatches; i++)
			{
				ButtonFrame e = new ButtonFrame { ID = i + "ElementImage" };
				_elements.Add(e);
				UI.Controls.Add(_elements[i]);
			}

			for(int i = 0; i < _totalMatches; i++)
			{
				ButtonFrame e = new ButtonFrame { ID = i + "ShadowImage" };
				_shadows.Add(e);
				UI.Controls.Add(_shadows[i]);
			}

			base.LoadControls();
		}

		// Logic

		protected override void LayoutControls()
		{
			List<int> indices = new List<int>();
			for(int i = 0; i < _totalMatches; i++)
				indices.Add(i);

			// Slot i receives the sprite and key of item indices[i]: with indices {2,0,1}, slot 0
			// shows sprite 2.
			indices = indices.Shuffle().ToList();

			switch(_alignment)
			{
			// The indices are reshuffled before the shadows are placed, so a shadow seldom sits in
			// its element's column; shadows reuse the element sprites, tinted black.
			case Alignment.VerticallyAligned:

				int i;

				for(i = 0; i < _totalMatches; i++)
				AnchorControl(_elements[i], indices[i].ToString(), _scale, 0, du[i], dv[0], _elementsSprite[indices[i]], true);
				

				indices = indices.Shuffle().ToList();
				for(i = 0; i < _totalMatches; i++)
				AnchorControl(_shadows[i], indices[i].ToString(), _scale, 0, du[i], dv[1], _elementsSprite[indices[i]], true).ImageColor = Color.Black;

				break;
			case Alignment.Free:

				int j;
				for(j = 0; j < _totalMatches; j++)
				AnchorControl(_elements[j], indices[j].ToString(), _scale, 0, _elementsPosition[j].X , _elementsPosition[j].Y, _elementsSprite[indices[j]], true);
			

				indices = indices.Shuffle().ToList();
				for(j = 0; j < _totalMatches; j++)
				AnchorControl(_shadows[j], indices[j].ToString(), _scale, 0, _shadowsPosition[j].X, _shadowsPosition[j].Y, _shadowsSprite[indices[j]], true);

				break;

			// Shadows are anchored at the origin only to get their sprite and size; Align then
			// lines them up along the bottom.
			case Alignment.ShadowsAligned:

				
				int k;
				for(k = 0; k < _totalMatches; k++)
				AnchorControl(_elements[k], k.ToString(), _scale, 0, _elementsPosition[k].X , _elementsPosition[k].Y, _elementsSprite[k], true);
					

				int count;
				for(count = 0; count < _totalMatches; count++)
				AnchorControl(_shadows[count], indices[count].ToString(), _scale, 0, 0, 0, _elementsSprite[indices[count]], true).ImageColor = Color.Black;

				
					Align();

				break;
			// The reverse case: Align(false) lines up the elements, while the shadows stay at
			// _elementsPosition with an optional per-item scale.
			case Alignment.ElementsAligned:


				int x;
				for(x = 0; x < _totalMatches; x++)
				AnchorControl(_elements[x], x.ToString(), _scale, 0, 0, 0, _elementsSprite[x], true);


				int v;

				for(v = 0; v < _totalMatches; v++)
					{

						float scale = (_elementsScale == null) ? _scale : _elementsScale[v];
						AnchorControl(_shadows[v], v.ToString(), scale, 0, _elementsPosition[v].X, _elementsPosition[v].Y, _elementsSprite[v], true).ImageColor = Color.Black;


					}

				Align(false);

				break;

			case Alignment.Unknown:
				break;


			}


			SetState(GameState.Popup);
			base.LayoutControls();
		}

		protected virtual void SetState(GameState gameState)
		{
			_gameState = gameState;

			switch(gameState)
			{
			case GameState.SlideIn:

				_nextEventTime = 2;

				for(int i = 0; i < _totalMatches; i++)
				{
					ButtonFrame widget = _elements[i];

					if(widget.Tag == "-")
					continue;

					// The destination is read before the widget is parked 1000 units off-screen on
					// the side given by its anchor X, so the translation brings it back; widgets
					// tagged "-" stay in place.
					Vector2 destination = widget.Rectangle.Center;					
					AnchorControl(widget, (GetAnchorFromControl(widget).X < 0 ? -1000 : 1000), GetAnchorFromControl(widget).Y);
					Actions.AddAction(new ActionDescriptor
						{
							Widget = widget,
							Criteria = ActionCriteria.Translation,
							Effect = ActionEffect.ExponentialVelocity,
							Destination = destination,
							Delay = 0,
							BringToFront = false
						});
				}
				break;

			case GameState.Popup:

				// Element i pops in at 1.5 + 0.3·i s: with five elements, at 1.5, 1.8, 2.1, 2.4
				// and 2.7 s.
				float tOffset = 0.0f;

				for(int i = 0; i < _totalMatches; i++)
				{
					Actions.AddAction(new ActionDescriptor
						{
							Widget = _elements[i],
							Criteria = ActionCriteria.Duration,
							Effect = ActionEffect.FadeIn | ActionEffect.Enlarging,
							Duration = 300 / 1000.0f,
							Delay = 1.5f + tOffset,
							WhenBegin = PopUpItem,
							BringToFront = false
						});

					tOffset += 300 / 1000.0f;
				}

				// A fixed 1.8 s whatever the count, so Play can start while later elements are
				// still popping in.
				_nextEventTime = 300 / 1000.0f + /* extra */ 1500 / 1000.0f;

				break;

			case GameState.Play:

				// Drops are only handled once Play is entered.
				this.MouseDragBegin += RootStage201_MouseDragBegin;
				this.MouseDragEnd += RootStage201_MouseDragEnd;

				break;

			case GameState.Closing:

				_nextEventTime = 0;

				break;
			}
		}

		/// <summary>
		/// Runs as each pop-in begins and spawns _spawnParticle one depth step behind the control.
		/// </summary>
		private void PopUpItem(GameControl me)
		{

			Audio.Play("201_popup");
			Particles.Spawn("PopUp", _spawnParticle, GameUI.ToAbsolute(me.Rectangle.Center), Vector2.Zero, 0, LayerDepth.GetAdjacentZ(me.RenderDepth, AdjacentDepth.Back), ParticlePosition.Aligned);
		}

		protected override GoalStatus CheckGoalStatus()
		{
			if(_gameState == GameState.Succeeded)
				return GoalStatus.YouSucceeded;
			
			return GoalStatus.ContinuePlaying;	
		}


		protected void Align(bool alignShadows = true)
		{

			List<ButtonFrame> items = alignShadows ? _shadows : _elements;

			// Randomize reorders the _shadows or _elements field itself, so later loops see the
			// new order.
			Randomize(alignShadows);

			int count = items.Count;

			float maxLen = 220;
			float maxHei = 120;

			for(int i = 0; i < _totalMatches; i++)
			{
				ButtonFrame shadow = items[i];
				// Each item is rescaled to 1.65 times its diagonal, capped at 220, keeping ratio
				// rap: a 100 x 50 item has diagonal 111.8 and target 184.5, so it becomes about
				// 165 x 82.5.
				var l = (float)Math.Sqrt(shadow.Height * shadow.Height + shadow.Width * shadow.Width);
				var len = Math.Min(l * 1.65f, maxLen);
				var rap = shadow.Width / shadow.Height;

				shadow.Width = (float)Math.Sqrt((len * len) / (1 + 1 / (rap * rap)));
				shadow.Height = shadow.Width / rap;


				// Heights over 120 are compressed and capped at 190: a 60 x 120 item first becomes
				// 98.4 x 196.8, then height 120 + 76.8 / 1.8 = 162.7 and width 81.3.
				if(shadow.Height > maxHei)
				{				
					var hei = shadow.Height - maxHei;				
					shadow.Height = Math.Min(190, maxHei + hei / 1.8f);
					shadow.Width = shadow.Height * rap;
				}
			
			}


			float marginX = 40;
			float marginY = 20;		
			float totalWidth = 0;
			int k;

			for(k = 0; k < count; k++)
				totalWidth += items[k].Width;

			// The usable width, less the item widths and two 40-unit margins, is split among the
			// count - 1 gaps, so the row runs from margin to margin, bottom-aligned 20 units up.
			float padding = (GameUI.ReferenceWidth * (1 - BorderPercentage) - totalWidth - marginX*2) / (count - 1);
			float offset = marginX + GameUI.ReferenceWidth * BorderPercentage * 0.5f;

			for(int j = 0; j < count; j++)
			{
				items[j].Move(offset, GameUI.ReferenceHeight - marginY - items[j].Height);
				offset += items[j].Width + padding;
			}
		}

		protected void Randomize(bool alignShadows = true)
		{
			List<ButtonFrame> items = alignShadows ? _shadows : _elements;

			// Ten random pair swaps rather than a full shuffle.
			for(int i = 0; i < 10; i++)
			{
				int index1 = Randomizer.RandomInt(0, _totalMatches - 1);
				int index2 = Randomizer.RandomInt(0, _totalMatches - 1);
				ButtonFrame temp = items[index1];
				items[index1] = items[index2];
				items[index2] = temp;
			}
		}

		// Matches
		protected int _totalMatches;
		protected int _currMatches;

	
		

		/// <summary>
		/// The shadow takes the dragged element's image, angle and a white colour, which drops its
		/// black tint; any difference in angle swaps the shadow's width and height first.
		/// </summary>
		protected void ElementMatched(ButtonFrame source, ButtonFrame dest)
		{
			source.IsVisible = false;
			source.IsEnabled = false;
			dest.Image = source.Image;
			if (dest.Angle != source.Angle)
			{
				float tempWidth = dest.Width;
				dest.Width = dest.Height;
				dest.Height = tempWidth;
			}
			dest.Angle = source.Angle;
			dest.ImageColor = Color.White;


			// The Play case in Update compares this counter with _totalMatches to enter Closing.
			_currMatches++;


			Particles.Spawn("RightMatch", "Stars", 
							GameUI.ToAbsolute(dest.Rectangle.Center), 
							Vector2.Zero, 0, 0.1f,
							ParticlePosition.Aligned);

			if(_currMatches == _totalMatches)
				Audio.Play("201_vittoria");

		}

		// Events Handler
		void RootStage201_MouseDragBegin(object sender, MouseDragEventArgs e)
		{
			ButtonFrame widget = e.Control as ButtonFrame;
			if(widget == null)
				return;

			// The drag is cancelled for enabled controls outside _elements, so shadows cannot be
			// picked up.
			e.Cancel = (e.Control.IsEnabled && !_elements.Contains(widget));
			if(!e.Cancel)
			{
				// The sound is indexed by the first character of Tag read as a digit: tag "3"
				// plays _itemsSound[3].
				if(_itemsSound != null)
				Audio.Play(_itemsSound[Convert.ToInt32(widget.Tag[0].ToString())]);	
				else
				Audio.Play("201_toccoOggetto");
			}
			
		}

		void RootStage201_MouseDragEnd(object sender, MouseDragEventArgs e)
		{
			e.Cancel = true;
			e.Action = MouseDropAction.PushBack;
			foreach(ButtonFrame shadow in _shadows)
			{
				float distance = (e.Control.Rectangle.Center - shadow.Rectangle.Center).Length();
				// A match needs centres less than 110 units apart and equal first Tag characters;
				// the first such shadow in list order wins, otherwise the default PushBack cancel
				// stands.
				if(distance < 110 && e.Control.Tag[0] == shadow.Tag[0])
				{
					e.Cancel = false;
					ElementMatched(e.Control as ButtonFrame, shadow);
					Audio.Play("201_oggettoGiusto");

					e.Control.IsEnabled = false;
					return;
				}
	
			}
	
			// The sound plays once for each shadow within 150 units, so two nearby shadows sound
			// it twice.
			foreach(ButtonFrame shadow in _shadows)
			{
				float distance = (e.Control.Rectangle.Center - shadow.Rectangle.Center).Length();
				if(distance < 150)
				{	
					Audio.Play("201_oggettoSbagliato");
				}
			}
		}
	}
}
