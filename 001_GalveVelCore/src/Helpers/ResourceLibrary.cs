/*
 * Caches and releases game content grouped into named contexts, each backed by its own XNA
 * ContentManager, with the manager passed to the constructor serving the common context. The raw
 * loaders pull textures, sounds and songs through a context's manager and record each loaded path
 * in a descriptor table keyed by context and path. The atlas, bank and music loaders build on
 * those raw loaders, tying each XTexture2D, XSoundEffect or XMusicTheme to its context and caching
 * it by name for the Get and Exists lookups. ReleaseContext walks the descriptor table to drop one
 * context's cached wrappers, then unloads its manager on the main thread and waits for that to
 * finish.
 */
using GalveVel.Core.Audio;
using GalveVel.Core.Render;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Media;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;

namespace GalveVel.Core.Helpers
{
    public class ResourceLibrary
    {
        #region Classes

        /// <summary>
        /// Kind of a loaded path, recorded so ReleaseContext knows which wrapper cache to clean;
        /// descriptors of kind Others are skipped there and are freed only by the manager's Unload.
        /// </summary>
        enum ResourceType
        {
            Others,
            Texture,
            Sound,
            Song
        };

        /// <summary>
        /// One entry of the resource table: which context loaded which asset path, and as what
        /// kind. Only RegisterContent creates these.
        /// </summary>
        class ResourceDescriptor
        {
            public ResourceDescriptor(string context, string filePath, ResourceType resourceType)
            {
                this.Context = context;
                this.FilePath = filePath;
                this.ResourceType = resourceType;
            }

            public string Context { get; set; }

            public string FilePath { get; set; }

            public ResourceType ResourceType { get; set; }

            public Type ContentType { get; set; }
        }

        #endregion

        #region Constants

        /// <summary>
        /// The name that identify the common resource context.
        /// The common context is accessed from all the scenes to avoid to duplicate the contents in memory. 
        /// </summary>
        public const string CommonContext = "@CommonContext";

        #endregion

        #region Instance Variables

        /// <summary>
        /// Shared lock object for ReleaseContext, RegisterContent and UnregisterContent. Monitor
        /// locks are re-entrant, so ReleaseContext can call UnregisterContent while already holding
        /// it.
        /// </summary>
        const string RELEASE_LOCK = "__RELEASE_LOCK__";

        /// <summary>
        /// The manager given to the constructor. It serves the common context and lends its service
        /// provider and default root directory to every context created later.
        /// </summary>
        private ContentManager _contentManager;
        /// <summary>
        /// Maps a context name to its manager. It uses the default comparer, so context names are
        /// case-sensitive here even though the resource-table keys built from them are not.
        /// </summary>
        private readonly Dictionary<string, ContentManager> _contentManagers;
        /// <summary>
        /// Keys have the form "[context].[filePath]" and are compared ignoring case, so reloading
        /// the same path in the same context, in any casing, registers only once.
        /// </summary>
        private readonly Dictionary<string, ResourceDescriptor> _resourceTable;
        /// <summary>
        /// Atlases and banks are keyed by file name without extension with a case-sensitive
        /// comparer, while the per-item caches for textures, sounds and music ignore case.
        /// </summary>
        private readonly Dictionary<string, XTextureAtlas2D> _xtextureAtlases;
        private readonly Dictionary<string, XTexture2D> _xtextures;
        private readonly List<string> _externalTextures; // INFO: this is the list of textures added manually, they will be never unloaded since are user defined
        private readonly Dictionary<string, XSoundEffectBank> _xsoundBanks;
        private readonly Dictionary<string, XSoundEffect> _xsounds;
        private readonly Dictionary<string, XMusicTheme> _xmusics;

        #endregion

        #region Constructor

        /// <summary>
        /// The common context is registered up front, so it exists before any load; ReleaseContext
        /// can unload it but never removes it. The capacities are only initial sizes.
        /// </summary>
        public ResourceLibrary(ContentManager contentManager)
        {
            _contentManager = contentManager;
            _contentManagers = new Dictionary<string, ContentManager>();
            // INFO: ensure to create common context
            _contentManagers.Add(ResourceLibrary.CommonContext, contentManager);
            
            _resourceTable = new Dictionary<string, ResourceDescriptor>(500, StringComparer.OrdinalIgnoreCase);
            _xtextureAtlases = new Dictionary<string, XTextureAtlas2D>(20);
            _xtextures = new Dictionary<string, XTexture2D>(200, StringComparer.OrdinalIgnoreCase);
            _externalTextures = new List<string>();
            _xsoundBanks = new Dictionary<string, XSoundEffectBank>(10);
            _xsounds = new Dictionary<string, XSoundEffect>(200, StringComparer.OrdinalIgnoreCase);
            _xmusics = new Dictionary<string, XMusicTheme>(10, StringComparer.OrdinalIgnoreCase);
        }

