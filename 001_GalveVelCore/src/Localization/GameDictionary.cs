using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
#if ANDROID
using Java.Util;
#endif

namespace GalveVel.Core.Localization
{
    /// <summary>
    /// This class provides a simple method to manage the text contents inside a game.
    /// It uses the ISO language code to discriminate the contents by language.
    /// It also contains a feature to create custom contents for a given context of the application.
    /// </summary>
    public class GameDictionary
    {
        #region Constants

        /// <summary>
        /// The default culture.
        /// </summary>
        public const string DefaultCulture = "en";

        /// <summary>
        /// The default context.
        /// </summary>
        public const string DefaultContext = "Common";

        /// <summary>
        /// The collection of known flags.
        /// </summary>
        private class Flags
        {
            public Flags()
            {
            }

            public const byte CustomSpriteMap = 0x01;
            public const byte LowerCaseNotAvailable = 0x02;
            public const byte UpperCaseNotAvailable = 0x04;
        }

        /// <summary>
        /// A mapping between a source character and its custom character.
        /// </summary>
        private class Glyph
        {
            public Glyph()
            {
            }

            public string SourceCharacter { get; set; }
            public char CustomCharacter { get; set; }
        }

        #endregion

        #region Private Fields

        /// <summary>
        /// The culture context for creating content.
        /// </summary>
        private string _inCulture;

        /// <summary>
        /// The custom context in the current culture.
        /// </summary>
        private string _inContext;

        /// <summary>
        /// The culture used on the running thread. 
        /// </summary>
        private string _threadCulture;

        /// <summary>
        /// The context used on the running thread.
        /// </summary>
        private string _context;

        /// <summary>
        /// The list of cultures.
        /// </summary>
        private readonly List<string> _cultures;

        /// <summary>
        /// The dictionary that contains the resources.
        /// </summary>
        private readonly Dictionary<string, object> _dictionary;

        /// <summary>
        /// The custom settings for culture defined with flags.
        /// </summary>
        private readonly Dictionary<string, byte> _customSettings;

        /// <summary>
        /// The custom glyphs.
        /// </summary>
        private readonly Dictionary<string, Glyph> _customGlyphs;

        /// <summary>
        /// The set of custom glyphs for the current culture.
        /// </summary>
        private readonly List<Glyph> _glyphSet;

