/*
 * Holds a keyframe animation made of sprite names, sprite effects, a list of frames and named
 * animations over frame index ranges. Each frame holds one transform (position, angle, scale) per
 * element. The ContentSerializer attributes let the XNA intermediate serializer fill the
 * descriptor. Save and Load also write and read the same XnaContent layout by hand, with the
 * thread culture set to invariant while they run. The Frame and FrameElement constructors copy or
 * blend frames; the blending constructor pairs elements by index and interpolates each pair. Clear
 * resets the descriptor to one empty frame and one animation named "none".
 */
using GalveVel.Core.Render;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;


// A keyframe animation descriptor

namespace GalveVel.Core.Logic
{
    public class KeyframeAnimationDescriptor
    {
        #region Private members
        
        private string _name;
        private List<SingleAnimation> _animations;

        private List<string> _spritesName;
        /// <summary>
        /// Save and Load neither write nor read this list; Clear resets it to an empty list. The
        /// parameterless constructor leaves it and every other list null.
        /// </summary>
        private List<XTexture2D> _textures;
        private List<SpriteEffects> _spritesEffects;
        private List<Frame> _frames;
        
        #endregion

        #region Constructor(s)
        
        public KeyframeAnimationDescriptor()
        {}

        #endregion

        #region Public properties

        [ContentSerializer(Optional=true)]
        public string Name { get { return _name; } set { _name = value; } }

        [ContentSerializer(ElementName = "SpritesName", CollectionItemName = "SpriteName")]
        public List<string> SpritesName { get { return _spritesName; } set { _spritesName = value; } }

        [ContentSerializer(ElementName = "SpritesEffects", CollectionItemName = "SpriteEffects")]
        public List<SpriteEffects> SpritesEffects { get { return _spritesEffects; } set { _spritesEffects = value; } }

        [ContentSerializer(ElementName = "Frames", CollectionItemName = "Frame")]
        public List<Frame> Frames { get { return _frames; } set { _frames = value; } }

        [ContentSerializer(ElementName = "Animations", CollectionItemName = "SingleAnimation")]
        public List<SingleAnimation> Animations { get { return _animations; } set { _animations = value; } }

        [ContentSerializerIgnore]
        public List<XTexture2D> Textures { get { return _textures; } set { _textures = value; } }

        #endregion

        #region Public methods

        public SingleAnimation GetAnimation(string name)
        {
            // Comparison is ordinal and case-sensitive. It returns null when no animation has the
            // name and throws InvalidOperationException when two or more share it. It throws
            // NullReferenceException until Load, Clear or the Animations setter has supplied a
            // list.
            return _animations.SingleOrDefault(a => a.Name == name);
        }

        public SingleAnimation GetAnimation(int index)
        {
            // On a List this indexes directly, so an index outside 0..Count-1 throws
            // ArgumentOutOfRangeException.
            return _animations.ElementAt(index);
        }

