// Stand-in for Mono.Android's contexts, intents, preferences, content queries, assets and resources, as far as the app
// calls them. Resources are read from the app's src/Resources and src/Assets, copied beside the program.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content.Res;
using Android.Database;
using Android.Graphics.Drawables;
using Android.Provider;

namespace Android.Content
{
    public enum FileCreationMode
    {
        Private = 0,
    }

    public class Context
    {
        static readonly ConcurrentDictionary<string, SharedPreferences> stores = new ConcurrentDictionary<string, SharedPreferences>();

        public Context ApplicationContext => Application.Context;

        public ContentResolver ContentResolver { get; } = new ContentResolver();

        public AssetManager Assets { get; } = new AssetManager();

        /// <summary>One store per name, in memory for the run.</summary>
        public ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode) => stores.GetOrAdd(name, _ => new SharedPreferences());

        public Drawable GetDrawable(int id) => Drawable.FromResource(id);
    }

    public interface ISharedPreferences
    {
        string GetString(string key, string defValue);

        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutString(string key, string value);

        ISharedPreferencesEditor Remove(string key);

        bool Commit();
    }

    sealed class SharedPreferences : ISharedPreferences
    {
        readonly ConcurrentDictionary<string, string> values = new ConcurrentDictionary<string, string>();

        public string GetString(string key, string defValue) => values.TryGetValue(key, out string value) ? value : defValue;

        public ISharedPreferencesEditor Edit() => new Editor(this);

        sealed class Editor : ISharedPreferencesEditor
        {
            readonly SharedPreferences store;
            readonly Dictionary<string, string> changes = new Dictionary<string, string>();

            internal Editor(SharedPreferences store)
            {
                this.store = store;
            }

            public ISharedPreferencesEditor PutString(string key, string value)
            {
                changes[key] = value;
                return this;
            }

            /// <summary>As on Android, a null value removes the key.</summary>
            public ISharedPreferencesEditor Remove(string key) => PutString(key, null);

            public bool Commit()
            {
                // This stub writes each key on its own, so a reader on another thread can see part
                // of a commit, whereas Android applies a commit's changes to memory under one
                // lock.
                foreach (var change in changes)
                {
                    if (change.Value == null)
                    {
                        store.values.TryRemove(change.Key, out _);
                        continue;
                    }
                    store.values[change.Key] = change.Value;
                }
                return true;
            }
        }
    }

    public class Intent
    {
        public const string ActionGetContent = "android.intent.action.GET_CONTENT";

        public Intent()
        {
        }

        /// <summary>
        /// This stub ignores both arguments, and SetType and SetAction below ignore theirs too, so
        /// unlike on Android the intent records no target, type or action.
        /// </summary>
        public Intent(Context packageContext, Type type)
        {
        }

        public Android.Net.Uri Data { get; set; }

        public Intent SetType(string type) => this;

        public Intent SetAction(string action) => this;

        /// <summary>
        /// Returns the target itself in this stub, where Android wraps it in a new chooser intent.
        /// </summary>
        public static Intent CreateChooser(Intent target, string title) => target;
    }

    /// <summary>Answers the app's queries about a picked image: a documents provider's row gives its document id, and
    /// MediaStore's row (a gallery's uri, or the table queried by id) gives the id and the file's path.</summary>
    public class ContentResolver
    {
        public ICursor Query(Android.Net.Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder)
        {
            string text = uri.ToString();
            if (text.StartsWith(MediaStore.Images.Media.ExternalContentUri.ToString()))
            {
                string id = selectionArgs?[0] ?? text.Substring(text.LastIndexOf('/') + 1);
                return new Cursor(new[] { "_id", "_data" }, new[] { id, Instrumentation.Picked[int.Parse(id) - 1] });
            }
            return new Cursor(new[] { "document_id" }, new[] { System.Uri.UnescapeDataString(text.Substring(text.LastIndexOf('/') + 1)) });
        }

        sealed class Cursor : ICursor
        {
            readonly string[] columns;
            readonly string[] row;

            internal Cursor(string[] columns, string[] row)
            {
                this.columns = columns;
                this.row = row;
            }

            /// <summary>
            /// Always true here because every cursor of this stub holds exactly one row; an Android
            /// cursor returns false when it is empty.
            /// </summary>
            public bool MoveToFirst() => true;

            public string GetString(int columnIndex) => row[columnIndex];

            public int GetColumnIndex(string columnName) => Array.IndexOf(columns, columnName);

            public void Close()
            {
            }

            public void Dispose()
            {
            }
        }
    }
}

namespace Android.Content.Res
{
    public class AssetManager
    {
        /// <summary>
        /// A missing asset throws .NET's FileNotFoundException in this stub, where Mono.Android
        /// throws Java.IO.FileNotFoundException.
        /// </summary>
        public Stream Open(string fileName) => File.OpenRead(Path.Combine(AppContext.BaseDirectory, "Assets", fileName));
    }

    public class Resources
    {
        /// <summary>The file of a resource the app names by its id: Resources/folder/name+extension.</summary>
        internal static string File(string kind, int id, string folder, string extension)
        {
            string name = ResourceClass(kind).GetFields().FirstOrDefault(f => f.IsLiteral && (int)f.GetValue(null) == id)?.Name;
            string path = Path.Combine(AppContext.BaseDirectory, "Resources", folder, name + extension);
            if (name == null || !System.IO.File.Exists(path))
            {
                throw new NotFoundException($"Resource ID #0x{id:x} ({folder}/{name}{extension})");
            }
            return path;
        }

        /// <summary>The value of the app's Resource.Id constant of this name.</summary>
        internal static int Id(string name) =>
            (int)(ResourceClass("Id").GetField(name)?.GetValue(null) ?? throw new NotFoundException("No resource id @id/" + name));

        static Type ResourceClass(string kind) =>
            Instrumentation.App.GetTypes().First(t => t.Name == "Resource" && !t.IsNested).GetNestedType(kind);

        public class NotFoundException : Exception
        {
            public NotFoundException(string message) : base(message)
            {
            }
        }
    }
}

namespace Android.Database
{
    public interface ICursor : IDisposable
    {
        bool MoveToFirst();

        string GetString(int columnIndex);

        int GetColumnIndex(string columnName);

        void Close();
    }
}

namespace Android.Net
{
    public class Uri
    {
        readonly string text;

        Uri(string text)
        {
            this.text = text;
        }

        public static Uri Parse(string uriString) => new Uri(uriString);

        public override string ToString() => text;
    }
}

namespace Android.Provider
{
    public static class MediaStore
    {
        public static class Images
        {
            public static class Media
            {
                public static Android.Net.Uri ExternalContentUri { get; } = Android.Net.Uri.Parse("content://media/external/images/media");
            }
        }
    }
}

namespace Android.Preferences
{
    using Android.Content;

    public static class PreferenceManager
    {
        /// <summary>The default store is a store of its own, apart from every named one.</summary>
        public static ISharedPreferences GetDefaultSharedPreferences(Context context) =>
            context.GetSharedPreferences("_preferences", FileCreationMode.Private);
    }
}