        /// <summary>
        /// Enables/disables the usage of custom glyphs.
        /// </summary>
        private bool _useCustomGlyphs;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="GameDictionary"/> class.
        /// </summary>
        public GameDictionary()
        {
#if ANDROID
            _threadCulture = Locale.Default.Language;
#else
            _threadCulture = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
#endif
            _inCulture = _threadCulture;
            _inContext = GameDictionary.DefaultContext;
            // If the thread culture is a language + country, we trim it
            if (_threadCulture.Length > 2)
                _threadCulture = _threadCulture.Substring(0, 2);
            _context = GameDictionary.DefaultContext;

            _cultures = new List<string>();
            _dictionary = new Dictionary<string, object>();
            _customSettings = new Dictionary<string, byte>();
            _customGlyphs = new Dictionary<string, Glyph>();
            _glyphSet = new List<Glyph>();
            _useCustomGlyphs = true;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the <see cref="System.String"/> with the specified key.
        /// </summary>
        /// <param name="key">The key.</param>
        public string this[string key]
        {
            get
            {
                return GetResource<string>(_context, key);
            }
        }

        /// <summary>
        /// Gets the culture used on the running thread.
        /// </summary>
        public string ThreadCulture
        {
            get { return _threadCulture; }
        }

        /// <summary>
        /// Flag indicating if the current culture has a custom sprite map configuration.
        /// </summary>
        public bool HasCustomSpriteMap
        {
            get { return GetFlag(_threadCulture, Flags.CustomSpriteMap); }
        }

        /// <summary>
        /// Flag indicating if the culture has a lower case set available.
        /// </summary>
        public bool HasLowerCase
        {
            get { return !GetFlag(_threadCulture, Flags.LowerCaseNotAvailable); }
        }

        /// <summary>
        /// Flag indicating if the culture has an uppser case set available.
        /// </summary>
        public bool HasUpperCase
        {
            get { return !GetFlag(_threadCulture, Flags.UpperCaseNotAvailable); }
        }

        #endregion

        #region Public Methods

        #region Loading Methods

        public GameDictionary InCulture(GameLanguage gameLanguage)
        {
            string culture = GetTwoLetterISOLanguageName(gameLanguage);
            if(!_cultures.Contains(culture))
                _cultures.Add(culture);

            _inCulture = culture;

            _glyphSet.Clear();
            return this;
        }

        public GameDictionary InContext(string context)
        {
            if (string.IsNullOrWhiteSpace(context))
                context = GameDictionary.DefaultContext;

            _inContext = context;
            return this;
        }

        public GameDictionary UseCustomSpriteMap()
        {
            SetFlag(_inCulture, Flags.CustomSpriteMap);
            return this;
        }

        public GameDictionary DisableLowerCase()
        {
            SetFlag(_inCulture, Flags.LowerCaseNotAvailable);
            return this;
        }

        public GameDictionary DisableUpperCase()
        {
            SetFlag(_inCulture, Flags.UpperCaseNotAvailable);
            return this;
        }

        public GameDictionary DisableCustomGlyphs()
        {
            _useCustomGlyphs = false;
            return this;
        }

        public GameDictionary EnableCustomGlyphs()
        {
            _useCustomGlyphs = true;
            return this;
        }

        public GameDictionary MapCustomGlyph(string sourceCharacter, char customCharacter)
        {
            if (string.IsNullOrEmpty(sourceCharacter))
                return this;

            string key = string.Format("{0}.{1}", _inCulture, sourceCharacter);
            if (!_customGlyphs.ContainsKey(key))
                _customGlyphs.Add(key, new Glyph { SourceCharacter = sourceCharacter, CustomCharacter = customCharacter});

            return this;
        }

        public GameDictionary AddResource(string key, string resource)
        {
            key = string.Format("{0}.{1}.{2}", _inCulture, _inContext, key);

            if (_dictionary.ContainsKey(key))
                return this;

            _dictionary.Add(key, ParseResource(resource));
            return this;
        }

        public GameDictionary AddResource(string key, params string[] resource)
        { 
            key = string.Format("{0}.{1}.{2}", _inCulture, _inContext, key);

            if (_dictionary.ContainsKey(key))
                return this;

            for (int i = 0; i < resource.Length; i++)
                resource[i] = ParseResource(resource[i]);

            _dictionary.Add(key, resource);
            return this;
        }

        public GameDictionary AddResource(string key, object[] resource)
        { 
            key = string.Format("{0}.{1}.{2}", _inCulture, _inContext, key);

            if (_dictionary.ContainsKey(key))
                return this;

            for (int i = 0; i < resource.Length; i++)
            {
                if (resource[i] is string)
                    resource[i] = ParseResource((string)resource[i]);
            }            

            _dictionary.Add(key, resource);
            return this;
        }

        public void LoadCulture(LocalizationStore store)
        {
            _inContext = GameDictionary.DefaultContext;
            store.LoadResources();
        }

        #endregion

        #region Public Methods

        public bool IsCulture(GameLanguage gameLanguage)
        {
            return _threadCulture == GetTwoLetterISOLanguageName(gameLanguage);
        }

        public void SetCulture(GameLanguage gameLanguage)
        {
            _threadCulture = GetTwoLetterISOLanguageName(gameLanguage);
            _glyphSet.Clear();
        }

        public void SetContext(string context)
        {
            if (string.IsNullOrWhiteSpace(context))
                context = GameDictionary.DefaultContext;

            _context = context;
        }

        public string GetContext()
        {
            return _context;
        }

        public void SwitchCulture()
        {
            string culture = _threadCulture;

            int i = _cultures.IndexOf(culture) + 1;
            if (i == _cultures.Count)
                i = 0;

            _threadCulture = _cultures[i];

            _glyphSet.Clear();
        }

        public void ResetCulture()
        {
            _threadCulture = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
            _glyphSet.Clear();
        }

        public TResource GetResource<TResource>(string context, string key)
        {
            if (string.IsNullOrWhiteSpace(context))
                context = GameDictionary.DefaultContext;

            string fullKey = string.Format("{0}.{1}.{2}", _threadCulture, context, key);
            if (!_dictionary.ContainsKey(fullKey))
                fullKey = string.Format("{0}.{1}.{2}", _threadCulture, GameDictionary.DefaultContext, key); 

            if (!_dictionary.ContainsKey(fullKey))
                fullKey = string.Format("{0}.{1}.{2}", GameDictionary.DefaultCulture, context, key);

            if (!_dictionary.ContainsKey(fullKey))
                fullKey = string.Format("{0}.{1}.{2}", GameDictionary.DefaultCulture, GameDictionary.DefaultContext, key);

            if (!_dictionary.ContainsKey(fullKey))
                return default(TResource);
            else
                return (TResource)_dictionary[fullKey];
        }

        public TResource GetResource<TResource>(string key)
        {
            return GetResource<TResource>(_context, key);
        } 

        public TResource GetAudioResource<TResource>(string key)
        {
            return (TResource)_dictionary[key];
        }

        public bool ContainsKey(string key)
        {
            return _dictionary.ContainsKey(key);
        }

        #endregion

        #endregion

        #region Private Methods

        private string GetTwoLetterISOLanguageName(GameLanguage gameLanguage)
        {
            switch (gameLanguage)
            {
                case GameLanguage.Japanese:
                    return "ja";
                case GameLanguage.Chinese:
                    return "zh";
                case GameLanguage.English:
                    return GameDictionary.DefaultCulture;
                case GameLanguage.French:
                    return "fr";
                case GameLanguage.German:
                    return "de";
                case GameLanguage.Italian:
                    return "it";
                case GameLanguage.Portuguese:
                    return "pt";
                case GameLanguage.Russian:
                    return "ru";
                case GameLanguage.Spanish:
                    return "es";
                default:
                    return GameDictionary.DefaultCulture;
            }
        }

        private string ParseResource(string resource)
        {
            if (!resource.Contains("@("))
                return this.ConvertCustomGlyphs(resource);

            string pattern = string.Format("{0}(.*?){1}", Regex.Escape("@("), Regex.Escape(")"));
            Regex regex = new Regex(pattern, RegexOptions.IgnoreCase);
            MatchCollection matches = regex.Matches(resource);
            Queue<string> queue = new Queue<string>();

            int queueIndex = 0;
            foreach (Match match in matches)
            {
                string item = match.Value;
                queue.Enqueue(item);

                string replacementText = string.Format("@({0})", queueIndex);
                resource = resource.Replace(item, replacementText);
                queueIndex++;
            }

            resource = this.ConvertCustomGlyphs(resource);

            queueIndex = 0;
            while (queue.Count > 0)
            {
                string item = queue.Dequeue();
                string replacementText = string.Format("@({0})", queueIndex);
                resource = resource.Replace(replacementText, item.Substring(2, item.Length - 3));
                queueIndex++;
            }

            return resource;
        }

        private string ConvertCustomGlyphs(string sourceText)
        {
            if (!_useCustomGlyphs)
                return sourceText;

            if (_customGlyphs.Count == 0)
                return sourceText;

            if (string.IsNullOrWhiteSpace(sourceText))
                return sourceText;

            if (_glyphSet.Count == 0)
            {
                List<KeyValuePair<string, Glyph>> thisCultureGlyphs = _customGlyphs.Where(x => x.Key.StartsWith(_inCulture)).ToList<KeyValuePair<string, Glyph>>();
                foreach (KeyValuePair<string, Glyph> item in thisCultureGlyphs)
                    _glyphSet.Add(item.Value);
            }

            foreach (Glyph glyph in _glyphSet)
            {
                char sourceCharacter = glyph.SourceCharacter.ToCharArray()[0];
                char customCharacter = glyph.CustomCharacter;
                sourceText = sourceText.Replace(sourceCharacter, customCharacter);
            }

            return sourceText;
        }

        private void SetFlag(string culture, byte flag)
        {
            byte item = 0x00;
            if (!_customSettings.TryGetValue(culture, out item))
                _customSettings.Add(culture, 0x00);

            item |= flag;
            _customSettings[culture] = item;
        }

        private bool GetFlag(string culture, byte flag)
        {
            byte item = 0x00;
            if (!_customSettings.TryGetValue(culture, out item))
                return false;

            return (item & flag) == flag;
        }

        #endregion
    }