        #endregion

        #region Public Interface

        /// <summary>
        /// Adds a manager for a new context, rooted at rootDirectory or, when that is null, at the
        /// base manager's root. For an existing context only a non-empty rootDirectory changes
        /// anything: the root is replaced, which affects later loads only. A null context makes
        /// ContainsKey throw ArgumentNullException.
        /// </summary>
        public void CreateContext(string context, string rootDirectory = null)
        {
            if (!_contentManagers.ContainsKey(context))
            {
                _contentManagers.Add(context,
                                     new ContentManager(
                                         _contentManager.ServiceProvider,
                                         rootDirectory == null ? _contentManager.RootDirectory : rootDirectory));
            }
            else if (!string.IsNullOrEmpty(rootDirectory))
            {
                _contentManagers[context].RootDirectory = rootDirectory;
            }
        }

        /// <summary>
        /// Frees one context: removes its cached textures, sounds and music themes and their
        /// descriptors, then unloads its manager and, when removeContext is true, disposes and
        /// forgets it. Null, empty or unknown contexts are ignored. The call blocks until the main
        /// thread has run the unload.
        /// </summary>
        public void ReleaseContext(string context, bool removeContext = true)
        {
            if (string.IsNullOrEmpty(context))
                return;

            if (!_contentManagers.ContainsKey(context))
                return;

            // INFO: avoid two threads conflicting calling this method at the same time
            lock (RELEASE_LOCK)
            {
                ContentManager contentManager = _contentManagers[context];
                if (contentManager == null)
                    return;

                // INFO: release all textures
                if (_resourceTable != null && _resourceTable.Count > 0)
                {
                    // Take a snapshot of the descriptors, because UnregisterContent below removes
                    // entries from _resourceTable while this loop runs.
                    var resourceDescriptorList = new List<ResourceDescriptor>(_resourceTable.Values);
                    var toBeReleased = new List<ResourceDescriptor>();
                    toBeReleased.AddRange(resourceDescriptorList);
                    // Descriptors of kind Others have no wrapper cache to clean, so they are
                    // dropped from the work list.
                    toBeReleased.RemoveAll(
                        rd => rd.ResourceType == ResourceType.Others);

                    // Wrapper cleanup runs only when at least one texture, sound or song
                    // descriptor belongs to this context; otherwise the method goes straight to
                    // unloading the manager.
                    if (toBeReleased.Count(rd => rd.Context == context) > 0)
                    {
                        // The work list still holds descriptors of every context. Both the table
                        // key and the cache filters below use the released context, so a
                        // descriptor from another context only removes entries of this context
                        // that share its path.
                        foreach (ResourceDescriptor rd in toBeReleased)
                        {
                            string filePath = rd.FilePath;

                            UnregisterContent(context, filePath);

                            resourceDescriptorList.Where(d => d.Context != context)
                                                  .Where(d => d.FilePath == filePath)
                                                  .Count();

                            switch (rd.ResourceType)
                            {
                                case ResourceType.Texture:
                                {
                                    // Several XTexture2D items can share one Texture2DPath, as the
                                    // image-data step in LoadAtlas expects, so every item matching
                                    // both the context and the path is removed.
                                    var xtextures = _xtextures.Values
                                                              .Where(xt => xt.Context == context && xt.Texture2DPath == filePath)
                                                              .ToList();
                                    xtextures.Select(xt => xt.Atlas.Name).Distinct().Count();
                                    // NOTE: we remove the texture 2d and atlases
                                    // if single textures, do not belong to any atlas
                                    foreach (XTexture2D xtexture in xtextures)
                                    {
                                        // Each item leaves its atlas's XSource. Once no item of
                                        // that atlas still has a Texture2D, the atlas is dropped
                                        // from the atlas cache, so a later LoadAtlas goes back to
                                        // the content manager for it.
                                        xtexture.Atlas.XSource.Remove(xtexture);
                                        if (xtexture.Atlas.XTextures.Count(xt => xt.Texture2D != null) == 0)
                                            _xtextureAtlases.Remove(Path.GetFileName(xtexture.Atlas.Name));
                                        _xtextures.Remove(xtexture.Name);
                                    }
                                }
                                break;
                                case ResourceType.Sound:
                                {
                                    var xsounds = _xsounds.Values
                                                          .Where(xs => xs.Context == context && xs.SoundEffectPath == filePath)
                                                          .ToList();
                                    xsounds.Select(xs => xs.Bank.Name).Distinct().Count();
                                    // NOTE: we remove the sound effect and banks
                                    // if single sounds, do not belong to any bank
                                    foreach (XSoundEffect xsound in xsounds)
                                    {
                                        // Same cleanup for sounds: each one leaves its bank, and a
                                        // bank left with no loaded sound is dropped from the bank
                                        // cache.
                                        xsound.Bank.XSource.Remove(xsound);
                                        if (xsound.Bank.XSounds.Count(xs => xs.SoundEffect != null) == 0)
                                            _xsoundBanks.Remove(Path.GetFileName(xsound.Bank.Name));
                                        _xsounds.Remove(xsound.Name);
                                    }
                                }
                                break;
                                case ResourceType.Song:
                                {
                                    // Music themes are matched by the SongPath that LoadMusic
                                    // stored, which is the same path LoadSong registered.
                                    var xmusics = _xmusics.Values
                                                          .Where(xm => xm.Context == context && xm.SongPath == filePath)
                                                          .ToList();
                                    foreach (XMusicTheme xmusic in xmusics)
                                    {
                                        _xmusics.Remove(xmusic.Name);
                                    }
                                }
                                break;
                            }
                        }
                    }
                }

                // INFO: now unload the content manager
                ManualResetEvent releaseDone = new ManualResetEvent(false);
                // The unload runs through TaskHelper.ExecuteOnMainThread, and this thread waits on
                // the event until the delegate signals it. On return the manager is therefore
                // unloaded and, if requested, removed.
                TaskHelper.ExecuteOnMainThread(
                    () =>
                    {
                        // Unload frees every asset this manager loaded, including paths registered
                        // as Others and assets pulled in through GetResource.
                        contentManager.Unload();

                        // The common context is the base manager whose service provider and root
                        // every new context copies, so it is only unloaded. Other contexts are
                        // disposed and removed only when removeContext is true.
                        if (removeContext && context != ResourceLibrary.CommonContext)
                        {
                            contentManager.Dispose();
                            _contentManagers.Remove(context);
                        }

                        // The event is set last, so the waiting thread resumes only after the
                        // removal is done.
                        releaseDone.Set();
                    });
                releaseDone.WaitOne();               
            }
        }

