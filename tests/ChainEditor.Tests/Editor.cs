/*
 * Opens a real editor window and reaches its private controls, fields and handlers by name through
 * reflection. It also builds chain files on disk. A test builds files with Chain and Preset and
 * opens one by constructing an Editor. It drives the window with Select, Type and Tick, and
 * disposes the Editor to close the window.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace ChainEditor.Tests
{
    /// <summary>
    /// Drives a real ChainEditor window: its controls and handlers are private, so they are
    /// reached by name, the way the designer wires them.
    /// </summary>
    public sealed class Editor : IDisposable
    {
        /// <summary>
        /// Covers instance members of either visibility, since the controls and handlers are
        /// private.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        public readonly global::ChainEditor.ChainEditor Window = new global::ChainEditor.ChainEditor();

        public Editor() { Window.Show(); }

        public Editor(string file) : this() { Window.openfile(file); }

        /// <summary>
        /// A wrong field name makes GetField return null and this call throw.
        /// </summary>
        public T Get<T>(string field) { return (T)typeof(global::ChainEditor.ChainEditor).GetField(field, Any).GetValue(Window); }

        public object Call(string method, params object[] args)
        {
            return typeof(global::ChainEditor.ChainEditor).GetMethod(method, Any).Invoke(Window, args);
        }

        public ListBox List { get { return Get<ListBox>("presetsList"); } }
        public string[] Names { get { return List.Items.Cast<object>().Select(o => o.ToString()).ToArray(); } }
        /// <summary>
        /// Trailing NUL characters are dropped before tests compare the message text.
        /// </summary>
        public string Message { get { return Get<Label>("msgLabel").Text.TrimEnd('\0'); } }
        public string Text(string box) { return Get<Control>(box).Text; }
        public int[] Selected { get { return List.SelectedIndices.Cast<int>().ToArray(); } }

        /// <summary>
        /// Replaces the selection; with no rows it leaves nothing selected.
        /// </summary>
        public void Select(params int[] rows)
        {
            List.SelectedIndices.Clear();
            foreach (int row in rows)
                List.SelectedIndices.Add(row);
        }

        /// <summary>Types into a box and leaves it, as its Validating handler sees it.</summary>
        public bool Type(string box, string handler, string text)
        {
            // The text is set before the handler runs, so the handler sees it as typed; the result
            // is true unless the handler cancelled.
            Get<Control>(box).Text = text;
            var e = new CancelEventArgs();
            Call(handler, Get<Control>(box), e);
            return !e.Cancel;
        }

        public void Tick(string box, string handler, CheckState state)
        {
            Get<CheckBox>(box).CheckState = state;
            Call(handler, Get<Control>(box), EventArgs.Empty);
        }

        public void Dispose()
        {
            // Clears the edited flag before closing, so Close meets a window that counts as
            // unedited whatever the test changed.
            typeof(global::ChainEditor.ChainEditor).GetField("edited", Any).SetValue(Window, false);
            Window.Close();
        }

        /// <summary>A chain file in a new folder, from its sections' lines.</summary>
        public static string Chain(params string[] sections)
        {
            // A new GUID-named folder for every file keeps tests from colliding and lets every
            // file be called Chain.txt.
            string dir = Path.Combine(Path.GetTempPath(), "chains-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "Chain.txt");
            // Each section is split on '\n', and every line is wrapped in double quotes and ended
            // with CRLF.
            File.WriteAllText(file, string.Concat(sections.Select(s => string.Concat(s.Split('\n').Select(l => "\"" + l + "\"\r\n")))));
            return file;
        }

        public static string Preset(string name, params string[] lines)
        {
            // Gives "[Preset]", then PresetName, then the given lines, then "[/Preset]", joined by
            // '\n' for Chain to split.
            return "[Preset]\nPresetName=" + name + "\n" + string.Join("", lines.Select(l => l + "\n")) + "[/Preset]";
        }
    }
}