    internal class LK
    {
        public const string Ok = "Ok";
        public const string Cancel = "Cancel";
        public const string Continue = "Continue";
        public const string Login = "Login";
        public const string Create = "Create";
        public const string Retry = "Retry";

        public static class GameCenter
        {
            public const string ErrorLoginFailed = "GK_ErrorLoginFailed";
            public const string ErrorUnableToSendHiscore = "GK_ErrorUnableToSendHiscore";
            public const string ErrorUnableToLoadHiscores = "GK_ErrorUnableToLoadHiscores";
            public const string ErrorUnableToGetHiscores = "GK_ErrorUnableToGetHiscores";
        }

        public static class Parental
        {
            public const string AlertTitle = "PGTE_AlertTitle";
        }
    }
    
    internal static class Localizations
    {
        private static GameDictionary _dictionary;

        static Localizations()
        {
            _dictionary = new GameDictionary();

            _dictionary.LoadCulture(new LocalizationDE(_dictionary));
            _dictionary.LoadCulture(new LocalizationEN(_dictionary));
            _dictionary.LoadCulture(new LocalizationES(_dictionary));
            _dictionary.LoadCulture(new LocalizationFR(_dictionary));
            _dictionary.LoadCulture(new LocalizationIT(_dictionary));
            _dictionary.LoadCulture(new LocalizationPT(_dictionary));
            _dictionary.LoadCulture(new LocalizationRU(_dictionary));
            _dictionary.LoadCulture(new LocalizationZH(_dictionary));
            _dictionary.LoadCulture(new LocalizationJA(_dictionary));
        }

