/*
 * Runs one editor window for a chain of presets, a list of named presets plus a set of signal,
 * wobble, schedule, contact, limit and shadow fields. The window owns a Document that holds the
 * data: menu and button handlers pass it the preset list box or its selected indices, and it calls
 * back the public set* methods, which fill a control and record the exact value shown in a
 * matching last* field. Each window registers in the static forms list, which is used to refuse
 * opening the same file twice and to close every window on Exit. The title, edited flag and file
 * name are kept in step through setEdited, setDocName and updateTitle.
 */
namespace ChainEditor
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    public partial class ChainEditor : Form
    {

        /// <summary>
        /// Public counter set to zero by the constructor.
        /// </summary>
        public int suspendupdates;
        private bool fieldEnabled;
        /// <summary>
        /// Holds the preset data for this window; built in the constructor with this editor and the
        /// "Preset Collections" folder.
        /// </summary>
        public Document doc;
        /// <summary>
        /// Drives the " (Edited)" title suffix; change it through setEdited or setDocName so the
        /// title is redrawn.
        /// </summary>
        private bool edited;
        /// <summary>
        /// Cleared at the start of each openfile call.
        /// </summary>
        public bool hadError;
        /// <summary>
        /// Set once a file is opened or presets are imported or pasted; Open uses it to pick this
        /// window or a new one, and checkLoop refuses to save while it is false.
        /// </summary>
        public bool havedoc;
        /// <summary>
        /// Marks whether the About window exists; aboutClosed resets it so the next About click
        /// builds a new one.
        /// </summary>
        public bool haveabout;
        /// <summary>
        /// Read by the Exit handler right after Close: if it is still false the exit sequence stops
        /// there.
        /// </summary>
        public bool isclosed;
        /// <summary>
        /// Display name for the title; emptied when the path changes and filled again from the
        /// path's file name by updateTitle.
        /// </summary>
        private string shortName = "";
        private About about;

        /// <summary>
        /// Values last pushed into the check boxes and radio buttons by the set* methods, kept as
        /// given (0, 1 or int.MinValue for check boxes).
        /// </summary>
        private int lastGateHz;
        private int lastGateOnOff;
        private int lastGate1;
        private int lastGate2;
        private int lastLock;
        private int lastModulate;
        private int lastOut1Fixed;
        private int lastOut2Follow;
        private int lastRamp1;
        private int lastRamp2;
        private int lastReduce;
        private int lastRemoveDuplicate;
        private int lastStopWhenComplete;
        /// <summary>
        /// Set by setTime and by setRuntime, whichever ran last, when the text is "forever"; when
        /// true checkLoop asks before saving.
        /// </summary>
        private bool infiniteloop;
        private Control lastEnteredText;
        private int lastSpacerCheck;
        private int lastOut2Subtract;
        private int lastSwapFrequencyAmplitude;
        private int lastOut2Program;
        private int lastOut22ndFreq;
        private int lastMwTissue;
        private int lastDnaTissue;

        private IContainer components;
        private RadioButton out22ndFreq;
        private CheckBox swapFrequencyAmplitude;
        private RadioButton out2Program;
        private Label label28;
        private Label timeLabel;
        private Label label19;
        private TextBox out1FixedHz;
        private CheckBox out2Subtract;
        private Label label18;
        private Label presetNameLabel;
        private TextBox out2Constant;
        private Label label16;
        private OpenFileDialog importPresetDialog;
        private GroupBox notesGroup;
        private TextBox notesText;
        private Label runTimeLabel;
        private GroupBox programGroup;
        private Label label29;
        private TextBox packingOut2;
        private TextBox packingOut1;
        private CheckBox dnaTissue;
        private CheckBox mwTissue;
        private TextBox repeatFrequency;
        private Label label27;
        private TextBox repeatProgram;
        private Label label5;
        private TextBox repeatChainText;
        private Label repeatChainLabel;
        private CheckBox spacerCheck;
        private Label label7;
        private TextBox spacerDwell;
        private Label label6;
        private ComboBox sortFrequenciesCombo;
        private TextBox frequencyMultiplierText;
        private CheckBox removeDuplicateCheck;
        private Label dwellMultiplierLabel;
        private TextBox dwellMultiplierText;
        private Label frequencyMultiplierLabel;
        private TextBox repeatSequenceText;
        private Label repeatSequenceLabel;
        private TabPage tab_preset;
        private GroupBox presetGroup;
        private Label run_to_label;
        private Label timeText;
        private TextBox presetNameText;
        private Label presetCountLabel;
        private TabControl tabControl;
        private TabPage tab_notes;
        private TabPage tab_program;
        private TabPage tab_signal;
        private GroupBox signalGroup;
        private Label label32;
        private Label label31;
        private TextBox gateMsOff;
        private Label label30;
        private RadioButton gateOnOff;
        private TextBox gateMsOn;
        private RadioButton gateHz;
        private CheckBox modulateCheck;
        private CheckBox lockCheck;
        private TextBox amplitude2Text;
        private Label label3;
        private Label label2;
        private Label amplitudeUnit;
        private Label dutyUnit;
        private CheckBox gate2Check;
        private CheckBox gate1Check;
        private Label hzLabel;
        private TextBox gateText;
        private TextBox phase2Text;
        private TextBox phase1Text;
        private Label phaseAngleLabel;
        private TextBox offset2Text;
        private TextBox offset1Text;
        private Label offsetLabel;
        private Label out2Label;
        private Label out1Label;
        private TextBox amplitudeText;
        private TextBox dutyText;
        private Label ampLabel;
        private Label dutyCycleLabel;
        private TabPage tab_wobble;
        private GroupBox wobbleGroup;
        private TextBox wobbleFrequencyStepsText;
        private Label label4;
        private TextBox wobbleFrequencyPercentText;
        private TextBox wobbleAmplitudeStepsText;
        private Label pc1;
        private TextBox wobbleAmplitudePercentText;
        private ComboBox wobbleHarmonicCombo;
        private ComboBox wobbleFrequencyCombo;
        private ComboBox wobbleAmplitudeCombo;
        private Label wob_harm_label;
        private Label wob_freq_label;
        private Label wob_amp_label;
        private Label stepsLabel;
        private TabPage tab_schedule;
        private Label label24;
        private TextBox delay_minutes;
        private Label label23;
        private TextBox delay_hours;
        private Label label22;
        private TextBox delay_days;
        private Label label21;
        private Label hoursLabel;
        private TextBox runForText;
        private Label runForLabel;
        private Label label20;
        private CheckBox stopWhenComplete;
        private ComboBox run_to_combo;
        private ComboBox run_from_combo;
        private Label run_from_label;
        private TabPage tab_contact;
        private GroupBox contactGroup;
        private TextBox rampUpRate;
        private TextBox rampDownRate;
        private Label label26;
        private Label label25;
        private Label reduceLabel;
        private TextBox reduceLimitText;
        private CheckBox reduceCheck;
        private CheckBox ramp2Check;
        private CheckBox ramp1Check;
        private TabPage tab_freq_limits;
        private GroupBox limitsGroup;
        private ComboBox out2Harmonic;
        private ComboBox out1Harmonic;
        private Label harmonicTypeLabel;
        private TextBox freqMin2Text;
        private TextBox freqMin1Text;
        private TextBox freqMax2Text;
        private TextBox freqMax1Text;
        private Label ltLabel;
        private Label gtLabel;
        private Label out2LimLabel;
        private Label out1LimLabel;
        private TabPage tab_shadow;
        private GroupBox groupBox1;
        private Label label17;
        private TextBox out2Factor;
        private Label label15;
        private RadioButton out1Fixed;
        private RadioButton out2Follow;
        private Label label14;
        private Label label13;
        private TextBox swapWaveformTime;
        private Label label12;
        private Label label11;
        private TextBox shadowConstant;
        private Label label10;
        private TextBox shadowFactor;
        private Label label9;
        private TextBox shadowGen;
        private Label label8;
        private Label msgLabel;
        private Label selectionLabel;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem newMenuItem;
        private ToolStripMenuItem openMenuItem;
        private ToolStripMenuItem closeMenuItem;
        private ToolStripMenuItem saveMenuItem;
        private ToolStripMenuItem saveAsMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem exitMenuItem;
        private ToolStripMenuItem editToolStripMenuItem;
        private ToolStripMenuItem undoToolStripMenuItem;
        private ToolStripMenuItem redoToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem cutMenuItem;
        private ToolStripMenuItem copyMenuItem;
        private ToolStripMenuItem pasteMenuItem;
        private ToolStripMenuItem deleteMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem selectAllMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem helpMenu;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private Button addPresetButton;
        private Button upPresetButton;
        private Button downPresetButton;
        private OpenFileDialog openPresetDialog;
        private ToolTip toolTip1;
        private Button deletePresetButton;
        private ListBox presetsList;
        private CheckBox beforeCB;
        private SaveFileDialog saveAsDialog;
        private Label label1;
        private Label label33;
        private TextBox duplicateTolerance;

        /// <summary>
        /// Full path of the open file; empty means it has never been saved, so Save goes to
        /// saveAs(false).
        /// </summary>
        private string docName = "";
        /// <summary>
        /// Text last written into each field by its set method; empty when the value was NaN or
        /// int.MinValue, otherwise exactly the control's text.
        /// </summary>
        private string lastAmplitude = "";
        private string lastAmplitude2 = "";
        private string lastDelayDays = "";
        private string lastDelayHours = "";
        private string lastDelayMinutes = "";
        private string lastDuty = "";
        private string lastDuplicateTolerance = "";
        private string lastDwellMultiplier = "";
        private string lastFreqMax1 = "";
        private string lastFreqMax2 = "";
        private string lastFreqMin1 = "";
        private string lastFreqMin2 = "";
        private string lastFrequencyMultiplier = "";
        private string lastGate = "";
        private string lastGateMsOff = "";
        private string lastGateMsOn = "";
        private string lastHarmonicType = "";
        private string lastOffset1 = "";
        private string lastOffset2 = "";
        private string lastOut1FixedHz = "";
        private string lastOut2Constant = "";
        private string lastOut2Factor = "";
        private string lastShadowConstant = "";
        private string lastShadowFactor = "";
        private string lastShadowGen = "";
        private string lastSwapWaveformTime = "";
        private string lastPhase1 = "";
        private string lastPhase2 = "";
        private string lastRampDownRate = "";
        private string lastRampUpRate = "";
        private string lastReduceLimit = "";
        private string lastRunFor = "";
        private string lastRepeatChain = "";
        private string lastRepeatSequence = "";
        private string lastSortFrequencies = "";
        private string lastWobbleAmplitude = "";
        private string lastWobbleAmplitudePercent = "";
        private string lastWobbleAmplitudeSteps = "";
        private string lastWobbleFrequency = "";
        private string lastWobbleFrequencyPercent = "";
        private string lastWobbleFrequencySteps = "";
        private string lastWobbleHarmonic = "";
        private string lastName = "";
        private string lastNotes = "";
        private string lastRunFrom = "";
        private string lastRunTo = "";
        private string lastEnteredName = "";
        private string lastValue = "";
        private string lastSpacerDwell = "";
        private string lastRepeatFrequency = "";
        private string lastRepeatProgram = "";
        private string lastPackingOut1 = "";
        private string lastPackingOut2 = "";
        private string lastOut1Harmonic = "";
        private string lastOut2Harmonic = "";

        /// <summary>The open editor windows; the program ends when the last one closes.</summary>
        public static System.Collections.Generic.List<ChainEditor> forms = new System.Collections.Generic.List<ChainEditor>();
        /// <summary>
        /// Created on first need and shared by all windows; turns each '|' in stored notes into a
        /// line break.
        /// </summary>
        private static Regex pipe;

        public delegate int SetInt(int val, ListBox.SelectedIndexCollection list);
        public delegate int SetStr(string val, ListBox listbox);

        public ChainEditor()
        {
            // The preset folder sits next to the executable, so a program in
            // "tools\ChainEditor.exe" uses "tools\Preset Collections".
            string preset_collections = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath),
                                         "Preset Collections");
            // Controls must exist before the labels below are cleared and before the Document is
            // given this window.
            InitializeComponent();
            presetCountLabel.Text = "";
            runTimeLabel.Text = "";
            doc = new Document(this, preset_collections);
            // Registering here lets alreadyOpened and the Exit handler see this window.
            forms.Add(this);
            suspendupdates = 0;
            fieldEnabled = true;
            havedoc = false;
            setFieldEnabled(false);
            shortName = ""; docName = "";
        }
        
        /// <summary>
        /// Rebuilds the list box from the Document's preset names; BeginUpdate/EndUpdate hold off
        /// repainting while the items are replaced.
        /// </summary>
        public void Reload()
        {
            Enumerator enumerator = doc.enumNames();
            presetsList.BeginUpdate();
            presetsList.Items.Clear();
            string next = enumerator.next();
            // next() returns an empty string to end, so names are added up to the first empty one.
            while (next.Length != 0)
            {
                presetsList.Items.Add(next);
                next = enumerator.next();
            }
            presetsList.EndUpdate();
        }
        public string getShort()
        {
            if (shortName == "")
                return "Untitled";
            return shortName;
        }
        public void updateTitle()
        {
            // The short name is derived lazily: with docName "sets\mix.xml" and edited true, the
            // title becomes "mix.xml (Edited) - Chain Preset Editor".
            if (docName.Length > 0 && shortName.Length == 0)
                shortName = Path.GetFileName(docName);
            this.Text = getShort() + (edited ? " (Edited)" : "") + " - Chain Preset Editor";
        }

        public void setEdited(bool edit)
        {
            edited = edit;
            updateTitle();
        }

        public void setDocName(string newDocName)
        {
            // Only a real change of path clears shortName, so updateTitle recomputes it from the
            // new path; passing the same path keeps the current name.
            if (newDocName != docName)
                shortName = "";
            docName = newDocName;
            updateTitle();
        }
        public void setDocName(string newDocName, bool edit)
        {
            // The flag is set first so the single updateTitle call in setDocName shows both
            // changes.
            edited = edit;
            setDocName(newDocName);
        }

        /// <summary>
        /// Returns 1 when doc.openFile reports success and 0 otherwise, and sets havedoc to match.
        /// </summary>
        public int openfile(string fileName)
        {
            int retval = 0;
            hadError = false;
            set_msg("");
            if (doc.openFile(fileName, presetsList.SelectedIndices) == 0)
                havedoc = false;
            else
            {
                havedoc = true;
                retval = 1;
            }
            return retval;
        }

        /// <summary>
        /// Asks every registered window, this one included, whether it shows the file; the loop
        /// walks a copy of the list, and paths must match as exact strings.
        /// </summary>
        public bool alreadyOpened(string filename)
        {
            foreach(ChainEditor editor in forms.ToArray())
            {
                if (editor.showDocument(filename))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// A match restores a minimized window and raises it, so a second Open of the same file
        /// only focuses it.
        /// </summary>
        public bool showDocument(string filename)
        {
            if (filename == docName)
            {
                if (this.WindowState == FormWindowState.Minimized)
                    this.WindowState = FormWindowState.Normal;
                this.BringToFront();
                return true;
            }
            return false;
        }

        private void openMenuItem_Click(object sender, EventArgs e)
        {
            set_msg("");
            if (openPresetDialog.ShowDialog() == DialogResult.OK)
            {
                // A file already shown in any window is focused there instead of being loaded
                // again.
                if (alreadyOpened(openPresetDialog.FileName))
                    return;
                // A window that already holds presets is kept; the file opens in a fresh editor
                // window instead.
                if (havedoc)
                {
                    ChainEditor editor = new ChainEditor();
                    editor.openfile(openPresetDialog.FileName);
                    editor.Show();
                    editor.BringToFront();
                }
                else
                    openfile(openPresetDialog.FileName);
            }
        }

        /// <summary>
        /// The Document receives the live selection collection on every change.
        /// </summary>
        private void presetsList_SelectedIndexChanged(object sender, EventArgs e)
        {
            doc.selectionChanged(presetsList.SelectedIndices);
        }

        private void addPresetButton_Click(object sender, EventArgs e)
        {
            set_msg("");
            // FileNames carries every file picked in the dialog; beforeCB chooses whether they go
            // in before the selection, and a nonzero result from the Document marks this window as
            // holding presets.
            if (importPresetDialog.ShowDialog() == DialogResult.OK && doc.importPresets(importPresetDialog.FileNames, presetsList, beforeCB.Checked) != 0)
                havedoc = true;
        }

        /// <summary>
        /// Deleting needs at least one selected preset; otherwise only a message is shown.
        /// </summary>
        private void deletePresetButton_Click(object sender, EventArgs e)
        {
            if (presetsList.SelectedIndices.Count > 0)
            {
                set_msg("");
                doc.deleteSelection(presetsList);
            }
            else
                set_msg("No preset selected");
        }

        public void aboutClosed()
        {
            haveabout = false;
        }

        /// <summary>
        /// Closes each window in turn over a snapshot of the list; if one stays open, for example
        /// when its close is refused, the whole exit stops.
        /// </summary>
        private void exitMenuItem_Click(object sender, EventArgs e)
        {
            foreach(ChainEditor editor in forms.ToArray())
            {
                editor.Close();
                if (!editor.isclosed)
                    return;
            }
            // Closing must also have removed the windows from forms; the application exits only
            // when none are left.
            if (forms.Count > 0)
                return;
            Application.Exit();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            set_msg("");
            // The About window is built once and reused until aboutClosed reports it gone.
            if (!haveabout)
            {
                haveabout = true;
                about = new About();
                about.editor = this;
            }
            about.Show();
            about.BringToFront();
        }


        /// <summary>
        /// NaN means "no value" and shows as an empty box; otherwise the number is written with the
        /// current culture, so 2.5 may show as "2.5" or "2,5". last receives exactly the text
        /// shown.
        /// </summary>
        private static void setDouble(double val, TextBox text, out string last)
        {
            if (double.IsNaN(val))
                text.Text = "";
            else
                text.Text = Convert.ToString(val);
            last = text.Text;
        }
        /// <summary>
        /// int.MinValue means "no value" and leaves the box empty; any other number is written in
        /// full, for example -3 as "-3".
        /// </summary>
        private static void setInt(int val, TextBox text, out string last)
        {
            if (val == int.MinValue)
                text.Text = "";
            else
                text.Text = Convert.ToString(val);
            last = text.Text;
        }
        /// <summary>
        /// Only 1 checks the button; 0, int.MinValue or any other value unchecks it, while last
        /// keeps the raw value.
        /// </summary>
        private static void setRadio(int val, RadioButton radio, out int last)
        {
            if (val == 1)
                radio.Checked = true;
            else
                radio.Checked = false;
            last = val;
        }
        /// <summary>
        /// Maps 0 to unchecked, 1 to checked and int.MinValue to the indeterminate state; any other
        /// value leaves the box as it was but is still returned and stored by callers.
        /// </summary>
        private static int setChecked(CheckBox checkbox, int val)
        {
            switch (val)
            {
                case 0:
                    checkbox.CheckState = CheckState.Unchecked;
                    break;
                case 1:
                    checkbox.CheckState = CheckState.Checked;
                    break;
                case int.MinValue:
                    checkbox.CheckState = CheckState.Indeterminate;
                    break;
            }
            return val;
        }
        public void setAmplitude(double val)
        {
            setDouble(val, this.amplitudeText, out this.lastAmplitude);
        }

        public void setAmplitude2(double val)
        {
            setDouble(val, this.amplitude2Text, out this.lastAmplitude2);
        }

        public void setApplyDisintegrative(int val)
        {
        }

        public void setDelayDays(int val)
        {
            setInt(val, this.delay_days, out this.lastDelayDays);
        }

        public void setDelayHours(int val)
        {
            setInt(val, this.delay_hours, out this.lastDelayHours);
        }

        public void setDelayMinutes(int val)
        {
            setInt(val, this.delay_minutes, out this.lastDelayMinutes);
        }

        public void setDuty(double val)
        {
            setDouble(val, this.dutyText, out this.lastDuty);
        }

        public void setDuplicateTolerance(double val)
        {
            setDouble(val, this.duplicateTolerance, out this.lastDuplicateTolerance);
        }

        public void setDwellMultiplier(double val)
        {
            setDouble(val, this.dwellMultiplierText, out this.lastDwellMultiplier);
        }

        public void setFreqMax1(int val)
        {
            setInt(val, this.freqMax1Text, out this.lastFreqMax1);
        }

        public void setFreqMax2(int val)
        {
            setInt(val, this.freqMax2Text, out this.lastFreqMax2);
        }

        public void setFreqMin1(int val)
        {
            setInt(val, this.freqMin1Text, out this.lastFreqMin1);
        }

        public void setFreqMin2(int val)
        {
            setInt(val, this.freqMin2Text, out this.lastFreqMin2);
        }

        public void setFrequencyMultiplier(double val)
        {
            setDouble(val, this.frequencyMultiplierText, out this.lastFrequencyMultiplier);
        }

        public void setGate(double val)
        {
            setDouble(val, this.gateText, out this.lastGate);
        }

        public void setGateHz(int val)
        {
            setRadio(val, this.gateHz, out this.lastGateHz);
        }

        public void setGateMsOff(double val)
        {
            setDouble(val, this.gateMsOff, out this.lastGateMsOff);
        }

        public void setGateMsOn(double val)
        {
            setDouble(val, this.gateMsOn, out this.lastGateMsOn);
        }

        public void setGateOnOff(int val)
        {
            setRadio(val, this.gateOnOff, out this.lastGateOnOff);
        }

        public void setGate1(int val)
        {
            this.lastGate1 = setChecked(this.gate1Check, val);
        }

        public void setGate2(int val)
        {
            this.lastGate2 = setChecked(this.gate2Check, val);
        }

        public void setHarmonicType(string val)
        {
            this.lastHarmonicType = val;
        }

        public void setLock(int val)
        {
            this.lastLock = setChecked(this.lockCheck, val);
        }

        public void setModulate(int val)
        {
            this.lastModulate = setChecked(this.modulateCheck, val);
        }

        public void setOffset1(int val)
        {
            setInt(val, this.offset1Text, out this.lastOffset1);
        }

        public void setOffset2(int val)
        {
            setInt(val, this.offset2Text, out this.lastOffset2);
        }

        public void setOut1Fixed(int val)
        {
            setRadio(val, this.out1Fixed, out this.lastOut1Fixed);
        }

        public void setOut1FixedHz(double val)
        {
            setDouble(val, this.out1FixedHz, out this.lastOut1FixedHz);
        }

        public void setOut2Constant(double val)
        {
            setDouble(val, this.out2Constant, out this.lastOut2Constant);
        }

        public void setOut2Factor(double val)
        {
            setDouble(val, this.out2Factor, out this.lastOut2Factor);
        }

        public void setOut2Follow(int val)
        {
            setRadio(val, this.out2Follow, out this.lastOut2Follow);
        }

        public void setOut2Subtract(int val)
        {
            setChecked(this.out2Subtract, val);
        }

        public void setShadowConstant(double val)
        {
            setDouble(val, this.shadowConstant, out this.lastShadowConstant);
        }

        public void setShadowFactor(double val)
        {
            setDouble(val, this.shadowFactor, out this.lastShadowFactor);
        }

        public void setShadowGen(int val)
        {
            setInt(val, this.shadowGen, out this.lastShadowGen);
        }

        public void setSwapFrequencyAmplitude(int val)
        {
            setChecked(this.swapFrequencyAmplitude, val);
        }

        public void setSwapWaveformTime(int val)
        {
            setInt(val, this.swapWaveformTime, out this.lastSwapWaveformTime);
        }

        public void setPhase1(double val)
        {
            setDouble(val, this.phase1Text, out this.lastPhase1);
        }

        public void setPhase2(double val)
        {
            setDouble(val, this.phase2Text, out this.lastPhase2);
        }

        public void setRampDownRate(double val)
        {
            setDouble(val, this.rampDownRate, out this.lastRampDownRate);
        }

        public void setRampUpRate(double val)
        {
            setDouble(val, this.rampUpRate, out this.lastRampUpRate);
        }

        public void setRamp1(int val)
        {
            this.lastRamp1 = setChecked(this.ramp1Check, val);
        }

        public void setRamp2(int val)
        {
            this.lastRamp2 = setChecked(this.ramp2Check, val);
        }

        public void setReduce(int val)
        {
            this.lastReduce = setChecked(this.reduceCheck, val);
        }

        public void setRemoveDuplicate(int val)
        {
            this.lastRemoveDuplicate = setChecked(this.removeDuplicateCheck, val);
        }

        public void setReduceLimit(int val)
        {
            setInt(val, this.reduceLimitText, out this.lastReduceLimit);
        }

        public void setRunFor(double val)
        {
            setDouble(val, this.runForText, out this.lastRunFor);
        }

        public void setRepeatChain(int val)
        {
            setInt(val, this.repeatChainText, out this.lastRepeatChain);
        }

        public void setRepeatSequence(int val)
        {
            setInt(val, this.repeatSequenceText, out this.lastRepeatSequence);
        }

        /// <summary>
        /// The combo's Text is set directly, so the value shows as given.
        /// </summary>
        public void setSortFrequencies(string val)
        {
            this.sortFrequenciesCombo.Text = val;
            this.lastSortFrequencies = val;
        }

        public void setStopWhenComplete(int val)
        {
            this.lastStopWhenComplete = setChecked(this.stopWhenComplete, val);
        }

        /// <summary>
        /// The literal "forever" turns the time red and raises the infinite-loop flag; any other
        /// text restores the normal colour. The colour is only assigned when it differs.
        /// </summary>
        public void setTime(string newtime)
        {
            infiniteloop = newtime == "forever";
            Color color = infiniteloop ? Color.Red : SystemColors.ControlText;
            this.timeText.Text = newtime;
            if (this.timeText.ForeColor != color)
                this.timeText.ForeColor = color;
        }
        public void setWobbleAmplitude(string val)
        {
            this.wobbleAmplitudeCombo.Text = val;
            this.lastWobbleAmplitude = val;
        }

        public void setWobbleAmplitudePercent(double val)
        {
            setDouble(val, this.wobbleAmplitudePercentText, out this.lastWobbleAmplitudePercent);
        }

        public void setWobbleAmplitudeSteps(int val)
        {
            setInt(val, this.wobbleAmplitudeStepsText, out this.lastWobbleAmplitudeSteps);
        }

        public void setWobbleFrequency(string val)
        {
            this.wobbleFrequencyCombo.Text = val;
            this.lastWobbleFrequency = val;
        }

        public void setWobbleFrequencyPercent(double val)
        {
            setDouble(val, this.wobbleFrequencyPercentText, out this.lastWobbleFrequencyPercent);
        }

        public void setWobbleFrequencySteps(int val)
        {
            setInt(val, this.wobbleFrequencyStepsText, out this.lastWobbleFrequencySteps);
        }

        public void setWobbleHarmonic(string val)
        {
            this.wobbleHarmonicCombo.Text = val;
            this.lastWobbleHarmonic = val;
        }

        /// <summary>
        /// index must be a valid position in the preset list, or the item lookup throws.
        /// </summary>
        public string item_at(int index)
        {
            return this.presetsList.Items[index].ToString();
        }

        public void set_msg(string msg)
        {
            this.msgLabel.Text = msg;
        }

        public void setSelectionLabel(string msg)
        {
            this.selectionLabel.Text = msg;
        }

        public void setName(string name)
        {
            this.presetNameText.Text = name;
            this.lastName = name;
        }

        /// <summary>
        /// Stored notes keep line breaks as '|'; for example "line a|line b" shows as two lines.
        /// The Contains test skips building the regex when there is nothing to replace.
        /// </summary>
        public void setNotes(string comment)
        {
            if (comment.Contains("|"))
            {
                if (pipe == null)
                    pipe = new Regex("\\|", RegexOptions.Compiled);
                comment = pipe.Replace(comment, "\r\n");
            }

            this.notesText.Text = comment;
            // lastNotes holds the converted text, the same as the box shows.
            this.lastNotes = comment;
        }

        public void setRunFrom(string runFrom)
        {
            this.run_from_combo.Text = runFrom;
            this.lastRunFrom = runFrom;
        }

        public void setRunTo(string runTo)
        {
            this.run_to_combo.Text = runTo;
            this.lastRunTo = runTo;
        }

        public void setPresetCount(int presetCount)
        {
            // Singular only for exactly one: 1 gives "1 preset", 0 gives "0 presets".
            presetCountLabel.Text = presetCount == 1 ? presetCount.ToString() + " preset" : presetCount.ToString() + " presets";
        }

        /// <summary>
        /// Like setTime, "forever" sets the infinite-loop flag and turns this label red; the label
        /// always gets the "Estimated time " prefix.
        /// </summary>
        public void setRuntime(string runtime)
        {
            infiniteloop = runtime == "forever";
            Color color = infiniteloop ? Color.Red : SystemColors.ControlText;
            runTimeLabel.Text = "Estimated time " + runtime;
            if (this.runTimeLabel.ForeColor != color)
                this.runTimeLabel.ForeColor = color;
        }

        /// <summary>
        /// Moving needs at least one selected preset; otherwise only a message is shown.
        /// </summary>
        public void upPresetButton_Click(object sender, EventArgs e)
        {
            if (presetsList.SelectedIndices.Count > 0)
            {
                set_msg("");
                doc.moveUpSelection(presetsList);
            }
            else
                set_msg("No preset selected");
        }

        /// <summary>
        /// Same rule as moving up: nothing selected gives a message instead.
        /// </summary>
        private void downPresetButton_Click(object sender, EventArgs e)
        {
            if (presetsList.SelectedIndices.Count > 0)
            {
                set_msg("");
                doc.moveDownSelection(presetsList);
            }
            else
                set_msg("No preset selected");
        }

        /// <summary>
        /// Compares exact runtime types, so any focused TextBox, not only the notes box, counts as
        /// a text target for the Edit menu.
        /// </summary>
        private static bool sameType(Control active, object textBox)
        {
            return active.GetType() == textBox.GetType();
        }

        /// <summary>
        /// Clears and then adds every index one at a time, inside BeginUpdate/EndUpdate so the list
        /// repaints once.
        /// </summary>
        private static void selectalllb(ListBox listbox)
        {
            int i, limit = listbox.Items.Count;
            listbox.BeginUpdate();
            listbox.SelectedIndices.Clear();
            for (i = 0; i < limit; i++)
                listbox.SelectedIndices.Add(i);
            listbox.EndUpdate();
        }
        /// <summary>
        /// With a text box focused the command acts on its text; otherwise it selects every preset.
        /// </summary>
        private void selectAllMenuItem_Click(object sender, EventArgs e)
        {
            Control ctrl = this.ActiveControl;
            set_msg("");
            if (sameType(ctrl, notesText))
                ((TextBox)ctrl).SelectAll();
            else
                selectalllb(presetsList);
        }

        /// <summary>
        /// Text is cut from the focused box; otherwise the Document cuts the selected presets.
        /// </summary>
        private void cutMenuItem_Click(object sender, EventArgs e)
        {
            Control ctrl = this.ActiveControl;
            set_msg("");
            if (sameType(ctrl, notesText))
                ((TextBox)ctrl).Cut();
            else
                doc.cutSelection(presetsList);
        }

        /// <summary>
        /// In a text box Delete does nothing here; elsewhere it runs the same check and removal as
        /// the Delete button.
        /// </summary>
        private void deleteMenuItem_Click(object sender, EventArgs e)
        {
            Control ctrl = this.ActiveControl;
            set_msg("");
            if (!sameType(ctrl, notesText))
                deletePresetButton_Click(sender, e);
        }

        /// <summary>
        /// Copies text from a focused box, or the selected presets through the Document.
        /// </summary>
        private void copyMenuItem_Click(object sender, EventArgs e)
        {
            Control ctrl = this.ActiveControl;
            set_msg("");
            if (sameType(ctrl, notesText))
                ((TextBox)ctrl).Copy();
            else
                doc.copySelection(presetsList.SelectedIndices);
        }

        /// <summary>
        /// Pastes text into a focused box; otherwise the Document pastes presets, placed by
        /// beforeCB, and a nonzero result marks the window as holding presets.
        /// </summary>
        private void pasteMenuItem_Click(object sender, EventArgs e)
        {
            Control ctrl = this.ActiveControl;
            set_msg("");
            if (sameType(ctrl, notesText))
                ((TextBox)ctrl).Paste();
            else if (doc.paste(presetsList, beforeCB.Checked) != 0)
                havedoc = true;
        }
 

        /// <summary>
        /// Returns OK only when there is something to save and, if the chain loops forever, the
        /// user answers Yes; Button2 makes No the default answer.
        /// </summary>
        private DialogResult checkLoop()
        {
            String name = getShort();
            if (!havedoc)
            {
                MessageBox.Show("No preset to save", "Saving " + getShort());
                return DialogResult.Cancel;
            }
            if (infiniteloop && MessageBox.Show(this, "This chained preset \"" + name + "\" has an infinite loop. Do you still want to save preset?", name + " - Edited", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return DialogResult.Cancel;
            }
            return DialogResult.OK;
        }

        /// <summary>
        /// Any Cancel from checkLoop stops the save before a file is touched.
        /// </summary>
        private void saveMenuItem_Click(object sender, EventArgs e)
        {
            set_msg("");
            if (checkLoop() != DialogResult.OK)
                return;
            // A named document is saved to its path with the current selection; an unnamed one
            // goes to saveAs(false).
            if (docName.Length > 0)
                doc.save(presetsList.SelectedIndices);
            else
                saveAs(false);
        }
    }
}
