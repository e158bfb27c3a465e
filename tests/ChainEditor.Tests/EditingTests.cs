/*
 * Covers the document's list operations: importing preset files, deleting, moving, cut, copy and
 * paste through the clipboard, and undo and redo. Every test starts from a fresh window on a fresh
 * file and calls the document methods directly with the list box. It then checks the list's names,
 * its selected rows, the message label and the title's edited mark.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ChainEditor.Tests
{
    public class EditingTests
    {
        /// <summary>
        /// Four presets with only a name, A to D, written to a new folder on each call.
        /// </summary>
        static string Abcd()
        {
            return Editor.Chain(Editor.Preset("A"), Editor.Preset("B"), Editor.Preset("C"), Editor.Preset("D"));
        }

        [Fact]
        public void ImportAddsEachPresetFileAtTheSelectionAndNamesTheBadOnes()
        {
            string chain = Abcd(), dir = Path.GetDirectoryName(chain);
            // x holds two presets, but only X is expected in the list after importing it, so each
            // file yields one preset.
            string x = Editor.Chain(Editor.Preset("X", "duty=5"), Editor.Preset("unused"));
            string y = Editor.Chain(Editor.Preset("Y"));
            // bad is never created; header has a chain section and no preset.
            string bad = Path.Combine(dir, "missing.txt"), header = Editor.Chain("[Chain]\nrepeatchain=3\n[/Chain]");
            using (var editor = new Editor(chain))
            {
                editor.Select(0);
                // With false the new presets go in after the selected A and the selection stays on
                // A. The call returns 0 here, where two of the four files fail, and 1 below for
                // one good file.
                Assert.Equal(0, editor.Window.doc.importPresets(new[] { x, bad, y, header }, editor.List, false));
                Assert.Equal(new[] { "A", "X", "Y", "B", "C", "D" }, editor.Names);
                // Failures are listed in file order, joined by "; ", while the good files are
                // still imported.
                Assert.Equal("Can't open " + bad + ": No such file or directory; " + header + ": no presets found", editor.Message);
                Assert.Equal(new[] { 0 }, editor.Selected);
                Assert.Equal("Chain.txt (Edited) - Chain Preset Editor", editor.Window.Text);

                editor.Select(3);
                // With true the new preset goes in before the selected row (B at 3), and the
                // selection follows B to row 4.
                Assert.Equal(1, editor.Window.doc.importPresets(new[] { y }, editor.List, true));
                Assert.Equal(new[] { "A", "X", "Y", "Y", "B", "C", "D" }, editor.Names);
                Assert.Equal(new[] { 4 }, editor.Selected);

                editor.Select();
                // With no row selected the import is appended; the list had seven presets, so X
                // lands at index 7.
                editor.Window.doc.importPresets(new[] { x }, editor.List, true);
                Assert.Equal("X", editor.Names[7]);
            }
        }

        [Fact]
        public void DeleteRemovesTheSelectedPresets()
        {
            using (var editor = new Editor(Abcd()))
            {
                // Rows 0 and 2 are A and C, leaving B and D.
                editor.Select(0, 2);
                Assert.True(editor.Window.doc.deleteSelection(editor.List));
                Assert.Equal(new[] { "B", "D" }, editor.Names);
                Assert.Equal("2 presets", editor.Text("presetCountLabel"));
            }
        }

        [Fact]
        public void MovedPresetsStopAtTheEdgesAndStaySelected()
        {
            using (var editor = new Editor(Abcd()))
            {
                // A is already at the top and stays, while C moves above B; both stay selected at
                // their new rows.
                editor.Select(0, 2);
                editor.Window.doc.moveUpSelection(editor.List);
                Assert.Equal(new[] { "A", "C", "B", "D" }, editor.Names);
                Assert.Equal(new[] { 0, 1 }, editor.Selected);

                // D cannot go down and B, right above it, is blocked by it, so nothing moves and
                // rows 2 and 3 stay selected.
                editor.Select(2, 3);
                editor.Window.doc.moveDownSelection(editor.List);
                Assert.Equal(new[] { "A", "C", "B", "D" }, editor.Names);
                Assert.Equal(new[] { 2, 3 }, editor.Selected);

                // D still stays, but C at row 1 has room and swaps with B, leaving rows 2 and 3
                // selected.
                editor.Select(1, 3);
                editor.Window.doc.moveDownSelection(editor.List);
                Assert.Equal(new[] { "A", "B", "C", "D" }, editor.Names);
                Assert.Equal(new[] { 2, 3 }, editor.Selected);
            }
        }

        [Fact]
        public void CutCopyAndPasteMovePresetsThroughTheClipboard()
        {
            using (var editor = new Editor(Abcd()))
            {
                editor.Select(1);
                Assert.True(editor.Window.doc.copySelection(editor.List.SelectedIndices));
                // The clipboard holds the preset in the file's own form, each line quoted and
                // ended with CRLF.
                Assert.Equal("\"[Preset]\"\r\n\"PresetName=B\"\r\n\"[/Preset]\"\r\n", Clipboard.GetText());
                editor.Select(2);
                // false pastes after the selected C, putting the second B at index 3.
                Assert.Equal(1, editor.Window.doc.paste(editor.List, false));
                Assert.Equal(new[] { "A", "B", "C", "B", "D" }, editor.Names);

                editor.Select(0);
                Assert.True(editor.Window.doc.cutSelection(editor.List));
                Assert.Equal(new[] { "B", "C", "B", "D" }, editor.Names);
                editor.Select(3);
                // true pastes before the selected D, so A lands at index 3 and the selection
                // follows D to row 4.
                Assert.Equal(1, editor.Window.doc.paste(editor.List, true));
                Assert.Equal(new[] { "B", "C", "B", "A", "D" }, editor.Names);
                Assert.Equal(new[] { 4 }, editor.Selected);

                // Text without a preset section pastes nothing, returns 0 and reports it.
                Clipboard.SetText("no preset here");
                Assert.Equal(0, editor.Window.doc.paste(editor.List, true));
                Assert.Equal("No presets found to paste", editor.Message);
            }
        }

        [Fact]
        public void UndoAndRedoBringBackTheListTheSelectionAndTheSavedState()
        {
            string chain = Editor.Chain(Editor.Preset("A", "Out1_Amplitude=12"), Editor.Preset("B"), Editor.Preset("C"));
            using (var editor = new Editor(chain))
            {
                // A freshly opened document has no history.
                Assert.Equal(0, editor.Window.doc.undo(editor.List.SelectedIndices));
                Assert.Equal("Nothing to undo", editor.Message);

                editor.Select(0);
                // Two undoable steps: a field edit on A, then deleting B and C.
                editor.Type("amplitudeText", "validAmplitude", "15");
                editor.Select(1, 2);
                editor.Window.doc.deleteSelection(editor.List);
                Assert.Equal(new[] { "A" }, editor.Names);

                // Undo restores the deleted presets and reselects the rows they occupied; the
                // field edit remains, so the title still shows "(Edited)".
                editor.Window.doc.undo(editor.List.SelectedIndices);
                Assert.Equal(new[] { "A", "B", "C" }, editor.Names);
                Assert.Equal(new[] { 1, 2 }, editor.Selected);
                Assert.Equal("Chain.txt (Edited) - Chain Preset Editor", editor.Window.Text);

                // Undoing the field edit reselects A, shows 12 again and returns the document to
                // its saved state, so the mark goes.
                editor.Window.doc.undo(editor.List.SelectedIndices);
                Assert.Equal(new[] { 0 }, editor.Selected);
                Assert.Equal("12", editor.Text("amplitudeText"));
                Assert.Equal("Chain.txt - Chain Preset Editor", editor.Window.Text);

                // Redo of the field edit leaves rows 1 and 2 selected, so A must be reselected to
                // see 15.
                editor.Window.doc.redo();
                Assert.Equal(new[] { 1, 2 }, editor.Selected);
                editor.Select(0);
                Assert.Equal("15", editor.Text("amplitudeText"));
                Assert.Equal("Chain.txt (Edited) - Chain Preset Editor", editor.Window.Text);
                // The second redo repeats the delete, and a third has nothing left and returns 0.
                editor.Window.doc.redo();
                Assert.Equal(new[] { "A" }, editor.Names);
                Assert.Equal(0, editor.Window.doc.redo());
                Assert.Equal("Nothing to redo", editor.Message);
            }
        }
    }
}