        public static TResource GetResource<TResource>(string key)
        {
            return _dictionary.GetResource<TResource>(key);
        }

        public static string GetResource(string key)
        {
            return _dictionary.GetResource<string>(key);
        }
    }

    internal class LocalizationDE : LocalizationStore
	{
        public LocalizationDE(GameDictionary dictionary) : base(dictionary)
        {
        }

        public override void LoadResources()
        {
            this.Dictionary.InCulture(GameLanguage.German)

                .AddResource("Ok", "Ok")
                .AddResource("Cancel", "Abbrechen")
                .AddResource("Continue", "Weiter")
                .AddResource("Login", "Einloggen")
                .AddResource("Create", "Bilden")
                .AddResource("Retry", "Neu starten")
                .AddResource("PGTE_AlertTitle", "Elterliche Kontrolle")
                .AddResource("GK_ErrorLoginFailed", "Verbindung nicht möglich!")
                .AddResource("GK_ErrorUnableToSendHiscore", "Unmöglich Punkte zu schicken.")
                .AddResource("GK_ErrorUnableToLoadHiscores", "Unmöglich Punkte hochzuladen.")
                .AddResource("GK_ErrorUnableToGetHiscores", "Unmöglich Punkte zu erhalten.")
            ;
        }
	}

	internal class LocalizationEN : LocalizationStore
	{
        public LocalizationEN(GameDictionary dictionary) : base(dictionary)
        {
        }

