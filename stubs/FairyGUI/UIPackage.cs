// Stands in for the FairyGUI library (UIPackage, UIObjectFactory). A package is one XML view file
// under Resources (UI/<Package>.xml); objects are built from it as FairyGUI builds them from its
// binary packages.
using System;
using System.Collections.Generic;
using FairyGUI.Utils;
using UnityEngine;

namespace FairyGUI
{
    public class UIPackage
    {
        // By id, and by the asset path it was added from.
        static readonly Dictionary<string, UIPackage> _packageInstById = new Dictionary<string, UIPackage>();
        static readonly Dictionary<string, UIPackage> _packageInstByName = new Dictionary<string, UIPackage>();

        readonly Dictionary<string, XML> _itemsById = new Dictionary<string, XML>();
        readonly Dictionary<string, XML> _itemsByName = new Dictionary<string, XML>();
        string _assetPath;

        public string id { get; private set; }
        public string name { get; private set; }

        UIPackage(XML xml)
        {
            id = xml.GetAttribute("id");
            name = xml.GetAttribute("name");
            foreach (XML item in xml.Elements())
            {
                if (item.GetAttribute("id") == null || item.GetAttribute("name") == null)
                    throw new Exception("FairyGUI: an item of package " + name + " lacks id or name");
                _itemsById[item.GetAttribute("id")] = item;
                _itemsByName[item.GetAttribute("name")] = item;
            }
        }

        public static UIPackage AddPackage(string assetPath)
        {
            UIPackage pkg;
            if (_packageInstById.TryGetValue(assetPath, out pkg))
                return pkg;
            TextAsset asset = Resources.Load(assetPath) as TextAsset;
            if (asset == null)
                throw new Exception("FairyGUI: Cannot load ui package in '" + assetPath + "'");
            pkg = new UIPackage(new XML(asset.text));
            pkg._assetPath = assetPath;
            _packageInstById[pkg.id] = pkg;
            _packageInstByName[pkg.name] = pkg;
            _packageInstById[assetPath] = pkg;
            return pkg;
        }

        public static void RemovePackage(string packageIdOrName)
        {
            UIPackage pkg;
            if (!_packageInstById.TryGetValue(packageIdOrName, out pkg) && !_packageInstByName.TryGetValue(packageIdOrName, out pkg))
                throw new Exception("FairyGUI: '" + packageIdOrName + "' is not a valid package id or name.");
            // The package is only removed from the lookups here; FairyGUI's RemovePackage also
            // disposes the package and its loaded assets.
            _packageInstById.Remove(pkg.id);
            _packageInstById.Remove(pkg._assetPath);
            _packageInstByName.Remove(pkg.name);
        }

        public static UIPackage GetById(string id)
        {
            UIPackage pkg;
            return _packageInstById.TryGetValue(id, out pkg) ? pkg : null;
        }

        public static UIPackage GetByName(string name)
        {
            UIPackage pkg;
            return _packageInstByName.TryGetValue(name, out pkg) ? pkg : null;
        }

        public static GObject CreateObject(string pkgName, string resName)
        {
            UIPackage pkg = GetByName(pkgName);
            if (pkg == null)
            {
                Debug.LogError("FairyGUI: package not found - " + pkgName);
                return null;
            }
            XML item;
            if (!pkg._itemsByName.TryGetValue(resName, out item))
            {
                Debug.LogError("FairyGUI: resource not found - " + resName + " in " + pkgName);
                return null;
            }
            return pkg.CreateObject(item);
        }

        // "ui://" + package id + item id.
        public static GObject CreateObjectFromURL(string url)
        {
            if (url == null || !url.StartsWith("ui://"))
            {
                Debug.LogError("FairyGUI: invalid url - " + url);
                return null;
            }
            UIPackage pkg = url.Length > 13 ? GetById(url.Substring(5, 8)) : null;
            GObject obj = pkg != null ? pkg.CreateObjectById(url.Substring(13)) : null;
            if (obj == null)
                Debug.LogError("FairyGUI: resource not found - " + url);
            return obj;
        }

        public static string GetItemURL(string pkgName, string resName)
        {
            UIPackage pkg = GetByName(pkgName);
            XML item;
            if (pkg == null || !pkg._itemsByName.TryGetValue(resName, out item))
                return null;
            return "ui://" + pkg.id + item.GetAttribute("id");
        }

        GObject CreateObjectById(string itemId)
        {
            XML item;
            return _itemsById.TryGetValue(itemId, out item) ? CreateObject(item) : null;
        }

        GObject CreateObject(XML item)
        {
            string url = "ui://" + id + item.GetAttribute("id");
            // Only component items can be built here; any other tag logs an error and gives null.
            // FairyGUI also builds images, movie clips and other item kinds from a URL.
            if (item.name != "component")
            {
                Debug.LogError("FairyGUI: " + url + " is not a component");
                return null;
            }
            GObject obj = UIObjectFactory.NewObject(url, item.GetAttribute("extention"));
            obj.resourceURL = url;
            obj.name = item.GetAttribute("name");
            obj.gameObjectName = obj.name;
            GComponent com = obj as GComponent;
            if (com != null)
                com.ConstructFromResource(this, item);
            return obj;
        }

        // A child element of a component: its kind by tag, else (<component>) a nested component by src (and pkg).
        internal GObject CreateChild(XML e)
        {
            switch (e.name)
            {
                case "image":
                    return new GImage();
                case "text":
                    return new GTextField();
                case "input":
                    return new GTextInput();
                case "loader":
                    return new GLoader();
                case "graph":
                    return new GGraph();
                case "group":
                    return new GGroup();
                case "list":
                    return new GList();
            }
            string pkgId = e.GetAttribute("pkg");
            UIPackage pkg = pkgId == null ? this : GetById(pkgId);
            GObject obj = pkg != null ? pkg.CreateObjectById(e.GetAttribute("src")) : null;
            if (obj != null)
                return obj;
            Debug.LogWarning("FairyGUI: " + name + " cannot build child " + e.GetAttribute("name") + " (src " + e.GetAttribute("src") + ", pkg " + pkgId + ")");
            return new GComponent();
        }
    }

    public class UIObjectFactory
    {
        static readonly Dictionary<string, Type> _packageItemExtensions = new Dictionary<string, Type>();

        public static void SetPackageItemExtension(string url, Type type)
        {
            _packageItemExtensions[url] = type;
        }

        internal static GObject NewObject(string url, string extention)
        {
            Type type;
            if (_packageItemExtensions.TryGetValue(url, out type))
                return (GObject)Activator.CreateInstance(type);
            // Apart from the types registered by URL, only Button, Label and ProgressBar get their
            // own class here. Other extensions FairyGUI knows, such as ComboBox, Slider and
            // ScrollBar, become a plain GComponent.
            switch (extention)
            {
                case "Button":
                    return new GButton();
                case "Label":
                    return new GLabel();
                case "ProgressBar":
                    return new GProgressBar();
                default:
                    return new GComponent();
            }
        }
    }
}
