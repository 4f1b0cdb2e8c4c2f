using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalveVel.Core;
using GalveVel.Core.Helpers;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using GalveVel.Core.Logic;
using GalveVel.Kids.Logic;
using GalveVel.Kids.UI;

namespace GalveVel.Kids.View
{
    // Colore: Verde
    // Ordine: -
    // Difficoltà: 1
    public class RootStage2163 : RootStage216
    {
        protected Dictionary<string, PlacingItem> _items;
        protected Queue<string> _itemKeys;
        protected PlacingItem _placingItem;
        protected ButtonFrame _placingFrame;
        protected ImageFrame _craneFrame;
        protected ImageFrame _hookFrame;
        protected CanvasPanel _canvasPanel;
        protected Vector2 _wireP1;
        protected Vector2 _wireP2;
        protected bool _finished;
        protected bool _isPlacing;
        protected float _itemRenderDepth;
        protected float _endingInterval;
        protected string _craneSpriteName;
        protected string _hookSpriteName;

        public RootStage2163(GameDirector director)
            : base(director)
        {
            _items = new Dictionary<string, PlacingItem>();
            _itemKeys = new Queue<string>();
            // The crane swings between -1 and 1 radian either side of straight down. One sweep
            // takes 2500 ms with sinusoidal easing, so it slows at each end.
            _tweener = new Tweener(-1f, 1f, 2500, Easing.Sinusoidal.EaseInOut);
            // Delay, in milliseconds, between the last piece being placed and the victory sound
            // and completion.
            _endingInterval = 3000;
        }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            // Handlers are attached before base initialization, so they are in place before any
            // control is loaded or dragged.
            this.MouseDragBegin += RootStage2163_MouseDragBegin;
            this.MouseDragEnd += RootStage2163_MouseDragEnd;

            base.Initialize(controllingPlayer, settings);
        }

        public override void LoadControls()
        {
            // Crea i pezzi contenuti nel gioco
            int s = 0;
            // Every piece gets a hidden, disabled frame up front. The crane later reveals them one
            // at a time, finding each frame by its Tag, which holds the dictionary key.
            foreach (var pair in _items)
            {
                string k = pair.Key;
                PlacingItem i = pair.Value;

                // The ID prefix "ItemFrame" is what the drag-begin handler checks to decide
                // whether a control may be dragged.
                ButtonFrame f = new ButtonFrame()
                {
                    ID = string.Format("ItemFrame{0}", s++),
                    Tag = k,
                    Image = i.Image,
                    IsEnabled = false,
                    IsVisible = false,
                    IsAnimated = false
                };

                UI.Controls.Add(f);
            }

            // Memorizza le chiavi in maniera casuale nella coda
            _itemKeys.Clear();
            // The keys are shuffled once per load, so the crane brings pieces in a different order
            // each game. The queue is cleared first so that reloading does not duplicate keys.
            foreach (string k in _items.Keys.ToList().Shuffle())
                _itemKeys.Enqueue(k);

            // Crea il frame per contenere la gru
            _craneFrame = new ImageFrame() { ID = "CraneFrame" };
            UI.Controls.Add(_craneFrame);

            // Crea il canvas per disegnare il filo della gru
            _canvasPanel = new CanvasPanel() { ID = "CanvasPanel" };
            // The wire is drawn by the canvas render callback, so it always uses the latest
            // endpoints computed in Update.
            _canvasPanel.Render += CanvasPanel_Render;
            UI.Controls.Add(_canvasPanel);

            // Crea il frame per containere il gancio della gru
            _hookFrame = new ImageFrame() { ID = "HookFrame" };
            UI.Controls.Add(_hookFrame);

            // Base class
            base.LoadControls();
        }