        public override void LoadResources()
        {
            this.Dictionary.InCulture(GameLanguage.English)
                .AddResource("Ok", "Ok")
                .AddResource("Cancel", "Cancel")
                .AddResource("Continue", "Continue")
                .AddResource("Login", "Login")
                .AddResource("Create", "Create")
                .AddResource("Retry", "Retry")
                .AddResource("PGTE_AlertTitle", "Parental Check")
                .AddResource("GK_ErrorLoginFailed", "Your attempt to login has failed!")
                .AddResource("GK_ErrorUnableToSendHiscore", "Unable to send hiscore.")
                .AddResource("GK_ErrorUnableToLoadHiscores", "Unable to load hiscores.")
                .AddResource("GK_ErrorUnableToGetHiscores", "Unable to get hiscores.")
            ;
        }
	}
    
	internal class LocalizationES : LocalizationStore
	{
        public LocalizationES(GameDictionary dictionary) : base(dictionary)
        {
        }

        public override void LoadResources()
        {
            this.Dictionary.InCulture(GameLanguage.Spanish)

                .AddResource("Ok", "Bueno")
                .AddResource("Cancel", "Cancelar")
                .AddResource("Continue", "Continuar")
                .AddResource("Login", "Acceder")
                .AddResource("Create", "Crear")
                .AddResource("Retry", "Rever")
                .AddResource("PGTE_AlertTitle", "Control Parental")
                .AddResource("GK_ErrorLoginFailed", "¡Su tentativa de iniciar sesión no ha tenido éxito!")
                .AddResource("GK_ErrorUnableToSendHiscore", "Imposible enviar la puntuación.")
                .AddResource("GK_ErrorUnableToLoadHiscores", "Imposible cargar las puntuaciones.")
                .AddResource("GK_ErrorUnableToGetHiscores", "Imposible conseguir las puntuaciones.");
        }
	}

	internal class LocalizationFR : LocalizationStore
	{
        public LocalizationFR(GameDictionary dictionary) : base(dictionary)
        {
        }

        public override void LoadResources()
        {
            this.Dictionary.InCulture(GameLanguage.French)

                .AddResource("Ok", "Ok")
                .AddResource("Cancel", "Annuler")
                .AddResource("Continue", "Continuer")
                .AddResource("Login", "Connecter")
                .AddResource("Create", "Créer")
                .AddResource("Retry", "Réessayez")
                .AddResource("PGTE_AlertTitle", "Filtrage Parental")
                .AddResource("GK_ErrorLoginFailed", "Tentative de connexion failli.")
                .AddResource("GK_ErrorUnableToSendHiscore", "Impossibilité d’envoyer hiscore.")
                .AddResource("GK_ErrorUnableToLoadHiscores", "Impossibilité de charger hiscores.")
                .AddResource("GK_ErrorUnableToGetHiscores", "Impossibilité de recevoir hiscores.")
            ;
        }
	}

	internal class LocalizationIT : LocalizationStore
	{
        public LocalizationIT(GameDictionary dictionary) : base(dictionary)
        {
        }

        public override void LoadResources()
        {
            this.Dictionary.InCulture(GameLanguage.Italian)

                .AddResource("Ok", "Ok")
                .AddResource("Cancel", "Annulla")
                .AddResource("Continue", "Continua")
                .AddResource("Login", "Login")
                .AddResource("Create", "Crea")
                .AddResource("Retry", "Riprova")
                .AddResource("PGTE_AlertTitle", "Controllo Parentale")
                .AddResource("GK_ErrorLoginFailed", "Il tuo tentaivo d'accesso è fallito!")
                .AddResource("GK_ErrorUnableToSendHiscore", "Impossibile inviare il punteggio.")
                .AddResource("GK_ErrorUnableToLoadHiscores", "Impossibile caricare i punteggi.")
                .AddResource("GK_ErrorUnableToGetHiscores", "Impossibile ricevere i punteggi.")
            ;
        }
	}

