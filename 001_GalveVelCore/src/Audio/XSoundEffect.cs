using System;
using System.Collections.Generic;

using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;

namespace GalveVel.Core.Audio
{
    /// <summary>
    /// A named sound effect of a bank: the bank file lists the name and the path of the sound
    /// content; the library fills in the loaded SoundEffect.
    /// </summary>
    public class XSoundEffect
    {
        SoundEffect _soundEffect;
        SoundEffectInstance _soundInstance;

        public XSoundEffect()
        {
        }

        [ContentSerializerIgnore]
        public string Context
        {
            get;
            internal set;
        }

        [ContentSerializerIgnore]
        public XSoundEffectBank Bank
        {
            get;
            internal set;
        }

        [ContentSerializer]
        public string Name
        {
            get;
            set;
        }

        [ContentSerializer]
        public string SoundEffectPath { get; set; }

        /// <summary>
        /// Pitch used when the effect is played fire-and-forget: -1 one octave down, 0 unchanged,
        /// 1 one octave up.
        /// </summary>
        [ContentSerializer(Optional = true)]
        public float Pitch { get; set; }

        [ContentSerializerIgnore]
        public SoundEffect SoundEffect
        {
            get
            {
                return _soundEffect;
            }
            set
            {
                _soundEffect = value;
                _soundInstance = null;
            }
        }

        /// <summary>
        /// The instance used for sounds driven by ID (looping, paused, stopped). It is created from
        /// the sound effect on first use, and again after it has been set to null.
        /// </summary>
        [ContentSerializerIgnore]
        public SoundEffectInstance SoundInstance
        {
            get
            {
                if (_soundInstance == null && _soundEffect != null)
                    _soundInstance = _soundEffect.CreateInstance();
                return _soundInstance;
            }
            set
            {
                _soundInstance = value;
            }
        }
    }

    public class XSoundEffectBank
    {
        List<XSoundEffect> _sounds;

        public XSoundEffectBank()
        {
        }

        [ContentSerializerIgnore]
        public string Context
        {
            get;
            internal set;
        }

        [ContentSerializer]
        public string Name { get; set; }

        [ContentSerializerIgnore]
        public IEnumerable<XSoundEffect> XSounds
        {
            get
            {
                return _sounds;
            }
        }

        [ContentSerializer(ElementName = "Sounds")]
        public List<XSoundEffect> XSource
        {
            get
            {
                return this._sounds;
            }
            set
            {
                this._sounds = new List<XSoundEffect>(value);
            }
        }
    }
}
