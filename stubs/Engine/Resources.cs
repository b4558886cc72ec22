// Stand-in for Unity's engine: Resources (files of the Resources folder beside the program), TextAsset, Texture2D.
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly string[] imageExtensions = { ".png", ".jpg", ".jpeg" };

        static string Root => Path.Combine(AppContext.BaseDirectory, "Resources");

        public static Object Load(string path) => Load(path, typeof(Object));

        public static T Load<T>(string path) where T : Object => Load(path, typeof(T)) as T;

        // Finds <root>/<path> with any extension; an image file loads as a Texture2D, any other as a TextAsset.
        public static Object Load(string path, Type systemTypeInstance)
        {
            string full = Path.Combine(Root, path);
            string dir = Path.GetDirectoryName(full);
            string name = Path.GetFileName(full);
            if (!Directory.Exists(dir))
                return null;
            foreach (string file in Directory.GetFiles(dir, name + ".*").Where(f => Path.GetFileNameWithoutExtension(f) == name).OrderBy(f => f))
            {
                bool image = imageExtensions.Contains(Path.GetExtension(file).ToLowerInvariant());
                if (image && systemTypeInstance.IsAssignableFrom(typeof(Texture2D)))
                    return new Texture2D { name = name };
                if (!image && systemTypeInstance.IsAssignableFrom(typeof(TextAsset)))
                    return new TextAsset(File.ReadAllBytes(file)) { name = name };
            }
            return null;
        }
    }

    public class TextAsset : Object
    {
        public byte[] bytes { get; }

        internal TextAsset(byte[] bytes)
        {
            this.bytes = bytes;
        }

        public string text => new UTF8Encoding(false).GetString(bytes).TrimStart('\uFEFF');
    }

    // Image files are not decoded: the game only hands textures on to its UI.
    public class Texture2D : Object
    {
        internal Texture2D()
        {
        }
    }
}