        public override void Update(GameTime gameTime)
        {
            // Aggiorna l'oggetto per il tweening della gru
            _tweener.Update(gameTime);

            // At each end of a sweep the tweener reverses direction and restarts, which gives an
            // endless pendulum. The creak sound plays at about 80% of turnarounds.
            if (_tweener.IsEnded)
            {
                _tweener.Reverse();
                _tweener.Reset();

                if (Randomizer.WithP(0.8f))
                    Audio.Play("216_suonodellaGru");
            }

            // Recupera l'angolo corrente dell'estremita' inferiore del filo
            float a = MathHelper.PiOver2 + _tweener.Position;

            // Calcola da questa posizione, sulla base dell'angolo e della lunghezza
            // del filo, il punto di fine del filo
            _wireP2 = _wireP1 + MathCommon.GetDirectionFromAngle(a) * 300;

            // Recupera l'angolo di rotazione per il gancio della gru
            float ra = a - MathHelper.PiOver2;

            // Recupera il punto di aggancio del frame per il gancio della gru
            Vector2 ap = GetAnchorFromRelative(_wireP2.X - 6, _wireP2.Y);

            // Ruota e posiziona il gancio alla fine del filo
            RotateControl(_hookFrame, ra);
            // The hook is rotated by the wire's deviation from vertical. For example, a position
            // of 0.5 gives a = PI/2 + 0.5 ≈ 2.07 and a hook rotation of 0.5 rad. The 300-unit wire
            // length here must match the wire length used for the piece and in LayoutControls.
            AnchorControl(_hookFrame, ap.X, ap.Y);

            // Se non è presente alcuna casella da collocare e il gancio della gru
            // e' completamente calato, prendi una casella
            if (_placingFrame == null &&
                _itemKeys.Count > 0 &&
                _tweener.Position >= 0.6f && _tweener.Position <= 1.0f)
            {
                // Memorizza quale casella stiamo trasportando
                string k = _itemKeys.Dequeue();
                // A new piece is picked only while nothing is being carried and the swing is in
                // the 0.6 to 1.0 part of its range, so pieces always appear on the same side of
                // the swing.
                _placingItem = _items[k];
                // The lookup compares tags without regard to case. The cast yields null if the
                // matching control is not a ButtonFrame.
                _placingFrame = UI.Controls.FirstOrDefault(c => String.Compare(c.Tag, k, true) == 0) as ButtonFrame;

                // Imposta le proprieta' del frame
                _itemRenderDepth = _placingFrame.RenderDepth;
                _placingFrame.IsEnabled = true;
                _placingFrame.IsVisible = true;
                _placingFrame.AdjustSizeByImage(1, float.MaxValue, float.MaxValue);
                _placingFrame.BringToFront();

                // Calcola lo spazio di attacco, in base alla dimensione della casella
                float so = _hookFrame.Height / 2;
                // A small piece hangs half a hook-height below the wire end. A piece taller than
                // 1.5 hooks hangs with no offset. For example, with a 40-unit hook, a 50-unit
                // piece gets an offset of 20, and a 70-unit piece gets 0.
                if (_placingFrame.Height > _hookFrame.Height * 1.5f)
                    so = 0;

                // Calcola, dalla posizione della fine del filo e dall'angolazione, la posizione di attacco
                // per il frame della casella e posizionalo nel punto di aggancio del gancio della gru
                Vector2 np = _wireP1 + MathCommon.GetDirectionFromAngle(a) * (300 + so);
                Vector2 nap = GetAnchorFromRelative(np.X, np.Y);
                AnchorControl(_placingFrame, _placingItem.Scale, nap.X, nap.Y);

                // Aggiunge l'azione di animazione della scala della casella
                Actions.AddAction(new ActionDescriptor()
                {
                    Criteria = ActionCriteria.Duration,
                    Duration = 0.5f,
                    Effect = ActionEffect.Popping,
                    Widget = _placingFrame,
                    BringToFront = false
                });
            }
            else if (_placingFrame != null && !_isPlacing)
            {
                // Ruota e posiziona la casella alla fine del filo, se non sta ancora venendo posizionata

                // Calcola l'angolo di rotazione per il frame di questa
                float npa = ra;

                // Calcola per questa rotazione lo spazio di attacco
                float so = _hookFrame.Height / 2;
                if (_placingFrame.Height > _hookFrame.Height * 1.5f)
                    so = 0;

                // Calcola il punto di attacco del frame
                Vector2 np = _wireP1 + MathCommon.GetDirectionFromAngle(a) * (300 + so);
                Vector2 nap = GetAnchorFromRelative(np.X, np.Y);

                // Ruota e posiziona la casella nel punto di attacco
                RotateControl(_placingFrame, npa);
                AnchorControl(_placingFrame, nap.X, nap.Y);
            }

            // Se non ci sono caselle ancora da posizionare, cominciamo a contare a ritroso
            if (_itemKeys.Count == 0 &&
                _placingFrame == null &&
                _endingInterval > 0)
            {
                _endingInterval -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
            }

            // _finished latches, so the victory sound plays only once even though these conditions
            // stay true on later frames.
            if (!_finished &&
                _itemKeys.Count == 0 &&
                _placingFrame == null &&
                _endingInterval <= 0)
            {
                Audio.Play("216_vittoria");
                _finished = true;
            }

            // Base class
            base.Update(gameTime);
        }

