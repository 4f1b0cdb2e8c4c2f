/*
 * Runs a tangram-style stage where each piece is dragged and rotated onto its own target. A piece
 * locks when dropped near its end position at a matching angle, and the stage is won once the
 * match count reaches the piece count. A subclass sets _pieceCount, allocates _piecesConfig and
 * fills _tangramConfig before the base LoadControls. That method parses each semicolon-separated
 * string into a TangramFrame and a PieceConfig, and LayoutControls then anchors the frames at
 * their start positions. Drag handlers do the matching, and Update samples the angle of the piece
 * being rotated to pause or resume its rotation sound.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Microsoft.Xna.Framework;
using GalveVel.Core;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using GalveVel.Kids.Logic;
using GalveVel.Kids.UI;

namespace GalveVel.Kids.View
{
    // Derivato da RootStage216
    // Colore: Verde
    // Quantita: 4
    // Difficoltà: 1
    public class RootStage2164 : RootStage216
    {
        /// <summary>
        /// A struct, so changes are written through _piecesConfig[i] to modify the stored entry
        /// rather than a copy, while Element still refers to the shared frame.
        /// </summary>
        protected struct PieceConfig
        {
            public TangramFrame Element;
            public Vector2 StartPosition;
            public List<Vector2> Vertexes;
            public Vector2 EndPosition;
            public float Angle;
            public Color Color;
            public bool IsOnSpot;
            public float RenderDepth;
            public bool IsSymmetrical;
            public bool Is360;
        }

        /// <summary>
        /// Must equal the number of strings in _tangramConfig and the length of _piecesConfig,
        /// since LoadControls indexes both with it.
        /// </summary>
        protected int _pieceCount;
        protected string[] _tangramConfig;
        protected float _scale;
        protected PieceConfig[] _piecesConfig;
        protected TangramFrame _selectedTangramRotating;
        /// <summary>
        /// Angle of the rotating piece at the last sample; Update compares against it to see
        /// whether the piece is still turning.
        /// </summary>
        protected float _rot;
        protected float _rotatingTime;
        /// <summary>
        /// Counts locked pieces; locked pieces cancel new drags, so a piece is never counted twice.
        /// </summary>
        protected int _matches;

        public RootStage2164(GameDirector director)
            : base(director)
        {
            _scale = 0.72f;
            _selectedTangramRotating = null;
        }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            this.MouseDragBegin += RootStage2164_MouseDragBegin;
            this.MouseDragEnd += RootStage2164_MouseDragEnd;

            _allowDragDropRotation = true;

            base.Initialize(controllingPlayer, settings);
        }

        public override void LoadControls()
        {
            // Crea i tangram contenuti nel gioco

            for (int i = 0; i < _pieceCount; ++i)
            {
                // values[0] is the image name and the rest are numbers; parsing starts at index 1,
                // so fValues[0] stays 0 and is unused. The invariant culture makes dot decimals
                // parse the same on every locale.
                string[] values = _tangramConfig[i].Split(';');

                // Converti tutti i valori del pezzo in float
                float[] fValues = new float[values.Length];
                for (int j = 1; j < values.Length; ++j)
                    fValues[j] = float.Parse(values[j], CultureInfo.InvariantCulture);

                // Crea un config per il pezzo del tangram
                PieceConfig config = new PieceConfig();

                // Crea il frame per visualizzare il tangram
                TangramFrame el = new TangramFrame()
                {
                    ID = i + "piece",
                    Image = values[0],
                };
                UI.Controls.Add(el);

                // Aggiunge tutti i vertici del poligono di selezione
                // Il primo vertice ha l'indice 10
                for (int j = 10; j < values.Length; j += 2)
                    el.AddPolygonPoint(new Vector2(fValues[j], fValues[j + 1]));

                // Memorizza le altre informazioni del tangram
                config.Element = el;
                config.StartPosition = new Vector2(fValues[1], fValues[2]);
                config.EndPosition = new Vector2(fValues[3], fValues[4]);
                config.Angle = fValues[5];
                config.Color = new Color(
                    Convert.ToInt32(fValues[6]), 
                    Convert.ToInt32(fValues[7]), 
                    Convert.ToInt32(fValues[8])
                );
                config.IsOnSpot = false;
                // Keeps the frame's initial depth so a locked piece can drop back to it after
                // BringToFront raised it during drags.
                config.RenderDepth = el.RenderDepth;
                // Field 9 picks the angle rule: 1 also accepts the target angle plus π, 2 accepts
                // any angle, any other value needs the exact angle.
                config.IsSymmetrical = Convert.ToInt32(fValues[9]) == 1;
                config.Is360 = Convert.ToInt32(fValues[9]) == 2;

                _piecesConfig[i] = config;
            }

            base.LoadControls();
        }

        public override void Update(GameTime gameTime)
        {
            if (_selectedTangramRotating != null)
            {
                // Counts down in seconds; each time it passes zero the angle is sampled and the
                // timer restarts at 0.2.
                _rotatingTime -= (float)gameTime.ElapsedGameTime.TotalSeconds;
                if (_rotatingTime < 0)
                {
                    // An unchanged angle over the last interval means the player stopped turning,
                    // so the sound pauses; any change resumes it.
                    if (_rot == _selectedTangramRotating.Angle)
                        Audio.Pause("rotating");
                    else
                        Audio.Resume("rotating");

                    _rot = _selectedTangramRotating.Angle;

                    _rotatingTime = 0.2f;
                }
            }

            // Base class
            base.Update(gameTime);
        }

        private void FinalizeTangram()
        {
        }

        protected override void LayoutControls()
        {
            // Posiziona tutti i tangram non collocati negli specifici punti iniziali
            foreach (var config in _piecesConfig)
            {
                // Start positions are scaled by _scale, while a lock at the end position anchors
                // without a scale argument.
                AnchorControl(config.Element, _scale, config.StartPosition.X, config.StartPosition.Y);
            }

            // Base class
            base.LayoutControls();
        }

        // Verifica se il gioco è stato vinto
        protected override GoalStatus CheckGoalStatus()
        {
            if (_matches == _pieceCount)
                return GoalStatus.YouSucceeded;

            return GoalStatus.ContinuePlaying;
        }

        private void RootStage2164_MouseDragBegin(object sender, MouseDragEventArgs e)
        {
            TangramFrame tf = e.Control as TangramFrame;
            if (tf == null)
                return;

            // Cancelling here freezes pieces that are already on their spot.
            if(tf.IsOnSpot)
            {
                e.Cancel = true;
                return;
            }

            e.Control.BringToFront();

            if (!e.IsRotating)
                Audio.Play("216_prendoPezzo");
            else
            {
                // Remembered so Update can sample this frame's angle; the sound is keyed
                // "rotating" so it can later be paused, resumed and stopped.
                _selectedTangramRotating = e.Control as TangramFrame;
                Audio.Play("rotating", "216_giroIlPezo");
            }

            e.Cancel = false;
        }

        private void RootStage2164_MouseDragEnd(object sender, MouseDragEventArgs e)
        {
            e.Cancel = false;
            e.Action = Kids.UI.MouseDropAction.Nothing;
            e.Control.BringToFront();

            if (e.IsRotating)
            {
                _selectedTangramRotating = null;
                Audio.Stop("rotating");
            }

            // Linear search for the config entry of the dropped frame.
            int i = 0;
            for (; i < _pieceCount; ++i)
                if (_piecesConfig[i].Element == e.Control)
                    break;

            // Verifica se e' stato rilasciato abbastanza vicino al suo punto di destinazione
            Vector2 p = e.Control.Rectangle.Center - GetRelativeFromAnchor(_piecesConfig[i].EndPosition.X, _piecesConfig[i].EndPosition.Y);
            float d = p.Length();
            if (d < 24)
            {
                // Verifica se l'angolo corrente del poligono corrisponde a quello di destinazione
                float d1 = Math.Abs(MathHelper.WrapAngle(e.Control.Angle - _piecesConfig[i].Angle));
                // For symmetrical pieces the half-turn is also tried, so a piece flipped by π
                // still counts.
                float d2 = _piecesConfig[i].IsSymmetrical ?
                    Math.Abs(MathHelper.WrapAngle(MathHelper.Pi + e.Control.Angle - _piecesConfig[i].Angle)) :
                    d1;

                // 0.2 radians is about 11.5 degrees of tolerance; Is360 pieces skip the angle test
                // entirely.
                if (d1 < 0.2f || d2 < 0.2f || _piecesConfig[i].Is360)
                {
                    TangramFrame el = e.Control as TangramFrame;
                    // Snaps colour, angle and depth to the target; el and Element are the same
                    // frame, so both writes agree.
                    el.ImageColor = _piecesConfig[i].Color;
                    el.IsOnSpot = true;
                    el.Angle = _piecesConfig[i].Angle;
                    el.RenderDepth = _piecesConfig[i].RenderDepth;
                    _piecesConfig[i].IsOnSpot = true;
                    _piecesConfig[i].Element.IsOnSpot = true;
                    _piecesConfig[i].Element.Angle = _piecesConfig[i].Angle;
                    _matches++;

                    // Effettua il "bloccaggio automatico" nel punto di destinazione
                    AnchorControl(_piecesConfig[i].Element, _piecesConfig[i].EndPosition.X, _piecesConfig[i].EndPosition.Y);

                    Audio.Play("216_pezzoSiIllumina");
                }

                // Checked only on a near drop, which is the only place _matches grows.
                if (_matches == _pieceCount)
                {
                    Audio.Play("216_vittoria");
                }
            }
            else if (d > 110)
            {
                // Se viene rilasciato lontano dal suo punto di destinazione
                // verifica se il punto di destinazione di un altro pezzo e' abbastanza
                // vicino da riprodurre il suono di posizionamento

                float d1 = 1000;
                // Finds the distance to the closest end position of any other piece, with 1000 as
                // the starting bound.
                for (int j = 0; j < _pieceCount; ++j)
                {
                    if (_piecesConfig[j].Element != e.Control)
                    {
                        Vector2 p1 = GetRelativeFromAnchor(_piecesConfig[j].EndPosition.X, _piecesConfig[j].EndPosition.Y);
                        float d2 = (e.Control.Rectangle.Center - p1).Length();
                        if (d2 < d1)
                            d1 = d2;
                    }
                }

                // A far drop still plays the placement sound when it lands within 110 units of
                // another piece's target.
                if (d1 < 110)
                {
                    Audio.Play("216_suonodiPosizionamento");
                }
            }

            // Played on every drop, after any match or hint sound.
            Audio.Play("216_lascioPezzo");

        }
    }

    // Colore: Verde
    // Quantita: 4
    // Difficoltà: 1
    public class Stage21641 : RootStage2164
    {
        public Stage21641(GameDirector director)
            : base(director)
        {
            // Sized here so the base LoadControls has an array to fill.
            _pieceCount = 4;
            _piecesConfig = new PieceConfig[_pieceCount];
        }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            BackgroundMusic = "main_theme";
            BackgroundImage = "Chapters/Chapter16/Backgrounds/back_21641";

            base.Initialize(controllingPlayer, settings);
        }

        public override void LoadControls()
        {

            // Fields follow the layout in the comment below; field 9 is 0 in all four strings, so
            // every piece needs its exact angle, and pezzo2 carries four polygon points while the
            // others carry three.
            _tangramConfig = new string[]
            {
                // id, startx, starty, endx, endy, angle, red, green, blue, symmetry, dragx1, dragy1, dragx2, dragy2, dragx3, dragy3
                "21641_pezzo1;  351;177;  -96.2;  92.2; -2.51311; 255;0;199;0;949;2;1021;251;847;262", 
                "21641_pezzo4; -291;202; -124.0; -30.0; -3.25160; 255;255;0;0;675;464;1014;743;742;713", 
                "21641_pezzo2;   88;250;   30.8; -44.8; -1.90000; 255;0;0;0;670;668;2;684;214;517;468;505", 
                "21641_pezzo3; -119;224;  167.4; -62.0;  0.00000; 0;0;255;0;396;315;674;315;450;459"
            };

            // Must come after _tangramConfig is assigned, because the base LoadControls parses it.
            base.LoadControls();
        }
    }
}
