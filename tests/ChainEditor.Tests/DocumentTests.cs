/*
 * Exercises opening, showing, editing and saving a chain file through a live editor window driven
 * by the Editor helper. Each test opens its own window on a file built in a fresh temporary
 * folder. It asserts on the controls' text after selections and typed edits. For saving, it reads
 * the written file back as text and in one case reopens it in a second window. Sample is shared by
 * every test here, so a test that writes must work on a copy.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ChainEditor.Tests
{
    public class DocumentTests
    {
        /// <summary>
        /// Sample holds a chain header with repeatchain=2 and two presets. Cold carries a lock, a
        /// custom key and two programs. Flu differs in amplitude and lacks the lock, so a
        /// multi-selection shows blank and indeterminate fields. Being a static field it is written
        /// once and reused by every test in the class.
        /// </summary>
        static readonly string Sample = Editor.Chain("[Chain]\nrepeatchain=2\n[/Chain]",
            Editor.Preset("Cold", "Preset_Notes=first line|second line", "Out1_Amplitude=12", "lock=1", "CustomKey=kept",
                "Loaded_Programs=Cold", "Loaded_Frequencies=727=180,787=180,880=180,",
                "Loaded_Programs=Flu", "Loaded_Frequencies=802=120,1500=120,"),
            Editor.Preset("Flu", "Out1_Amplitude=10", "Preset_Notes=first line|second line", "Loaded_Programs=Flu", "Loaded_Frequencies=802=120,1500,"));

        [Fact]
        public void OpenListsThePresetsAndNamesTheFile()
        {
            using (var editor = new Editor(Sample))
            {
                Assert.Equal(new[] { "Cold", "Flu" }, editor.Names);
                // The helper always names the file Chain.txt, so the title is that name followed
                // by the program name.
                Assert.Equal("Chain.txt - Chain Preset Editor", editor.Window.Text);
                Assert.Equal("2 presets", editor.Text("presetCountLabel"));
            }
        }

        [Fact]
        public void OpenReportsAFileThatCannotBeReadOrHoldsNoPreset()
        {
            // Nothing creates this path, so opening it takes the missing-file branch.
            string missing = Path.Combine(Path.GetTempPath(), "no-such-chain.txt");
            // A single quoted line with no preset section in it.
            string empty = Editor.Chain("just a line");
            using (var editor = new Editor())
            {
                // openfile returns 0 on failure and leaves its reason in the message label; the
                // next failure replaces that text rather than adding to it.
                Assert.Equal(0, editor.Window.openfile(missing));
                Assert.Equal("Can't open " + missing + ": No such file or directory", editor.Message);
                Assert.Equal(0, editor.Window.openfile(empty));
                Assert.Equal(empty + ": no presets found", editor.Message);
                // Neither failed open adds anything to the list.
                Assert.Empty(editor.Names);
            }
        }

        [Fact]
        public void SelectionShowsSharedValuesAndLeavesDifferingOnesOpen()
        {
            using (var editor = new Editor(Sample))
            {
                editor.Select(0);
                Assert.Equal("12", editor.Text("amplitudeText"));
                // The notes' '|' separator is shown as a Windows line break.
                Assert.Equal("first line\r\nsecond line", editor.Text("notesText"));
                Assert.Equal(CheckState.Checked, editor.Get<CheckBox>("lockCheck").CheckState);
                // Cold has no dwell multiplier line, yet the box shows 1.
                Assert.Equal("1", editor.Text("dwellMultiplierText"));
                // Cold's entries add up as 3 × 180 + 2 × 120 = 780 seconds, shown as 0:13:00.
                Assert.Equal("0:13:00", editor.Text("timeText"));

                // With both presets selected, amplitude differs (12 against 10) and clears, and
                // lock is set only in Cold so the box goes indeterminate. The notes are equal in
                // both and still show.
                editor.Select(0, 1);
                Assert.Equal("", editor.Text("amplitudeText"));
                Assert.Equal(CheckState.Indeterminate, editor.Get<CheckBox>("lockCheck").CheckState);
                Assert.Equal("first line\r\nsecond line", editor.Text("notesText"));
                Assert.EndsWith("2 child presets: Cold, Flu", editor.Text("selectionLabel"));
                // The preset group stays enabled for a multi-selection.
                Assert.True(editor.Get<Control>("presetGroup").Enabled);

                // Clearing the selection blanks runForText; reselecting Cold shows 0, since Cold
                // has no runfor line.
                editor.Select();
                Assert.Equal("", editor.Text("runForText"));
                editor.Select(0);
                Assert.Equal("0", editor.Text("runForText"));
            }
        }

        [Fact]
        public void AnEditOnEachTabIsSavedAndReadsBack()
        {
            // Strips the quotes and carriage returns that Chain added and rebuilds the sample in a
            // new folder. Saving then overwrites a private copy, and Sample keeps its content for
            // the other tests.
            string file = Editor.Chain(File.ReadAllText(Sample).Replace("\"", "").Replace("\r", "").TrimEnd('\n'));
            using (var editor = new Editor(file))
            {
                editor.Select(1);
                // Each Type call sets a box and runs its Validating handler, and true means the
                // value was accepted; one box from each tab is touched.
                Assert.True(editor.Type("presetNameText", "validPresetName", "Flu 2"));
                Assert.True(editor.Type("notesText", "validNotes", "one\r\ntwo"));
                Assert.True(editor.Type("repeatSequenceText", "validRepeatSequence", "3"));
                Assert.True(editor.Type("dutyText", "validDuty", "12.5"));
                editor.Tick("lockCheck", "validLock", CheckState.Checked);
                Assert.True(editor.Type("wobbleAmplitudePercentText", "validWobbleAmplitudePercent", "20"));
                Assert.True(editor.Type("delay_days", "validDelayDays", "2"));
                Assert.True(editor.Type("rampUpRate", "validRampUpRate", "1.5"));
                Assert.True(editor.Type("freqMax1Text", "validFreqMax1", "5000"));
                Assert.True(editor.Type("shadowGen", "validShadowGen", "3"));
                // A duty above 100 is refused, and the field's name and the typed text go to the
                // message.
                Assert.False(editor.Type("dutyText", "validDuty", "100.5"));
                Assert.Equal("Invalid Duty: 100.5", editor.Message);
                // The refused duty leaves the earlier edits in place, so the title still marks the
                // document as edited.
                Assert.Equal("Chain.txt (Edited) - Chain Preset Editor", editor.Window.Text);

                // Saves through the menu handler as a click would; the save drops "(Edited)" from
                // the title.
                editor.Call("saveMenuItem_Click", null, System.EventArgs.Empty);
                Assert.Equal("Chain.txt - Chain Preset Editor", editor.Window.Text);
            }
            string text = File.ReadAllText(file);
            // Written lines keep the quoted, CRLF-terminated form of the input.
            Assert.Contains("\"PresetName=Flu 2\"\r\n", text);
            // The two-line note is written back joined with '|' and keeps its place right after
            // Out1_Amplitude.
            Assert.Contains("\"Out1_Amplitude=10\"\r\n\"Preset_Notes=one|two\"", text);
            // A key of the unedited Cold preset that has no field of its own survives the save.
            Assert.Contains("\"CustomKey=kept\"\r\n", text);
            // Repeat sequence and duty, neither present in Flu before, are written as adjacent
            // lines.
            Assert.Contains("\"repeatsequence=3\"\r\n\"duty=12.5\"", text);
            Assert.Contains("\"wobble_amp_percent=20\"\r\n", text);
            // A second window opens the saved file and reads every edited value back.
            using (var editor = new Editor(file))
            {
                editor.Select(1);
                Assert.Equal(new[] { "Cold", "Flu 2" }, editor.Names);
                Assert.Equal("one\r\ntwo", editor.Text("notesText"));
                Assert.Equal("3", editor.Text("repeatSequenceText"));
                Assert.Equal("12.5", editor.Text("dutyText"));
                Assert.Equal(CheckState.Checked, editor.Get<CheckBox>("lockCheck").CheckState);
                Assert.Equal("20", editor.Text("wobbleAmplitudePercentText"));
                Assert.Equal("2", editor.Text("delay_days"));
                Assert.Equal("1.5", editor.Text("rampUpRate"));
                Assert.Equal("5000", editor.Text("freqMax1Text"));
                Assert.Equal("3", editor.Text("shadowGen"));
            }
        }

        [Fact]
        public void TypingBackTheFormerValueStoresIt()
        {
            // A starts with amplitude 12, repeat sequence 2 and Reverse Order sorting; B exists
            // only so the selection can move away and back.
            string chain = Editor.Chain(Editor.Preset("A", "Out1_Amplitude=12", "repeatsequence=2", "sortfrequencies=Reverse Order"), Editor.Preset("B"));
            using (var editor = new Editor(chain))
            {
                editor.Select(0);
                // Each value is changed and then typed back to what the file held; the stored
                // value must end at the former value, not at the intermediate one.
                editor.Type("amplitudeText", "validAmplitude", "15");
                editor.Type("amplitudeText", "validAmplitude", "12");
                editor.Type("repeatSequenceText", "validRepeatSequence", "3");
                editor.Type("repeatSequenceText", "validRepeatSequence", "2");
                var sort = editor.Get<ComboBox>("sortFrequenciesCombo");
                sort.Text = "Sort frequencies Ascending";
                sort.Text = "Reverse Order";
                editor.Select(1);
                // Switching to B and back reloads A's fields from the stored preset, so the
                // asserts read what was kept rather than what was left in the boxes.
                editor.Select(0);
                Assert.Equal("12", editor.Text("amplitudeText"));
                Assert.Equal("2", editor.Text("repeatSequenceText"));
                Assert.Equal("Reverse Order", sort.Text);
            }
        }

        [Fact]
        public void SaveAsWritesTheHeaderAndEveryPresetInOrder()
        {
            // The copy goes next to Sample, in Sample's own folder.
            string copy = Path.Combine(Path.GetDirectoryName(Sample), "Copy.txt");
            using (var editor = new Editor(Sample))
            {
                // saveAs returns 1 on success and renames the window after the new file.
                Assert.Equal(1, editor.Window.doc.saveAs(copy, editor.List.SelectedIndices));
                Assert.Equal("Copy.txt - Chain Preset Editor", editor.Window.Text);
            }
            // With nothing edited, the copy must match the source exactly: header first, presets
            // in list order, quotes and CRLFs as read.
            Assert.Equal(File.ReadAllText(Sample), File.ReadAllText(copy));
        }
    }
}