        protected override GoalStatus CheckGoalStatus()
        {
            // The stage counts as complete only after the ending delay has run out, not as soon as
            // the last piece is placed.
            if (!_finished)
                return GoalStatus.ContinuePlaying;

            return GoalStatus.YouSucceeded;
        }

        protected override void LayoutControls()
        {
            // Calcola il punto di aggancio del frame per la gru in maniera
            // relativa alle dimensioni dello schermo
            var cp = GameUI.Location(ViewLocation.CenterTop, -25, 150);
            var cap = GetAnchorFromRelative(cp.X, cp.Y);

            // Posiziona l'oggetto cella della gru
            this.AnchorControl<ImageFrame>(_craneFrame, null, 0.65f, 0, cap.X, cap.Y, _craneSpriteName, true);

            // Calcola il punto di aggancio della gru in maniera relativa
            // alle dimensioni dello schermo
            var hp = GameUI.Location(ViewLocation.RightTop, 100, 0);
            var hap = GetAnchorFromRelative(hp.X, hp.Y);

            // Posiziona l'oggetto gancio della gru
            this.AnchorControl<ImageFrame>(_hookFrame, null, 0.65f, 0, hap.X, hap.Y, _hookSpriteName, true);

            // Calcola le coordinate di start per il disegno del filo della gru
            _wireP1 = cp;
            // The wire starts near the right edge of the crane arm: 97% of its half-width right of
            // the crane point and 8 units above it.
            _wireP1.X += _craneFrame.HalfSize.Width * 0.97f;
            _wireP1.Y -= 8;

            // Calcola le coordinate di end per il disegno del filo della gru
            _wireP2 = _wireP1 + MathCommon.GetDirectionFromAngle(MathHelper.PiOver2) * 300;

            // Base class
            base.LayoutControls();
        }

        private void RootStage2163_MouseDragBegin(object sender, MouseDragEventArgs e)
        {
            // Accettiamo una drag solo se presente una nel parametro
            if (!e.Control.ID.StartsWith("ItemFrame") ||
                !e.Control.IsEnabled)
                return;

            e.Cancel = false;

            _isPlacing = true;

            Audio.Play("216_prendoPezzo");

            // The carried piece is straightened at the start of a drag so it can be matched to its
            // upright target.
            if (_placingFrame != null)
                RotateControl(_placingFrame, 0);
        }