        public void Save(string fileName)
        {
            // Switching to the invariant culture makes floats such as Angle and Duration format
            // with a '.' separator. For example, 1.5 would be written as "1,5" under a
            // comma-decimal culture, and Load's float.Parse under another culture would then
            // misread or reject it.
            CultureInfo previousCulture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;

            // The file uses the XnaContent/Asset layout with a Type attribute that names this
            // class. That is the same structure Load navigates.
            XElement root = new XElement("XnaContent");
            XElement asset = new XElement("Asset");
            root.Add(asset);
            asset.Add(new XAttribute("Type", "GalveVel.Core.Logic.KeyframeAnimationDescriptor"));

            // Name

            asset.Add(new XElement("Name", string.IsNullOrEmpty(Name) ? "noname" : Name));

            // The name(s) of the sprite(s) used in keyframes

            XElement spritesName = new XElement("SpritesName");
            asset.Add(spritesName);
            // Throws NullReferenceException on a freshly constructed descriptor, so call Load or
            // Clear, or set the lists, before saving.
            foreach (string s in SpritesName)
            {
                XElement ss = new XElement("SpriteName", s);
                spritesName.Add(ss);
            }

            // The sprite(s) effects(s) used in keyframes

            XElement spritesEffects = new XElement("SpritesEffects");
            asset.Add(spritesEffects);
            foreach(SpriteEffects se in SpritesEffects)
            {
                // The enum value becomes its name, such as "FlipHorizontally", or comma-joined
                // names for combined flags. Load turns these back into values with Enum.Parse.
                XElement frameSpritesEffects = new XElement("SpriteEffects", se);
                spritesEffects.Add(frameSpritesEffects);
            }

            // Frames

            XElement frames = new XElement("Frames");
            asset.Add(frames);
            foreach (Frame frame in Frames)
            {
                XElement frameElement = new XElement("Frame");
                frames.Add(frameElement);

                XElement elements = new XElement("Elements");
                frameElement.Add(elements);
                // Each element is written with only Position, Angle and Scale.
                foreach (FrameElement element in frame.Elements)
                {
                    XElement fElement = new XElement("FrameElement");
                    // Vectors are written as "X Y" with one space between the parts, and Load
                    // splits on that space. For example, (10.5, -3) becomes "10.5 -3".
                    fElement.Add(new XElement("Position", String.Format("{0} {1}", element.Position.X, element.Position.Y)));
                    fElement.Add(new XElement("Angle", String.Format("{0}", element.Angle)));
                    fElement.Add(new XElement("Scale", String.Format("{0} {1}", element.Scale.X, element.Scale.Y)));
                    elements.Add(fElement);
                }
            }

            // Animations

            XElement animations = new XElement("Animations");
            asset.Add(animations);
            foreach (SingleAnimation anim in Animations)
            {
                XElement animElem = new XElement("SingleAnimation");
                animations.Add(animElem);

                int sf = anim.StartFrame;
                int ef = anim.EndFrame;

                animElem.Add(new XElement("StartFrame", String.Format("{0}", sf)));
                animElem.Add(new XElement("EndFrame", String.Format("{0}", ef)));
                animElem.Add(new XElement("Duration", String.Format("{0}", anim.Duration)));
                // bool.ToString gives "True", which is lowercased here to "true". bool.Parse in
                // Load accepts either case.
                animElem.Add(new XElement("Loop", String.Format("{0}", anim.Loop.ToString().ToLower())));
                animElem.Add(new XElement("Name", String.Format("{0}", anim.Name)));
                // The transition is stored by enum name and restored with Enum.Parse, so renaming
                // an enum member breaks reading older files.
                animElem.Add(new XElement("AnimationTransition", String.Format("{0}", anim.AnimationTransition.ToString())));
                animElem.Add(new XElement("FastTransition", String.Format("{0}", anim.FastTransition.ToString().ToLower())));
            }

            // Writes an XML declaration followed by the tree and replaces any existing file at
            // that path.
            root.Save(fileName);

            Thread.CurrentThread.CurrentCulture = previousCulture;
        }