        /// <summary>
        /// Loads any asset type through the context's manager, creating the context first if needed
        /// with newContextRootDirectory as its root. The path is registered as Others, so
        /// ReleaseContext frees it only through the manager's Unload. Any load error is swallowed
        /// and the method returns null.
        /// </summary>
        public T LoadResource<T>(string context, string filePath, string newContextRootDirectory = null)
            where T : class
        {
            if (!_contentManagers.ContainsKey(context))
                CreateContext(context, newContextRootDirectory);

            try
            {
                ContentManager cm = _contentManagers[context];
                var content = cm.Load<T>(filePath);
                RegisterContent(context, filePath, ResourceType.Others);
                return content;
            }
            catch (Exception)
            {
                return default(T);
            }
        }

        /// <summary>
        /// Loads a Texture2D and registers its path as a Texture, so ReleaseContext can find the
        /// wrappers built on it. The context is created before the empty-path check, so an empty
        /// path still leaves a new context behind. A failed load returns null and registers
        /// nothing.
        /// </summary>
        public Microsoft.Xna.Framework.Graphics.Texture2D LoadTexture(string context, string filePath, string newContextRootDirectory = null)
        {
            if (!_contentManagers.ContainsKey(context))
                CreateContext(context, newContextRootDirectory);

            if (string.IsNullOrEmpty(filePath))
                return null;

            try
            {
                ContentManager cm = _contentManagers[context];
                var texture = cm.Load<Microsoft.Xna.Framework.Graphics.Texture2D>(filePath);
                if (texture != null)
                    RegisterContent(context, filePath, ResourceType.Texture);
                return texture;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Same flow as LoadTexture for a SoundEffect, registered as Sound.
        /// </summary>
        public Microsoft.Xna.Framework.Audio.SoundEffect LoadSound(string context, string filePath, string newContextRootDirectory = null)
        {
            if (!_contentManagers.ContainsKey(context))
                CreateContext(context, newContextRootDirectory);

            if (string.IsNullOrEmpty(filePath))
                return null;

            try
            {
                ContentManager cm = _contentManagers[context];
                var sound = cm.Load<Microsoft.Xna.Framework.Audio.SoundEffect>(filePath);
                if (sound != null)
                    RegisterContent(context, filePath, ResourceType.Sound);
                return sound;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Same flow for a Song, registered as Song; LoadMusic wraps the result.
        /// </summary>
        public Song LoadSong(string context, string filePath, string newContextRootDirectory = null)
        {
            if (!_contentManagers.ContainsKey(context))
                CreateContext(context, newContextRootDirectory);

            if (string.IsNullOrEmpty(filePath))
                return null;

            try
            {
                ContentManager cm = _contentManagers[context];
                Song music = cm.Load<Song>(filePath);
                if (music != null)
                    RegisterContent(context, filePath, ResourceType.Song);
                return music;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the asset from a context's manager. ContentManager.Load reads from disk when the
        /// asset is not cached yet, so this call can also load it into that manager, without
        /// registering it in the resource table. A named but unknown context throws
        /// InvalidOperationException, and load errors on that branch propagate.
        /// </summary>
        public T GetResource<T>(string context, string filePath)
        {
            // NOTE:
            // If the name of the context is null, we search the file searching through all the content managers available
            ContentManager contentManager;
            T result;
            if (!string.IsNullOrWhiteSpace(context))
            {
                if (!_contentManagers.ContainsKey(context))
                {
                    throw new InvalidOperationException(
                        string.Format("Unable to get resource. The context [{0}] is invalid or doesn't exists.",
                        context));
                }
                contentManager = _contentManagers[context];
                result = contentManager.Load<T>(filePath);
                return result;
            }
            else
            {
                // Without a context, each manager is tried in the dictionary's enumeration order.
                // The first one that returns a non-null asset wins, load errors are swallowed, and
                // if none succeeds an exception naming the path is thrown.
                object content = null;
                foreach (ContentManager cm in _contentManagers.Values)
                {
                    try
                    {
                        content = cm.Load<T>(filePath);
                    }
                    catch (Exception)
                    {
                    }
                    if (content != null)
                        return (T)content;
                }
                if(content == null)
                {
                    throw new Exception("Content Manager: file not found " + filePath);
                }
                return (T)content;
            }
        }

        /// <summary>
        /// Searches every context, as in the null-context branch above.
        /// </summary>
        public T GetResource<T>(string filePath)
        {
            return GetResource<T>(null, filePath);
        }

        /// <summary>
        /// A blank path returns null without touching any manager; otherwise this behaves like
        /// GetResource, including throwing when nothing is found.
        /// </summary>
        public Microsoft.Xna.Framework.Graphics.Texture2D GetTexture(string context, string filePath)
        {
            if (string.IsNullOrWhiteSpace(filePath))
                return null;

            return GetResource<Microsoft.Xna.Framework.Graphics.Texture2D>(context, filePath);
        }

        public Microsoft.Xna.Framework.Graphics.Texture2D GetTexture(string filePath)
        {
            return GetTexture(null, filePath);
        }

        /// <summary>
        /// Same as GetTexture, for sound effects.
        /// </summary>
        public Microsoft.Xna.Framework.Audio.SoundEffect GetSound(string context, string filePath)
        {
            if (string.IsNullOrWhiteSpace(filePath))
                return null;

            return GetResource<Microsoft.Xna.Framework.Audio.SoundEffect>(context, filePath);
        }

        public Microsoft.Xna.Framework.Audio.SoundEffect GetSound(string filePath)
        {
            return GetSound(null, filePath);
        }

        /// <summary>
        /// Same as GetTexture, for songs.
        /// </summary>
        public Song GetSong(string context, string filePath)
        {
            if (string.IsNullOrWhiteSpace(filePath))
                return null;

            return GetResource<Song>(context, filePath);
        }

        public Song GetSong(string filePath)
        {
            return GetSong(null, filePath);
        }

        /// <summary>
        /// Returns an atlas of named XTexture2D items, loading only the names listed in items, or
        /// every item when items is null. The atlas is cached by file name without extension, e.g.
        /// "Sprites/hero" gives "hero".
        /// </summary>
        public XTextureAtlas2D LoadAtlas(string context, string filePath, IEnumerable<string> items)
        {
            if (!_contentManagers.ContainsKey(context))
                CreateContext(context);

            if (string.IsNullOrEmpty(filePath))
                return null;

            string name = Path.GetFileNameWithoutExtension(filePath);

            // A cached atlas is returned as is only when every requested item is already
            // registered. Otherwise the cached atlas is reused and only the missing items are
            // loaded into it.
            if (_xtextureAtlases.ContainsKey(name))
            {
                if (items == null || items.All(item => _xtextures.Keys.Contains(item)))
                    return _xtextureAtlases[name];
            }

            ContentManager cm = _contentManagers[context];

            var xtextureAtlas = _xtextureAtlases.ContainsKey(name)
                              ? _xtextureAtlases[name]
                              : cm.Load<XTextureAtlas2D>(filePath);

            // The atlas keeps the context it was first loaded in; later loads from other contexts
            // leave it unchanged, although the items they load record their own context.
            if (string.IsNullOrEmpty(xtextureAtlas.Context))
                xtextureAtlas.Context = context;

            xtextureAtlas.XTextures
                         .ToList()
                         .ForEach(xt =>
                         {
                             // Items that already hold a Texture2D are skipped, so repeated calls
                             // load each item once. Each newly loaded item registers its page path
                             // as a Texture and is added to _xtextures, whose Add throws if an
                             // item with the same name is already registered from any atlas.
                             if (items == null || items.Contains(xt.Name))
                             {
                                 if (xt.Texture2D == null)
                                 {
                                     var texture2d = LoadTexture(context, xt.Texture2DPath);
                                     if (texture2d != null)
                                     {
                                         xt.Context = context;
                                         xt.Atlas = xtextureAtlas;
                                         xt.Texture2D = texture2d;
                                         _xtextures.Add(xt.Name, xt);
                                     }
                                 }
                             }
                         });


            // INFO: remove all not loaded textures
            for (int x = xtextureAtlas.XSource.Count - 1; x >= 0; x--)
                if (xtextureAtlas.XSource[x].Texture2D == null)
                    xtextureAtlas.XSource.RemoveAt(x);

            // INFO: if the atlas has image textures we have to store their data pixels for future use
            if (xtextureAtlas.XTextures.Any(xt => xt.AsImage))
            {
                // Pixel data is read on the main thread. Items are sorted by page path so GetData
                // runs once per distinct page, with paths compared ignoring case: items on pages
                // A, A and B read pixels twice. LoadAtlas does not wait for this delegate, unlike
                // ReleaseContext.
                TaskHelper.ExecuteOnMainThread(() =>
                {
                    Microsoft.Xna.Framework.Color[] data = null;
                    string previousTexture2DPath = null;
                    string currentTexture2DPath = null;


                    xtextureAtlas.XTextures.Where(xt => xt.AsImage)
                                           .OrderBy(xt => xt.Texture2DPath)
                                           .ToList()
                                           .ForEach(xt =>
                                           {
                                               previousTexture2DPath = currentTexture2DPath;
                                               currentTexture2DPath = xt.Texture2DPath;
                                               if (string.Compare(previousTexture2DPath, currentTexture2DPath, true) != 0)
                                               {
                                                   // The buffer holds the whole page, width times
                                                   // height colors, and is reused for every following
                                                   // item on the same page.
                                                   data = new Microsoft.Xna.Framework.Color[xt.Texture2D.Width * xt.Texture2D.Height];
                                                   xt.Texture2D.GetData(data);
                                               }
                                               xt.ImageData = GetImageDataFromXTexture2D(xt, data);
                                           });
                });
            }
        
            // NOTE: if we don't find a ".xatlas" file or is empty, we avoid to store that atlas for future loading
            if (!_xtextureAtlases.ContainsKey(name) && xtextureAtlas.XTextures.Count() > 0)
                _xtextureAtlases.Add(name, xtextureAtlas);

            return xtextureAtlas;
        }

        public XTextureAtlas2D LoadAtlas(string context, string filePath)
        {
            return LoadAtlas(context, filePath, null);
        }

        /// <summary>
        /// Sound counterpart of LoadAtlas, with the same caching by file name, item filtering and
        /// pruning of unloaded entries, but no image-data step. Sounds load through LoadSound, so
        /// their paths are registered as Sound, and _xsounds.Add throws on a duplicate sound name.
        /// </summary>
        public XSoundEffectBank LoadBank(string context, string filePath, IEnumerable<string> items)
        {
            if (!_contentManagers.ContainsKey(context))
                CreateContext(context);

            if (string.IsNullOrEmpty(filePath))
                return null;

            string name = Path.GetFileNameWithoutExtension(filePath);

            if (_xsoundBanks.ContainsKey(name))
            {
                if (items == null || items.All(item => _xsounds.Keys.Contains(item)))
                    return _xsoundBanks[name];
            }

            ContentManager cm = _contentManagers[context];
            var xsoundEffectBank = _xsoundBanks.ContainsKey(name)
                                 ? _xsoundBanks[name]
                                 : cm.Load<XSoundEffectBank>(filePath);

            if (string.IsNullOrEmpty(xsoundEffectBank.Context))
                xsoundEffectBank.Context = context;

            xsoundEffectBank.XSounds
                            .ToList()
                            .ForEach(xs =>
                            {
                                if (items == null || items.Contains(xs.Name))
                                {
                                    if (xs.SoundEffect == null)
                                    {
                                        var soundEffect = LoadSound(context, xs.SoundEffectPath);
                                        if (soundEffect != null)
                                        {
                                            xs.Context = context;
                                            xs.Bank = xsoundEffectBank;
                                            xs.SoundEffect = soundEffect;
                                            _xsounds.Add(xs.Name, xs);
                                        }
                                    }
                                }
                            });

            // INFO: remove all not loaded sounds
            for (int x = xsoundEffectBank.XSource.Count - 1; x >= 0; x--)
                if (xsoundEffectBank.XSource[x].SoundEffect == null)
                    xsoundEffectBank.XSource.RemoveAt(x);

            // NOTE: if we don't find a ".xbank file", we avoid to store that bank for future loading
            if (!_xsoundBanks.ContainsKey(name) && xsoundEffectBank.XSounds.Count() > 0)
                _xsoundBanks.Add(name, xsoundEffectBank);

            return xsoundEffectBank;
        }

        public XSoundEffectBank LoadBank(string context, string filePath)
        {
            return LoadBank(context, filePath, null);
        }

        /// <summary>
        /// Returns the cached theme for the file name without extension, or else wraps a newly
        /// loaded song. If LoadSong fails, a bare XMusicTheme is returned and nothing is cached, so
        /// the caller gets a non-null object and a later call tries the load again.
        /// </summary>
        public XMusicTheme LoadMusic(string context, string filePath)
        {
            if (!_contentManagers.ContainsKey(context))
                CreateContext(context);

            if (string.IsNullOrEmpty(filePath))
                return null;

            string name = Path.GetFileNameWithoutExtension(filePath);
            if (_xmusics.ContainsKey(name))
                return _xmusics[name];

            // NOTE: create an xmusic instance wrapping the song and adding it to the lib
            XMusicTheme xmusic = new XMusicTheme();
            var theme = LoadSong(context, filePath);
            if (theme != null)
            {
                xmusic.Context = context;
                xmusic.Name = name;
                xmusic.Song = theme;
                xmusic.SongPath = filePath;
                _xmusics.Add(xmusic.Name, xmusic);
            }

            return xmusic;
        }

        /// <summary>
        /// Looks the item up by name, ignoring case. Returns null for a blank or unknown name.
        /// </summary>
        public XTexture2D GetXTexture(string name, string defaultName = null)
        {
            if (string.IsNullOrWhiteSpace(name))
                return null;

            if (!_xtextures.ContainsKey(name))
            {
                return null;
            }

            return _xtextures[name];
        }

        /// <summary>
        /// The Exists methods are null tests on the matching Get methods.
        /// </summary>
        public bool XTextureExists(string name)
        {
            return GetXTexture(name) == null ? false : true;
        }

        /// <summary>
        /// Registers a texture built outside any atlas. The key is the given name, not
        /// xtexture.Name. Blank or already taken names are ignored, so the first registration wins.
        /// Only names added here can be removed with RemoveXTexture.
        /// </summary>
        public void AddXTexture(string name, XTexture2D xtexture)
        {
            if (string.IsNullOrWhiteSpace(name))
                return;

            if (_xtextures.ContainsKey(name))
                return;

            _externalTextures.Add(name);
            _xtextures.Add(name, xtexture);
        }

        /// <summary>
        /// Removes only names added through AddXTexture; atlas items are left alone. The list
        /// lookup is case-sensitive, while _xtextures ignores case.
        /// </summary>
        public void RemoveXTexture(string name)
        {
            if (_externalTextures.Contains(name))
            {
                _externalTextures.Remove(name);
                _xtextures.Remove(name);
            }
        }

        /// <summary>
        /// Registers a sound under the given name if that name is non-blank and not taken. Unlike
        /// AddXTexture, nothing records it as external. The only method here that removes it is
        /// ReleaseContext, and only when the sound's context and path match a registered Sound
        /// descriptor.
        /// </summary>
        public void AddXSound(string name, XSoundEffect xsound)
        {
            if (string.IsNullOrWhiteSpace(name))
                return;

            if (_xsounds.ContainsKey(name))
                return;

            _xsounds.Add(name, xsound);
        }

        /// <summary>
        /// Same rule for music themes; ReleaseContext drops one only when its context and SongPath
        /// match a registered Song descriptor.
        /// </summary>
        public void AddXMusic(string name, XMusicTheme xmusic)
        {
            if (string.IsNullOrWhiteSpace(name))
                return;

            if (_xmusics.ContainsKey(name))
                return;

            _xmusics.Add(name, xmusic);
        }

        public XSoundEffect GetXSound(string name)
        {
            if (string.IsNullOrWhiteSpace(name))
                return null;

            if (!_xsounds.ContainsKey(name))
                return null;

            return _xsounds[name];
        }

        public bool XSoundExists(string name)
        {
            return GetXSound(name) == null ? false : true;
        }

        public XMusicTheme GetXMusic(string name)
        {
            if (string.IsNullOrWhiteSpace(name))
                return null;

            if (!_xmusics.ContainsKey(name))
                return null;

            return _xmusics[name];
        }

        public bool XMusicExists(string name)
        {
            return GetXMusic(name) == null ? false : true;
        }

        #endregion

        #region Private Interface

        /// <summary>
        /// Records that a context loaded filePath as resourceType; e.g. context "Level1" and path
        /// "Sprites/hero" give the key "[Level1].[Sprites/hero]". The first registration of a key
        /// wins, so a later load of the same path as another kind keeps the original kind.
        /// </summary>
        void RegisterContent(string context, string filePath, ResourceType resourceType)
        {
            // NOTE: avoid two threads conflicting calling this method at the same time
            lock (RELEASE_LOCK)
            {
                // INFO: just register file path not already registered
                // externally processed path for this context
                string key = string.Format("[{0}].[{1}]", context, filePath);
                if (_resourceTable.ContainsKey(key))
                    return;

                ResourceDescriptor resourceDescriptor = new ResourceDescriptor(context, filePath, resourceType);
                _resourceTable.Add(key, resourceDescriptor);
            }
        }

        /// <summary>
        /// Removes the descriptor for this context and path. A missing key is ignored.
        /// </summary>
        void UnregisterContent(string context, string filePath)
        {
            // NOTE: avoid two threads conflicting calling this method at the same time
            lock (RELEASE_LOCK)
            {
                // INFO: just unregister file path already registered for this context
                string key = string.Format("[{0}].[{1}]", context, filePath);
                if (!_resourceTable.ContainsKey(key))
                    return;

                _resourceTable.Remove(key);
            }
        }

        /// <summary>
        /// Checks an asset path against the files on disk under the application base directory and
        /// rootDirectory. Directory names are not checked, and nothing happens when the directory
        /// is absent. The asset name is compared with each file name without extension: no match
        /// even ignoring case throws "File not found.", and a match that holds only when ignoring
        /// case throws the mismatch error. E.g. "Sprites/Hero" against "hero.xnb" passes the first
        /// test and fails the second.
        /// </summary>
        void EnsureFileNameCaseIsOk(string rootDirectory, string filePath)
        {
            // INFO: ensure that the the file name passed has sense sensitive case equivalent to the file name
            // in file spstem IF the file is present in teh file system
            // The comparison is done using the file name without extension
            string fullPath = Path.Combine(
                AppDomain.CurrentDomain.BaseDirectory,
                rootDirectory,
                Path.GetDirectoryName(filePath));

            if (Directory.Exists(fullPath))
            {
                var files = Directory.GetFiles(fullPath, "*", SearchOption.TopDirectoryOnly);
                if (!files.Any(@file => string.Compare(Path.GetFileNameWithoutExtension(@file), Path.GetFileName(filePath), true) == 0))
                    throw new InvalidOperationException("File not found.");
                if (!files.Any(@file => string.Compare(Path.GetFileNameWithoutExtension(@file), Path.GetFileName(filePath), false) == 0))
                    throw new InvalidOperationException("Case sense mismatch. You should check that file system name and atlas file name are the same!");
            }
        }

        /// <summary>
        /// Copies the pixels inside an atlas item's rectangle out of the full page pixels in data
        /// into a tightly packed byte array, four bytes per pixel, row by row. data must hold the
        /// whole page, indexed as row * page width + column, which is how LoadAtlas fills it.
        /// </summary>
        private byte[] GetImageDataFromXTexture2D(XTexture2D xtexture, Microsoft.Xna.Framework.Color[] data)
        {
            if (xtexture == null)
                return null;

            // INFO: for iOS, when the XNA content manager import the texture to .xnb files
            // it internally changes the image format encoding (basically premultiplies the alpha)
            // thus we have to extract the image data from the texture 2d and not from texture path
            // using this weird (but faster if not the fastest) solution
            Microsoft.Xna.Framework.Rectangle r = xtexture.Rectangle;

            int width = r.Width;
            int height = r.Height;
            int bitPerPixel = 32; // A8R8G8B8 (little endian)  => fixed

            byte[] imageDataFromXTexture = new byte[width * height * (bitPerPixel / 8)];

            using (var dataWriter = new BinaryWriter(new MemoryStream((byte[])imageDataFromXTexture)))
            {
                // The loop walks the page's linear pixel indices from the rectangle's top-left
                // pixel up to its bottom-right pixel and keeps only indices whose column falls
                // inside the rectangle. E.g. with page width 4 and a 2 by 2 rectangle at X=1, Y=1:
                // the first index is 5 and the bound is 2*4+3=11; of indices 5 to 10 only 5, 6, 9
                // and 10 pass, giving 4 pixels and 16 bytes.
                int imageFirstPixel = r.Y * xtexture.Texture2D.Width + r.X;
                int imageLastPixel = (r.Bottom - 1) * xtexture.Texture2D.Width + r.Right;
                int texture2DWidth = xtexture.Texture2D.Width;

                int currentIndex = 0;
                int currentRowMin = 0;
                int currentRowMax = 0;
                int currentIndexInRange = 0;

                for (int i = imageFirstPixel; i < imageLastPixel; i++)
                {
                    currentIndex = i;
                    // The start of the current row plus r.X gives the rectangle's left edge in
                    // that row; its right edge lies width - 1 further on.
                    currentRowMin = (int)(currentIndex / texture2DWidth);
                    currentRowMin = currentRowMin * texture2DWidth + r.X;
                    currentRowMax = currentRowMin + (width - 1);
                    currentIndexInRange = currentIndex >= currentRowMin && currentIndex <= currentRowMax ? 1 : 0;
                    if (currentIndexInRange == 1)
                    {
                        // Format A8R8G8B8 (little endian)
                        uint p = (uint)(data[currentIndex].A << 24 | data[currentIndex].B << 16 | data[currentIndex].G << 8 | data[currentIndex].R);
                        // BinaryWriter writes the uint little-endian, so each pixel is stored as
                        // R, G, B, A bytes. The array is sized for exactly width * height pixels,
                        // which the loop fills.
                        dataWriter.Write(p);
                    }
                }
            }

            return imageDataFromXTexture;
        }

        #endregion

    }
}