	internal class LocalizationJA : LocalizationStore
	{
        public LocalizationJA(GameDictionary dictionary) : base(dictionary)
        {
        }

        public override void LoadResources()
        {
            this.Dictionary.InCulture(GameLanguage.Japanese)
                .AddResource("Ok", "Ok")
                .AddResource("Cancel", "キャンセル")
                .AddResource("Continue", "つづく")
                .AddResource("Login", "ログイン")
                .AddResource("Create", "さくせいする")
                .AddResource("Retry", "さいしこう")
                .AddResource("PGTE_AlertTitle", "おやのせいぎょ")
                .AddResource("GK_ErrorLoginFailed", "ログインエラー")
                .AddResource("GK_ErrorUnableToSendHiscore", "Hiscoreをおくるのエラー")
                .AddResource("GK_ErrorUnableToLoadHiscores", "Hiscoresをロードエラー")
                .AddResource("GK_ErrorUnableToGetHiscores", "Hiscoresを取得エラー")
            ;
        }
	}

	internal class LocalizationPT : LocalizationStore
	{
        public LocalizationPT(GameDictionary dictionary) : base(dictionary)
        {
        }

        public override void LoadResources()
        {
            this.Dictionary.InCulture(GameLanguage.Portuguese)

                .AddResource("Ok", "Ok")
                .AddResource("Cancel", "Anular")
                .AddResource("Continue", "Continuar")
                .AddResource("Login", "Login")
                .AddResource("Create", "Criar")
                .AddResource("Retry", "Repetir")
                .AddResource("PGTE_AlertTitle", "Controlo parental")
                .AddResource("GK_ErrorLoginFailed", "A tua tentativa de login não teve êxito!")
                .AddResource("GK_ErrorUnableToSendHiscore", "Impossível enviar hiscore.")
                .AddResource("GK_ErrorUnableToLoadHiscores", "Impossível carregar hiscores.")
                .AddResource("GK_ErrorUnableToGetHiscores", "Impossível obter hiscores.")
            ;
        }
	}

	internal class LocalizationRU : LocalizationStore
	{
        public LocalizationRU(GameDictionary dictionary) : base(dictionary)
        {
        }

        public override void LoadResources()
        {
            this.Dictionary.InCulture(GameLanguage.Russian)

                .AddResource("Ok", "Ok")
                .AddResource("Cancel", "Стереть")
                .AddResource("Continue", "Продолжить")
                .AddResource("Login", "Логин")
                .AddResource("Create", "Создать")
                .AddResource("Retry", "повтора")
                .AddResource("PGTE_AlertTitle", "Родительский контроль")
                .AddResource("GK_ErrorLoginFailed", "Ваша попытка войти в систему не удалось!")
                .AddResource("GK_ErrorUnableToSendHiscore", "Не возможно отправить сумму очков.")
                .AddResource("GK_ErrorUnableToLoadHiscores", "Не возможно погрузить сумму очков.")
                .AddResource("GK_ErrorUnableToGetHiscores", "Не возможно получить сумму очков.")
            ;
        }
	}

	internal class LocalizationZH : LocalizationStore
	{
        public LocalizationZH(GameDictionary dictionary) : base(dictionary)
        {
        }

        public override void LoadResources()
        {
            this.Dictionary.InCulture(GameLanguage.Chinese)

                .AddResource("Ok", "Ok")
                .AddResource("Cancel", "取消")
                .AddResource("Continue", "继续")
                .AddResource("Login", "登录")
                .AddResource("Create", "创建")
                .AddResource("Retry", "重试")
                .AddResource("PGTE_AlertTitle", "父母检查")
                .AddResource("GK_ErrorLoginFailed", "你尝试登录失败了")
                .AddResource("GK_ErrorUnableToSendHiscore", "无法 发送 成绩")
                .AddResource("GK_ErrorUnableToLoadHiscores", "无法负载成绩")
                .AddResource("GK_ErrorUnableToGetHiscores", "无法得到 成绩")
            ;
        }
	}
}