        public bool Load(string fileName)
        {
            CultureInfo previousCulture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;

            // A missing file throws. A missing XnaContent, Asset, Name, SpritesName, Frames or
            // Animations element makes Element return null, which leads to a
            // NullReferenceException. SpritesEffects and FastTransition are the only parts treated
            // as optional.
            string xml = System.IO.File.ReadAllText(fileName);
            XDocument xDoc = XDocument.Parse(xml);
            XElement root = xDoc.Element("XnaContent").Element("Asset");

            // Name

            this.Name = root.Element("Name").Value.ToString();

            // The name(s) of the sprite(s) used in keyframes

            this.SpritesName = new List<string>();
            // Every property list is replaced with a new one rather than appended to, so loading
            // twice does not duplicate entries.
            IEnumerable<XElement> spritesName = root.Element("SpritesName").Elements("SpriteName");
            foreach (XElement ss in spritesName)
            {
                this.SpritesName.Add(ss.Value);
            }

            // The sprite(s) effects(s) used in keyframes

            this.SpritesEffects = new List<SpriteEffects>();
            // Files without a SpritesEffects section load with an empty effects list.
            if(root.Element("SpritesEffects") != null)
            {
                IEnumerable<XElement> spritesEffects = root.Element("SpritesEffects").Elements("SpriteEffects");
                foreach (XElement se in spritesEffects)
                {
                    this.SpritesEffects.Add((SpriteEffects)Enum.Parse(typeof(SpriteEffects), se.Value));
                }
            }
            
            // Frames

            this.Frames = new List<Frame>();
            IEnumerable<XElement> frames = root.Element("Frames").Elements("Frame");
            foreach (XElement framesElem in frames)
            {
                // Elements() takes every child regardless of its name, unlike the other loops,
                // which filter by element name.
                IEnumerable<XElement> elements = framesElem.Element("Elements").Elements();

                Frame frame = new Frame();
                this.Frames.Add(frame);
                frame.Elements = new List<FrameElement>();

                foreach (var element in elements)
                {
                    // "10.5 -3" splits into ["10.5", "-3"]. float.Parse uses the invariant culture
                    // set above, so a comma decimal would throw FormatException.
                    string[] position = element.Element("Position").Value.Split(new char[]{' '});
                    Vector2 pos = new Vector2(float.Parse(position[0]), float.Parse(position[1]));

                    string[] scale = element.Element("Scale").Value.Split(new char[]{' '});
                    Vector2 sc = new Vector2(float.Parse(scale[0]), float.Parse(scale[1]));

                    if(element.Element("SpriteEffects")!=null)
                    {
                        SpriteEffects fse = (SpriteEffects)Enum.Parse(typeof(SpriteEffects), element.Element("SpriteEffects").Value.ToString());
                    }
                                
                    // Uses the Vector2-scale overload, so non-uniform scales such as (2, 0.5)
                    // survive a save/load round trip.
                    frame.Elements.Add(new FrameElement(pos, sc, float.Parse(element.Element("Angle").Value)));
                }
            }
            
            // Animations

            this.Animations = new List<SingleAnimation>();
            IEnumerable<XElement> animations = root.Element("Animations").Elements("SingleAnimation");
            foreach (XElement animsElem in animations)
            {   
                // The frame indices are read as plain ints and are not checked against the number
                // of frames loaded.
                int startFrame = int.Parse(animsElem.Element("StartFrame").Value);
                int endFrame = int.Parse(animsElem.Element("EndFrame").Value);

                // When FastTransition is absent it defaults to false, so files without that
                // element still load.
                SingleAnimation sa = new SingleAnimation
                (
                    animsElem.Element("Name").Value,
                    startFrame,
                    endFrame,
                    float.Parse(animsElem.Element("Duration").Value),
                    bool.Parse(animsElem.Element("Loop").Value),
                    (AnimationTransition)Enum.Parse(typeof(AnimationTransition), animsElem.Element("AnimationTransition").Value),
                    animsElem.Element("FastTransition") != null ? bool.Parse(animsElem.Element("FastTransition").Value) : false
                );

                this.Animations.Add(sa);
            }

            Thread.CurrentThread.CurrentCulture = previousCulture;

            // Every path that completes returns true, so failures surface as exceptions rather
            // than as false.
            return true;
        }

        // Very simple animation
        public void Clear()
        {
            // The name becomes empty, which Save writes out as "noname".
            this.Name = "";
            _spritesEffects = new List<SpriteEffects>();
            this.SpritesName = new List<string>();
            this.Frames = new List<Frame>();
            this.Animations = new List<SingleAnimation>();
            _textures = new List<XTexture2D>();
           
            // A single empty frame guarantees that frame index 0 exists for the default animation.
            Frame frame = new Frame();
            frame.Elements = new List<FrameElement>();
            this.Frames.Add(frame);

            // The default animation covers frames 0 to 0, with a duration of 1, no looping, a
            // Sinusoidal transition and no fast transition.
            this.Animations.Add(new SingleAnimation("none", 0, 0, 1, false, AnimationTransition.Sinusoidal, false));
        }

        #endregion
    }

    #region FrameElement class
    /// <summary>
    /// Describes one sprite's transform within a frame.
    /// </summary>
    public class FrameElement
    {
        #region Public members
        
        [ContentSerializer(Optional = true)]
        public Vector2 Position;
        [ContentSerializer(Optional = true)]
        public float Angle;
        [ContentSerializer(Optional = true)]
        public Vector2 Scale;

        #endregion

        #region Constructor(s)

        /// <summary>
        /// Copies the three values. Vector2 is a struct, so the copy does not share state with the
        /// source.
        /// </summary>
        public FrameElement(FrameElement frameElement)
        {
            Position = frameElement.Position;
            Scale = frameElement.Scale;
            Angle = frameElement.Angle;
        }

        /// <summary>
        /// Applies one value to both axes; a scale of 2 gives Scale (2, 2).
        /// </summary>
        public FrameElement(Vector2 position, float scale, float angle)
        {
            this.Position = position;
            this.Scale.X = scale;
            this.Scale.Y = scale;
            this.Angle = angle;
        }

        public FrameElement(Vector2 position, Vector2 scale, float angle)
        {
            this.Position = position;
            this.Scale = scale;
            this.Angle = angle;
        }
        #endregion

        #region Constructor(s)