        private void RootStage2163_MouseDragEnd(object sender, MouseDragEventArgs e)
        {
            // The default drop is cancelled; this handler positions the piece itself.
            e.Cancel = true;
            e.Action = Kids.UI.MouseDropAction.Nothing;

            // Recupera i punti di aggancio validi per questa casella
            Vector2[] anchors = _placingItem.Anchors.ToArray();

            // Assume inizialmente che la casella non andra' collocata
            bool placed = true;

            // Verifica se la casella e' stata rilasciata
            if (_placingFrame != null)
            {
                // Recupera il punto di aggancio del drop della casella corrente
                Vector2 p1 = GetAnchorFromControl(_placingFrame);

                // Per ognuno dei punti di aggancio validi per questa casella
                foreach (Vector2 p2 in anchors)
                {
                    // A drop counts when it lands within 60 units of any remaining anchor for this
                    // piece. The first anchor in list order wins.
                    float d = (p1 - p2).Length();
                    if (d < 60)
                    {
                        RotateControl(_placingFrame, 0);
                        AnchorControl(_placingFrame, p2.X, p2.Y);
                        _placingFrame.RenderDepth = _itemRenderDepth;
                        _placingFrame.IsEnabled = false;
                        _placingFrame = null;
                        placed = false;

                        // Pieces sharing an image share target spots. Removing the anchor from all
                        // of them stops a second identical piece (tree, cloud) from taking a spot
                        // that is already filled. Vector2 equality is exact, so this works because
                        // the same literal values are used in each list.
                        foreach (var i in _items.Values)
                        {
                            if (i.Image == _placingItem.Image)
                                i.Anchors.Remove(p2);
                        }

                        // The wire and hook are raised above the placed piece so the crane stays
                        // visible over the picture.
                        _canvasPanel.BringToFront();
                        _hookFrame.BringToFront();

                        Audio.Play("216_suonodiPosizionamento");

                        break;
                    }
                }

                // The flag stays true when no anchor was close enough, and then the "wrong" sound
                // plays.
                if (placed)
                {
                    Audio.Play("216_sbagliato");
                }
            }

            // Clearing this lets a piece that was not placed go back to following the crane.
            _isPlacing = false;
        }

        private void CanvasPanel_Render(object sender, CanvasRenderEventArgs e)
        {
            SpriteBatch sb = e.SpriteBatch;
            float rd = e.RenderDepth;

            sb.DrawLine(
                new Vector2[] { GameUI.ToAbsolute(_wireP1), GameUI.ToAbsolute(_wireP2) }, 
                Color.Black, 
                3,
                rd);
        }

        protected class PlacingItem
        {
            public string Image { get; set; }

            public List<Vector2> Anchors { get; set; }

            public float Scale { get; set; }

