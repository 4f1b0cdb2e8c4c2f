// Stands in for the MonoGame content pipeline (MGCB) that built the original game's Content
// folder: it writes XNB files that MonoGame's ContentManager reads, from the text sources in
// Source/. Missing art becomes blank placeholders (blank textures, silent sounds and songs);
// data (configuration, the book, particles) is written from JSON into the project's own types.
//
//   dotnet ContentGen.dll SOURCE_DIR... OUTPUT_DIR
//
// The game's own data (configuration, the book, particles) ships with the app in
// 005_GalveVelKids/Content; the placeholders are in Source/ here. Both are source folders.
// Source files (asset name = path under SOURCE_DIR without the extension):
//   *.json     {"Type": "Namespace.Class, Assembly", "Value": {...}}: the object, filled by
//              Newtonsoft.Json and written as XNA reflective content (ReflectiveReader).
//              A type that the assembly does not define (yet) is skipped with a note.
//   *.atlas    XTextureAtlas2D named by its asset path; one texture name a line, optionally
//              followed by its size WxH (64x64 when left out). All items are regions of one
//              blank texture written beside the atlas (ASSET_blank).
//   *.bank     XSoundEffectBank named by its asset path; one sound name a line, optionally
//              followed by its length in ms (300 when left out). Each sound is a silent
//              SoundEffect written beside the bank (its folder/NAME).
//   content.txt  one asset a line:
//              texture ASSET WxH [RRGGBBAA]   a blank Texture2D of one colour
//              song ASSET SECONDS             a silent song: ASSET.xnb and ASSET.ogg
// '#' starts a comment in .atlas, .bank and content.txt.
// The fonts (*.spritefont) are built by the dotnet-mgcb tool (see ContentGen.csproj).

using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

using GalveVel.Core.Audio;
using GalveVel.Core.Render;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;

using Newtonsoft.Json.Linq;