        /// <summary>
        /// Builds the blended element directly by delegating to Interpolate.
        /// </summary>
        public FrameElement(FrameElement A, FrameElement B, float t)
        {
            Interpolate(A, B, t);
        }

        public FrameElement()
        {}

        #endregion

        #region Public methods

        /// <summary>
        /// Linear blend in which t = 0 yields A and t = 1 yields B. t is not clamped, so values
        /// outside 0..1 extrapolate. For example, Position A (0,0) and B (10,20) at t = 0.25 give
        /// (2.5, 5).
        /// </summary>
        public void Interpolate(FrameElement A, FrameElement B, float t)
        {
            this.Position = A.Position + (B.Position - A.Position) * t;
            this.Scale = A.Scale + (B.Scale - A.Scale) * t;

            // Both angles are first wrapped into -π..π and then blended linearly. For example, A =
            // 2π + 0.5 wraps to 0.5, and with B = 1.5 and t = 0.5 the result is 1.0.
            float angle1 = MathHelper.WrapAngle(A.Angle);
            float angle2 = MathHelper.WrapAngle(B.Angle);

            this.Angle = angle1 + (angle2 - angle1) * t;
        }

        #endregion
    }
    #endregion
    #region Frame class

    public class Frame
    {
        #region Private members
        
        private List<FrameElement> _elements;
                
        #endregion

        #region Constructor(s)

        public Frame()
        {
            _elements = new List<FrameElement>();
        }

        /// <summary>
        /// Deep copy: each element is duplicated, so editing the new frame leaves the source frame
        /// unchanged.
        /// </summary>
        public Frame(Frame frame)
        {
            _elements = new List<FrameElement>();
            
            foreach(FrameElement element in frame.Elements)
            {
                _elements.Add(new FrameElement(element));
            }
        }

        /// <summary>
        /// Elements are paired by index, and the count comes from startFrame. endFrame needs at
        /// least that many elements or ArgumentOutOfRangeException is thrown; any extra elements in
        /// endFrame are ignored.
        /// </summary>
        public Frame(Frame startFrame, Frame endFrame, float t)
        {
            _elements = new List<FrameElement>();
            
            for(var i = 0; i < startFrame.Elements.Count; i++)
            {
                var frameElement = new FrameElement(startFrame.Elements[i], endFrame.Elements[i], t);
                _elements.Add(frameElement);
            }
        }

       #endregion

        #region Public methods

        [ContentSerializerIgnore]
        public FrameElement this[int idx] { get { return _elements[idx]; } set { _elements[idx] = value; } }

        [ContentSerializer(ElementName = "Elements", CollectionItemName = "FrameElement")]
        public List<FrameElement> Elements { get { return _elements; } set { _elements = value; } }
        
        #endregion
    }
    
    #endregion

    #region SingleAnimation class
    /// <summary>
    /// A named playback range over a descriptor's frames, with a duration, loop flag and transition
    /// style.
    /// </summary>
    public class SingleAnimation
    {
        #region Public members
        
        [ContentSerializer(Optional = true)]
        public int StartFrame;
        [ContentSerializer(Optional = true)]
        public int EndFrame;
        [ContentSerializer(Optional = true)]
        public float Duration;
        [ContentSerializer(Optional = true)]
        public bool Loop;
        [ContentSerializer(Optional = true)]
        public string Name;
        [ContentSerializer(Optional = true)]
        public AnimationTransition AnimationTransition;
        [ContentSerializer(Optional = true)]
        public bool FastTransition;

        #endregion

        #region Constructor(s)

        /// <summary>
        /// Used by the deserializer; fields not present in the content keep their defaults.
        /// </summary>
        public SingleAnimation()
        {
            this.FastTransition = false;
        }

        /// <summary>
        /// A one-shot animation with a linear transition.
        /// </summary>
        public SingleAnimation(string name, int startFrame, int endFrame, float duration)
            : this(name, startFrame, endFrame, duration, false, AnimationTransition.Linear, false)
        {
        }

        /// <summary>
        /// Stores the values as given, with no check that StartFrame is at most EndFrame or that
        /// Duration is positive.
        /// </summary>
        public SingleAnimation(string name, int startFrame, int endFrame, float duration, bool loop, AnimationTransition animationTransition, bool fastTransition)
        {
            this.Name = name; 
            this.Loop = loop;
            this.StartFrame = startFrame;  
            this.EndFrame = endFrame;  
            this.Duration = duration;
            this.AnimationTransition = animationTransition;
            this.FastTransition = fastTransition;
        }
        #endregion
    }
    #endregion
}