            public PlacingItem()
            {
            }
        }
    }

    // Colore: Verde
    // Ordine: -
    // Difficoltà: 1
    public class Stage21631 : RootStage2163
    {
        public Stage21631(GameDirector director)
            : base(director)
        {

            _craneSpriteName = "21631_gru";
            _hookSpriteName = "21631_gancio";
            
        }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            BackgroundMusic = "main_theme";
            BackgroundImage = "Chapters/Chapter16/Backgrounds/back_21631";

            base.Initialize(controllingPlayer, settings);
        }

        public override void LoadContent()
        {
            _items.Clear();
            // The anchor coordinates are relative to the anchor origin used by AnchorControl.
            // Scale is applied when the piece is first hung from the hook.
            _items.Add("tetto1", new PlacingItem() { 
                Image = "21631_tetto1", 
                Anchors = new List<Vector2>() { new Vector2(41.66f, -244.1f) },
                Scale = 0.65f
            });
            _items.Add("tetto2", new PlacingItem() { 
                Image = "21631_tetto2", 
                Anchors = new List<Vector2>() { new Vector2(146.6f, -248.3f) },
                Scale = 0.65f
            });
            _items.Add("piano1", new PlacingItem() { 
                Image = "21631_1piano", 
                Anchors = new List<Vector2>() { new Vector2(52.9f, -100.8f) },
                Scale = 0.66f
            });
            _items.Add("pianoTerra", new PlacingItem() { 
                Image = "21631_pianoTerra", 
                Anchors = new List<Vector2>() { new Vector2(52.9f, 82.5f) },
                Scale = 0.66f
            });
            _items.Add("pavimento1", new PlacingItem() { 
                Image = "21631_pavimento1", 
                Anchors = new List<Vector2>() { new Vector2(-60.83f, 229.16f) },
                Scale = 0.65f
            });
            _items.Add("pavimento2", new PlacingItem() { 
                Image = "21631_pavimento2", 
                Anchors = new List<Vector2>() { new Vector2(45.83f, 227.5f) },
                Scale = 0.65f
            });
            _items.Add("parete", new PlacingItem() { 
                Image = "21631_parete", 
                Anchors = new List<Vector2>() { new Vector2(187, -50) },
                Scale = 0.66f
            });
            // The tronco entries share both tree positions, so either trunk fits either tree. The
            // same applies to chioma, and to the nuvola groups of the same size.
            _items.Add("tronco1", new PlacingItem() { 
                Image = "21631_tronco", 
                Anchors = new List<Vector2>() { 
                    new Vector2(-152, 86),
                    new Vector2(320.8f, 135.64f)
                },
                Scale = 0.66f
            });
            _items.Add("tronco2", new PlacingItem() { 
                Image = "21631_tronco", 
                Anchors = new List<Vector2>() { 
                    new Vector2(-152, 86),
                    new Vector2(320.8f, 135.64f) 
                },
                Scale = 0.66f
            });
            _items.Add("chioma1", new PlacingItem() { 
                Image = "21631_chioma", 
                Anchors = new List<Vector2>() { 
                    new Vector2(-150.8f, -107.5f), 
                    new Vector2(316.6f, -59.1f) 
                },
                Scale = 0.66f
            });
            _items.Add("chioma2", new PlacingItem() { 
                Image = "21631_chioma", 
                Anchors = new List<Vector2>() { 
                    new Vector2(-150.8f, -107.5f),
                    new Vector2(316.6f, -59.1f) 
                },
                Scale = 0.66f
            });
            _items.Add("sole", new PlacingItem() { 
                Image = "21631_sole", 
                Anchors = new List<Vector2>() { new Vector2(288.48f, -277.48f) },
                Scale = 0.65f
            });
            _items.Add("nuvola1", new PlacingItem() { 
                Image = "21631_nuvola", 
                Anchors = new List<Vector2>() { new Vector2(-164.852f, -263.905f) },
                Scale = 0.66f
            });
            _items.Add("nuvola2", new PlacingItem() { 
                Image = "21631_nuvola", 
                Anchors = new List<Vector2>() { 
                    new Vector2(-101.6198f, -278.3287f),
                    new Vector2(315.0642f, -207.971f)
                },
                Scale = 0.505f
            });
            _items.Add("nuvola3", new PlacingItem() { 
                Image = "21631_nuvola", 
                Anchors = new List<Vector2>() { 
                    new Vector2(-101.6198f, -278.3287f),
                    new Vector2(315.0642f, -207.971f)
                },
                Scale = 0.505f
            });
            _items.Add("nuvola4", new PlacingItem() { 
                Image = "21631_nuvola", 
                Anchors = new List<Vector2>() { 
                    new Vector2(363.424f, -218.725f),
                    new Vector2(-52.65f, -270.95f), 
                    new Vector2(-222.602f, -269.433f)
                },
                Scale = 0.39f
            });
            _items.Add("nuvola5", new PlacingItem() { 
                Image = "21631_nuvola", 
                Anchors = new List<Vector2>() { 
                    new Vector2(363.424f, -218.725f),
                    new Vector2(-52.65f, -270.95f), 
                    new Vector2(-222.602f, -269.433f)
                },
                Scale = 0.39f
            });
            _items.Add("nuvola6", new PlacingItem() { 
                Image = "21631_nuvola", 
                Anchors = new List<Vector2>() { 
                    new Vector2(363.424f, -218.725f),
                    new Vector2(-52.65f, -270.95f), 
                    new Vector2(-222.602f, -269.433f)
                },
                Scale = 0.39f
            });
            _items.Add("nuvola7", new PlacingItem() { 
                Image = "21631_nuvola", 
                Anchors = new List<Vector2>() { 
                    new Vector2(400.589f, -213.039f), 
                    new Vector2(271.258f, -211.535f)
                },
                Scale = 0.3f
            });
            _items.Add("nuvola8", new PlacingItem() { 
                Image = "21631_nuvola", 
                Anchors = new List<Vector2>() { 
                    new Vector2(400.589f, -213.039f), 
                    new Vector2(271.258f, -211.535f)
                },
                Scale = 0.3f
            });

            base.LoadContent();
        }
    }
}