namespace GalveVel.ContentGen
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: ContentGen SOURCE_DIR... OUTPUT_DIR");
                return 2;
            }

            string output = Path.GetFullPath(args[args.Length - 1]);
            Directory.CreateDirectory(output);

            int count = 0;
            // Assets are found by walking every source folder and chosen by file extension,
            // whereas MonoGame's MGCB builds only the assets listed in a .mgcb content project,
            // each through the importer and processor named there.
            foreach (string source in args.Take(args.Length - 1).Select(Path.GetFullPath))
            foreach (var file in Directory.GetFiles(source, "*", SearchOption.AllDirectories).OrderBy(f => f, StringComparer.Ordinal))
            {
                string relative = Path.GetRelativePath(source, file).Replace('\\', '/');
                string asset = relative.Substring(0, relative.Length - Path.GetExtension(relative).Length);
                switch (Path.GetExtension(file))
                {
                    // Data objects come from JSON read by Newtonsoft.Json here; MGCB imports such
                    // objects from its XML intermediate format, not from JSON.
                    case ".json":
                        count += WriteJsonAsset(output, asset, File.ReadAllText(file));
                        break;
                    case ".atlas":
                        count += WriteAtlas(output, asset, ReadLines(file));
                        break;
                    case ".bank":
                        count += WriteBank(output, asset, ReadLines(file));
                        break;
                    case ".txt":
                        if (relative == "content.txt")
                            count += WriteManifest(output, ReadLines(file));
                        break;
                }
            }

            Console.WriteLine("ContentGen: {0} assets written to {1}", count, output);
            return 0;
        }

        static List<string[]> ReadLines(string file)
        {
            return File.ReadAllLines(file)
                       .Select(l => { int i = l.IndexOf('#'); return (i >= 0 ? l.Substring(0, i) : l).Trim(); })
                       .Where(l => l.Length > 0)
                       .Select(l => l.Split((char[])null, StringSplitOptions.RemoveEmptyEntries))
                       .ToList();
        }

        static Point ParseSize(string text, Point fallback)
        {
            if (string.IsNullOrEmpty(text))
                return fallback;
            var parts = text.ToLowerInvariant().Split('x');
            return new Point(int.Parse(parts[0]), int.Parse(parts[1]));
        }

        #region Assets

        static int WriteJsonAsset(string output, string asset, string json)
        {
            var root = JObject.Parse(json);
            string typeName = (string)root["Type"];
            Type type = Type.GetType(typeName, false);
            if (type == null)
            {
                Console.WriteLine("ContentGen: skipped {0}: type {1} is not in the build", asset, typeName);
                return 0;
            }
            var serializer = new Newtonsoft.Json.JsonSerializer();
            serializer.Converters.Add(new XnaStructConverter());
            object value = root["Value"].ToObject(type, serializer);
            Xnb.Write(output, asset, type, value);
            return 1;
        }

        static int WriteAtlas(string output, string asset, List<string[]> lines)
        {
            string texturePath = asset + "_blank";
            var atlas = new XTextureAtlas2D();
            atlas.Name = asset;
            var items = new List<XTexture2D>();
            int width = 1, height = 1;
            foreach (var line in lines)
            {
                var size = ParseSize(line.Length > 1 ? line[1] : null, new Point(64, 64));
                items.Add(new XTexture2D { Name = line[0], Rectangle = new Rectangle(0, 0, size.X, size.Y), Texture2DPath = texturePath });
                width = Math.Max(width, size.X);
                height = Math.Max(height, size.Y);
            }
            atlas.XSource = items;
            Xnb.Write(output, asset, typeof(XTextureAtlas2D), atlas);
            // A half-transparent white, so a placeholder shows where it is drawn.
            Xnb.WriteTexture(output, texturePath, width, height, new Color(128, 128, 128, 128));
            return 2;
        }

        static int WriteBank(string output, string asset, List<string[]> lines)
        {
            string folder = asset.Contains('/') ? asset.Substring(0, asset.LastIndexOf('/') + 1) : "";
            var bank = new XSoundEffectBank();
            bank.Name = asset;
            var sounds = new List<XSoundEffect>();
            foreach (var line in lines)
            {
                int ms = line.Length > 1 ? int.Parse(line[1]) : 300;
                string soundPath = folder + line[0];
                sounds.Add(new XSoundEffect { Name = line[0], SoundEffectPath = soundPath });
                Xnb.WriteSilentSound(output, soundPath, ms);
            }
            bank.XSource = sounds;
            Xnb.Write(output, asset, typeof(XSoundEffectBank), bank);
            return 1 + sounds.Count;
        }

        static int WriteManifest(string output, List<string[]> lines)
        {
            int count = 0;
            foreach (var line in lines)
            {
                switch (line[0])
                {
                    case "texture":
                    {
                        var size = ParseSize(line[2], Point.Zero);
                        var color = line.Length > 3 ? ParseColor(line[3]) : Color.White;
                        Xnb.WriteTexture(output, line[1], size.X, size.Y, color);
                        break;
                    }
                    case "song":
                        Xnb.WriteSilentSong(output, line[1], double.Parse(line[2], System.Globalization.CultureInfo.InvariantCulture));
                        break;
                    default:
                        throw new InvalidDataException("content.txt: unknown kind " + line[0]);
                }
                count++;
            }
            return count;
        }

        static Color ParseColor(string hex)
        {
            uint v = Convert.ToUInt32(hex, 16);
            return new Color((int)(v >> 24), (int)((v >> 16) & 0xFF), (int)((v >> 8) & 0xFF), (int)(v & 0xFF));
        }

        #endregion
    }

    /// <summary>
    /// Reads Vector2 {"X","Y"}, Point {"X","Y"}, Rectangle {"X","Y","Width","Height"} and Color
    /// {"R","G","B","A"} (A defaults to 255) from JSON objects.
    /// </summary>
    class XnaStructConverter : Newtonsoft.Json.JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(Vector2) || objectType == typeof(Point) ||
                   objectType == typeof(Rectangle) || objectType == typeof(Color);
        }

        public override bool CanWrite { get { return false; } }

        public override object ReadJson(Newtonsoft.Json.JsonReader reader, Type objectType, object existingValue, Newtonsoft.Json.JsonSerializer serializer)
        {
            var o = JObject.Load(reader);
            Func<string, float> f = k => o[k] != null ? (float)o[k] : 0.0f;
            Func<string, int> i = k => o[k] != null ? (int)o[k] : 0;
            if (objectType == typeof(Vector2))
                return new Vector2(f("X"), f("Y"));
            if (objectType == typeof(Point))
                return new Point(i("X"), i("Y"));
            if (objectType == typeof(Rectangle))
                return new Rectangle(i("X"), i("Y"), i("Width"), i("Height"));
            return new Color(i("R"), i("G"), i("B"), o["A"] != null ? i("A") : 255);
        }

        public override void WriteJson(Newtonsoft.Json.JsonWriter writer, object value, Newtonsoft.Json.JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Writes XNB files as MonoGame's ContentManager reads them: the header, the list of type
    /// readers, no shared resources, then the object.
    /// </summary>
    public static class Xnb
    {
        const string Ns = "Microsoft.Xna.Framework.Content.";
        const int SampleRate = 22050;

        public static void Write(string output, string asset, Type type, object value)
        {
            var readers = new List<string>();
            var body = new MemoryStream();
            using (var w = new BinaryWriter(body, Encoding.UTF8, true))
            {
                var writer = new ObjectWriter(w, readers);
                writer.WriteObject(type, value);
            }
            Save(output, asset, readers, body.ToArray());
        }

        /// <summary>
        /// The texture is a single flat colour with one mip level, whereas MGCB's texture processor
        /// builds it from an imported image file and can generate mipmaps.
        /// </summary>
        public static void WriteTexture(string output, string asset, int width, int height, Color color)
        {
            var body = new MemoryStream();
            using (var w = new BinaryWriter(body))
            {
                w.Write7BitEncodedInt(1);
                w.Write(0);                 // SurfaceFormat.Color
                w.Write(width);
                w.Write(height);
                w.Write(1);                 // mip levels
                w.Write(width * height * 4);
                var pixel = new[] { color.R, color.G, color.B, color.A };
                for (int i = 0; i < width * height; i++)
                    w.Write(pixel);
            }
            Save(output, asset, new List<string> { Ns + "Texture2DReader" }, body.ToArray());
        }

        /// <summary>
        /// The sound is silent 16-bit mono PCM at a fixed 22050 Hz, whereas MGCB's sound effect
        /// processor encodes an imported audio file. For example, 300 ms gives 22050 * 300 / 1000 =
        /// 6615 samples, which is 13230 data bytes.
        /// </summary>
        public static void WriteSilentSound(string output, string asset, int milliseconds)
        {
            int samples = Math.Max(1, SampleRate * milliseconds / 1000);
            var body = new MemoryStream();
            using (var w = new BinaryWriter(body))
            {
                w.Write7BitEncodedInt(1);
                // WAVEFORMATEX: PCM, mono, 16 bits.
                w.Write(18);
                w.Write((short)1);
                w.Write((short)1);
                w.Write(SampleRate);
                w.Write(SampleRate * 2);
                w.Write((short)2);
                w.Write((short)16);
                w.Write((short)0);
                w.Write(samples * 2);
                w.Write(new byte[samples * 2]);
                w.Write(0);                 // loop start
                w.Write(samples);           // loop length
                w.Write(milliseconds);
            }
            Save(output, asset, new List<string> { Ns + "SoundEffectReader" }, body.ToArray());
        }

        /// <summary>
        /// The .ogg beside the .xnb is generated silence, whereas MGCB's song processor converts an
        /// imported audio file to Ogg Vorbis for DesktopGL.
        /// </summary>
        public static void WriteSilentSong(string output, string asset, double seconds)
        {
            string fileName = Path.GetFileName(asset) + ".ogg";
            string oggPath = Path.Combine(output, asset + ".ogg");
            Directory.CreateDirectory(Path.GetDirectoryName(oggPath));
            File.WriteAllBytes(oggPath, SilentOgg.Create(SampleRate, seconds));

            var body = new MemoryStream();
            using (var w = new BinaryWriter(body))
            {
                w.Write7BitEncodedInt(1);
                w.Write(fileName);          // the song file, relative to the .xnb
                w.Write7BitEncodedInt(2);   // the duration, as an Int32 object
                w.Write((int)(seconds * 1000));
            }
            Save(output, asset, new List<string> { Ns + "SongReader", Ns + "Int32Reader" }, body.ToArray());
        }

        static void Save(string output, string asset, List<string> readers, byte[] body)
        {
            var file = new MemoryStream();
            using (var w = new BinaryWriter(file, Encoding.UTF8, true))
            {
                w.Write7BitEncodedInt(readers.Count);
                foreach (var r in readers)
                {
                    w.Write(r);
                    w.Write(0);             // reader version
                }
                w.Write7BitEncodedInt(0);   // shared resources
                w.Write(body);
            }
            var content = file.ToArray();

            string path = Path.Combine(output, asset + ".xnb");
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (var w = new BinaryWriter(File.Create(path)))
            {
                w.Write(Encoding.ASCII.GetBytes("XNBd"));   // DesktopGL
                w.Write((byte)5);                           // XNB version
                // The flags byte is always 0, so files are never compressed, whereas MGCB
                // compresses the content when its compress option is set.
                w.Write((byte)0);                           // reach, not compressed
                w.Write(10 + content.Length);
                w.Write(content);
            }
        }

        /// <summary>
        /// Writes an object the way ReflectiveReader, ListReader and ArrayReader read it: the
        /// members of a class in order (the base class first; properties, then fields); a value
        /// type member as is, a reference type member as its reader's index (0 for null) and
        /// then its content.
        /// </summary>
        class ObjectWriter
        {
            readonly BinaryWriter _w;
            readonly List<string> _readers;

            public ObjectWriter(BinaryWriter w, List<string> readers)
            {
                _w = w;
                _readers = readers;
            }

            public void WriteObject(Type type, object value)
            {
                if (value == null)
                {
                    _w.Write7BitEncodedInt(0);
                    return;
                }
                _w.Write7BitEncodedInt(ReaderIndex(type) + 1);
                WriteContent(type, value);
            }

            void WriteMember(Type type, object value)
            {
                if (type.IsValueType)
                    WriteContent(type, value);
                else
                    WriteObject(type, value);
            }

            int ReaderIndex(Type type)
            {
                string name = ReaderName(type);
                int index = _readers.IndexOf(name);
                if (index < 0)
                {
                    _readers.Add(name);
                    index = _readers.Count - 1;
                    // Every reader that this one uses for its members must be in the list too.
                    foreach (var dependency in Dependencies(type))
                        ReaderIndex(dependency);
                }
                return index;
            }

            static IEnumerable<Type> Dependencies(Type type)
            {
                if (type.IsArray)
                    return new[] { type.GetElementType() };
                if (IsList(type))
                    return type.GetGenericArguments();
                if (PrimitiveReader(type) == null)
                {
                    var members = Members(type).Select(m => m.Type);
                    var baseType = type.BaseType;
                    if (baseType != null && baseType != typeof(object))
                        members = new[] { baseType }.Concat(members);
                    return members;
                }
                return Enumerable.Empty<Type>();
            }

            static bool IsList(Type type)
            {
                return type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>);
            }

            static string TypeName(Type type)
            {
                if (type.Assembly == typeof(object).Assembly)
                    return type.FullName;
                return type.FullName + ", " + type.Assembly.GetName().Name;
            }

            static string PrimitiveReader(Type type)
            {
                if (type == typeof(string)) return "StringReader";
                if (type == typeof(int)) return "Int32Reader";
                if (type == typeof(uint)) return "UInt32Reader";
                if (type == typeof(float)) return "SingleReader";
                if (type == typeof(double)) return "DoubleReader";
                if (type == typeof(bool)) return "BooleanReader";
                if (type == typeof(char)) return "CharReader";
                if (type == typeof(Vector2)) return "Vector2Reader";
                if (type == typeof(Vector3)) return "Vector3Reader";
                if (type == typeof(Point)) return "PointReader";
                if (type == typeof(Rectangle)) return "RectangleReader";
                if (type == typeof(Color)) return "ColorReader";
                return null;
            }

            static string ReaderName(Type type)
            {
                string primitive = PrimitiveReader(type);
                if (primitive != null)
                    return Ns + primitive;
                if (type.IsArray)
                    return Ns + "ArrayReader`1[[" + TypeName(type.GetElementType()) + "]]";
                if (IsList(type))
                    return Ns + "ListReader`1[[" + TypeName(type.GetGenericArguments()[0]) + "]]";
                if (type.IsValueType)
                    throw new NotSupportedException("ContentGen: no writer for " + type);
                return Ns + "ReflectiveReader`1[[" + TypeName(type) + "]]";
            }

            class Member
            {
                public Type Type;
                public Func<object, object> Get;
            }

            /// <summary>
            /// The members that ReflectiveReader reads: public read/write properties and public
            /// writable fields, and non-public ones marked [ContentSerializer]; none marked
            /// [ContentSerializerIgnore].
            /// </summary>
            static List<Member> Members(Type type)
            {
                const BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly;
                var members = new List<Member>();
                foreach (var p in type.GetProperties(flags))
                {
                    if (p.GetIndexParameters().Length > 0 || !p.CanRead)
                        continue;
                    if (p.IsDefined(typeof(ContentSerializerIgnoreAttribute), true))
                        continue;
                    bool marked = p.IsDefined(typeof(ContentSerializerAttribute), true);
                    bool isPublic = p.GetGetMethod() != null;
                    if (!isPublic && !marked)
                        continue;
                    if (!p.CanWrite)
                        throw new NotSupportedException("ContentGen: read-only property " + type + "." + p.Name);
                    var property = p;
                    members.Add(new Member { Type = p.PropertyType, Get = o => property.GetValue(o) });
                }
                foreach (var f in type.GetFields(flags))
                {
                    if (f.IsDefined(typeof(ContentSerializerIgnoreAttribute), true))
                        continue;
                    bool marked = f.IsDefined(typeof(ContentSerializerAttribute), true);
                    if (!f.IsPublic && !marked)
                        continue;
                    if (f.IsInitOnly)
                        continue;
                    var field = f;
                    members.Add(new Member { Type = f.FieldType, Get = o => field.GetValue(o) });
                }
                return members;
            }

            void WriteContent(Type type, object value)
            {
                if (type == typeof(string)) { _w.Write((string)value); return; }
                if (type == typeof(int)) { _w.Write((int)value); return; }
                if (type == typeof(uint)) { _w.Write((uint)value); return; }
                if (type == typeof(float)) { _w.Write((float)value); return; }
                if (type == typeof(double)) { _w.Write((double)value); return; }
                if (type == typeof(bool)) { _w.Write((bool)value); return; }
                if (type == typeof(char)) { _w.Write((char)value); return; }
                if (type == typeof(Vector2)) { var v = (Vector2)value; _w.Write(v.X); _w.Write(v.Y); return; }
                if (type == typeof(Vector3)) { var v = (Vector3)value; _w.Write(v.X); _w.Write(v.Y); _w.Write(v.Z); return; }
                if (type == typeof(Point)) { var p = (Point)value; _w.Write(p.X); _w.Write(p.Y); return; }
                if (type == typeof(Rectangle)) { var r = (Rectangle)value; _w.Write(r.X); _w.Write(r.Y); _w.Write(r.Width); _w.Write(r.Height); return; }
                if (type == typeof(Color)) { var c = (Color)value; _w.Write(c.R); _w.Write(c.G); _w.Write(c.B); _w.Write(c.A); return; }

                if (type.IsArray || IsList(type))
                {
                    var elementType = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
                    var items = ((IEnumerable)value).Cast<object>().ToList();
                    ReaderIndex(elementType);
                    _w.Write(items.Count);
                    foreach (var item in items)
                        WriteMember(elementType, item);
                    return;
                }

                var baseType = type.BaseType;
                if (baseType != null && baseType != typeof(object))
                    WriteContent(baseType, value);
                foreach (var member in Members(type))
                    WriteMember(member.Type, member.Get(value));
            }
        }
    }
}
