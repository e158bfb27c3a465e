using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using System.Runtime.CompilerServices;

namespace ChainEditor
{
	public partial class ChainEditor : Form
	{
		/// <summary>
		/// Builds every control and wires its handlers; layout is suspended until the end to avoid
		/// relayout per property.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new global::System.ComponentModel.Container();
			global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(global::ChainEditor.ChainEditor));
			this.menuStrip1 = new global::System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
			this.newMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
			this.openMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
			this.closeMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
			this.saveMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
			this.saveAsMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new global::System.Windows.Forms.ToolStripSeparator();
			this.exitMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
			this.editToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
			this.undoToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
			this.redoToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new global::System.Windows.Forms.ToolStripSeparator();
			this.cutMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
			this.copyMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
			this.pasteMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
			this.deleteMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new global::System.Windows.Forms.ToolStripSeparator();
			this.selectAllMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
			this.helpMenu = new global::System.Windows.Forms.ToolStripMenuItem();
			this.aboutToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
			this.presetsList = new global::System.Windows.Forms.ListBox();
			this.label1 = new global::System.Windows.Forms.Label();
			this.deletePresetButton = new global::System.Windows.Forms.Button();
			this.upPresetButton = new global::System.Windows.Forms.Button();
			this.downPresetButton = new global::System.Windows.Forms.Button();
			this.addPresetButton = new global::System.Windows.Forms.Button();
			this.openPresetDialog = new global::System.Windows.Forms.OpenFileDialog();
			this.saveAsDialog = new global::System.Windows.Forms.SaveFileDialog();
			this.toolTip1 = new global::System.Windows.Forms.ToolTip(this.components);
			this.repeatSequenceText = new global::System.Windows.Forms.TextBox();
			this.notesText = new global::System.Windows.Forms.TextBox();
			this.presetNameText = new global::System.Windows.Forms.TextBox();
			this.beforeCB = new global::System.Windows.Forms.CheckBox();
			this.dutyText = new global::System.Windows.Forms.TextBox();
			this.amplitudeText = new global::System.Windows.Forms.TextBox();
			this.offset1Text = new global::System.Windows.Forms.TextBox();
			this.offset2Text = new global::System.Windows.Forms.TextBox();
			this.phase1Text = new global::System.Windows.Forms.TextBox();
			this.phase2Text = new global::System.Windows.Forms.TextBox();
			this.gateText = new global::System.Windows.Forms.TextBox();
			this.reduceLimitText = new global::System.Windows.Forms.TextBox();
			this.gate2Check = new global::System.Windows.Forms.CheckBox();
			this.gate1Check = new global::System.Windows.Forms.CheckBox();
			this.reduceCheck = new global::System.Windows.Forms.CheckBox();
			this.ramp2Check = new global::System.Windows.Forms.CheckBox();
			this.ramp1Check = new global::System.Windows.Forms.CheckBox();
			this.wobbleFrequencyStepsText = new global::System.Windows.Forms.TextBox();
			this.wobbleFrequencyPercentText = new global::System.Windows.Forms.TextBox();
			this.wobbleAmplitudeStepsText = new global::System.Windows.Forms.TextBox();
			this.wobbleAmplitudePercentText = new global::System.Windows.Forms.TextBox();
			this.wobbleHarmonicCombo = new global::System.Windows.Forms.ComboBox();
			this.wobbleFrequencyCombo = new global::System.Windows.Forms.ComboBox();
			this.wobbleAmplitudeCombo = new global::System.Windows.Forms.ComboBox();
			this.freqMax1Text = new global::System.Windows.Forms.TextBox();
			this.freqMax2Text = new global::System.Windows.Forms.TextBox();
			this.freqMin1Text = new global::System.Windows.Forms.TextBox();
			this.freqMin2Text = new global::System.Windows.Forms.TextBox();
			this.dwellMultiplierText = new global::System.Windows.Forms.TextBox();
			this.frequencyMultiplierText = new global::System.Windows.Forms.TextBox();
			this.amplitude2Text = new global::System.Windows.Forms.TextBox();
			this.lockCheck = new global::System.Windows.Forms.CheckBox();
			this.modulateCheck = new global::System.Windows.Forms.CheckBox();
			this.timeText = new global::System.Windows.Forms.Label();
			this.spacerDwell = new global::System.Windows.Forms.TextBox();
			this.duplicateTolerance = new global::System.Windows.Forms.TextBox();
			this.label33 = new global::System.Windows.Forms.Label();
			this.removeDuplicateCheck = new global::System.Windows.Forms.CheckBox();
			this.sortFrequenciesCombo = new global::System.Windows.Forms.ComboBox();
			this.spacerCheck = new global::System.Windows.Forms.CheckBox();
			this.groupBox1 = new global::System.Windows.Forms.GroupBox();
			this.out22ndFreq = new global::System.Windows.Forms.RadioButton();
			this.out2Program = new global::System.Windows.Forms.RadioButton();
			this.swapFrequencyAmplitude = new global::System.Windows.Forms.CheckBox();
			this.label19 = new global::System.Windows.Forms.Label();
			this.out1FixedHz = new global::System.Windows.Forms.TextBox();
			this.out2Subtract = new global::System.Windows.Forms.CheckBox();
			this.label18 = new global::System.Windows.Forms.Label();
			this.out2Constant = new global::System.Windows.Forms.TextBox();
			this.label16 = new global::System.Windows.Forms.Label();
			this.label17 = new global::System.Windows.Forms.Label();
			this.out2Factor = new global::System.Windows.Forms.TextBox();
			this.label15 = new global::System.Windows.Forms.Label();
			this.out1Fixed = new global::System.Windows.Forms.RadioButton();
			this.out2Follow = new global::System.Windows.Forms.RadioButton();
			this.label14 = new global::System.Windows.Forms.Label();
			this.label13 = new global::System.Windows.Forms.Label();
			this.swapWaveformTime = new global::System.Windows.Forms.TextBox();
			this.label12 = new global::System.Windows.Forms.Label();
			this.label11 = new global::System.Windows.Forms.Label();
			this.shadowConstant = new global::System.Windows.Forms.TextBox();
			this.label10 = new global::System.Windows.Forms.Label();
			this.shadowFactor = new global::System.Windows.Forms.TextBox();
			this.label9 = new global::System.Windows.Forms.Label();
			this.shadowGen = new global::System.Windows.Forms.TextBox();
			this.label8 = new global::System.Windows.Forms.Label();
			this.stopWhenComplete = new global::System.Windows.Forms.CheckBox();
			this.run_to_combo = new global::System.Windows.Forms.ComboBox();
			this.run_from_combo = new global::System.Windows.Forms.ComboBox();
			this.delay_minutes = new global::System.Windows.Forms.TextBox();
			this.delay_hours = new global::System.Windows.Forms.TextBox();
			this.delay_days = new global::System.Windows.Forms.TextBox();
			this.runForText = new global::System.Windows.Forms.TextBox();
			this.rampDownRate = new global::System.Windows.Forms.TextBox();
			this.rampUpRate = new global::System.Windows.Forms.TextBox();
			this.repeatChainText = new global::System.Windows.Forms.TextBox();
			this.repeatProgram = new global::System.Windows.Forms.TextBox();
			this.repeatFrequency = new global::System.Windows.Forms.TextBox();
			this.repeatChainLabel = new global::System.Windows.Forms.Label();
			this.mwTissue = new global::System.Windows.Forms.CheckBox();
			this.dnaTissue = new global::System.Windows.Forms.CheckBox();
			this.packingOut1 = new global::System.Windows.Forms.TextBox();
			this.packingOut2 = new global::System.Windows.Forms.TextBox();
			this.gateMsOn = new global::System.Windows.Forms.TextBox();
			this.gateMsOff = new global::System.Windows.Forms.TextBox();
			this.out1Harmonic = new global::System.Windows.Forms.ComboBox();
			this.out2Harmonic = new global::System.Windows.Forms.ComboBox();
			this.presetGroup = new global::System.Windows.Forms.GroupBox();
			this.run_to_label = new global::System.Windows.Forms.Label();
			this.timeLabel = new global::System.Windows.Forms.Label();
			this.presetNameLabel = new global::System.Windows.Forms.Label();
			this.importPresetDialog = new global::System.Windows.Forms.OpenFileDialog();
			this.repeatSequenceLabel = new global::System.Windows.Forms.Label();
			this.frequencyMultiplierLabel = new global::System.Windows.Forms.Label();
			this.dwellMultiplierLabel = new global::System.Windows.Forms.Label();
			this.runTimeLabel = new global::System.Windows.Forms.Label();
			this.presetCountLabel = new global::System.Windows.Forms.Label();
			this.msgLabel = new global::System.Windows.Forms.Label();
			this.selectionLabel = new global::System.Windows.Forms.Label();
			this.tabControl = new global::System.Windows.Forms.TabControl();
			this.tab_preset = new global::System.Windows.Forms.TabPage();
			this.tab_notes = new global::System.Windows.Forms.TabPage();
			this.notesGroup = new global::System.Windows.Forms.GroupBox();
			this.tab_program = new global::System.Windows.Forms.TabPage();
			this.programGroup = new global::System.Windows.Forms.GroupBox();
			this.label29 = new global::System.Windows.Forms.Label();
			this.label28 = new global::System.Windows.Forms.Label();
			this.label27 = new global::System.Windows.Forms.Label();
			this.label5 = new global::System.Windows.Forms.Label();
			this.label7 = new global::System.Windows.Forms.Label();
			this.label6 = new global::System.Windows.Forms.Label();
			this.tab_signal = new global::System.Windows.Forms.TabPage();
			this.signalGroup = new global::System.Windows.Forms.GroupBox();
			this.label32 = new global::System.Windows.Forms.Label();
			this.label31 = new global::System.Windows.Forms.Label();
			this.label30 = new global::System.Windows.Forms.Label();
			this.gateOnOff = new global::System.Windows.Forms.RadioButton();
			this.gateHz = new global::System.Windows.Forms.RadioButton();
			this.label3 = new global::System.Windows.Forms.Label();
			this.label2 = new global::System.Windows.Forms.Label();
			this.amplitudeUnit = new global::System.Windows.Forms.Label();
			this.dutyUnit = new global::System.Windows.Forms.Label();
			this.hzLabel = new global::System.Windows.Forms.Label();
			this.phaseAngleLabel = new global::System.Windows.Forms.Label();
			this.offsetLabel = new global::System.Windows.Forms.Label();
			this.out2Label = new global::System.Windows.Forms.Label();
			this.out1Label = new global::System.Windows.Forms.Label();
			this.ampLabel = new global::System.Windows.Forms.Label();
			this.dutyCycleLabel = new global::System.Windows.Forms.Label();
			this.tab_wobble = new global::System.Windows.Forms.TabPage();
			this.wobbleGroup = new global::System.Windows.Forms.GroupBox();
			this.label4 = new global::System.Windows.Forms.Label();
			this.pc1 = new global::System.Windows.Forms.Label();
			this.wob_harm_label = new global::System.Windows.Forms.Label();
			this.wob_freq_label = new global::System.Windows.Forms.Label();
			this.wob_amp_label = new global::System.Windows.Forms.Label();
			this.stepsLabel = new global::System.Windows.Forms.Label();
			this.tab_schedule = new global::System.Windows.Forms.TabPage();
			this.label24 = new global::System.Windows.Forms.Label();
			this.label23 = new global::System.Windows.Forms.Label();
			this.label22 = new global::System.Windows.Forms.Label();
			this.label21 = new global::System.Windows.Forms.Label();
			this.hoursLabel = new global::System.Windows.Forms.Label();
			this.runForLabel = new global::System.Windows.Forms.Label();
			this.label20 = new global::System.Windows.Forms.Label();
			this.run_from_label = new global::System.Windows.Forms.Label();
			this.tab_contact = new global::System.Windows.Forms.TabPage();
			this.contactGroup = new global::System.Windows.Forms.GroupBox();
			this.label26 = new global::System.Windows.Forms.Label();
			this.label25 = new global::System.Windows.Forms.Label();
			this.reduceLabel = new global::System.Windows.Forms.Label();
			this.tab_freq_limits = new global::System.Windows.Forms.TabPage();
			this.limitsGroup = new global::System.Windows.Forms.GroupBox();
			this.harmonicTypeLabel = new global::System.Windows.Forms.Label();
			this.ltLabel = new global::System.Windows.Forms.Label();
			this.gtLabel = new global::System.Windows.Forms.Label();
			this.out2LimLabel = new global::System.Windows.Forms.Label();
			this.out1LimLabel = new global::System.Windows.Forms.Label();
			this.tab_shadow = new global::System.Windows.Forms.TabPage();
			this.menuStrip1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.presetGroup.SuspendLayout();
			this.tabControl.SuspendLayout();
			this.tab_preset.SuspendLayout();
			this.tab_notes.SuspendLayout();
			this.notesGroup.SuspendLayout();
			this.tab_program.SuspendLayout();
			this.programGroup.SuspendLayout();
			this.tab_signal.SuspendLayout();
			this.signalGroup.SuspendLayout();
			this.tab_wobble.SuspendLayout();
			this.wobbleGroup.SuspendLayout();
			this.tab_schedule.SuspendLayout();
			this.tab_contact.SuspendLayout();
			this.contactGroup.SuspendLayout();
			this.tab_freq_limits.SuspendLayout();
			this.limitsGroup.SuspendLayout();
			this.tab_shadow.SuspendLayout();
			base.SuspendLayout();
			this.menuStrip1.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[]
			{
				this.fileToolStripMenuItem,
				this.editToolStripMenuItem,
				this.helpToolStripMenuItem
			});
			this.menuStrip1.Location = new global::System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Padding = new global::System.Windows.Forms.Padding(9, 3, 0, 3);
			this.menuStrip1.Size = new global::System.Drawing.Size(991, 24);
			this.menuStrip1.TabIndex = 0;
			this.menuStrip1.Text = "menuStrip1";
			this.fileToolStripMenuItem.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[]
			{
				this.newMenuItem,
				this.openMenuItem,
				this.closeMenuItem,
				this.saveMenuItem,
				this.saveAsMenuItem,
				this.toolStripSeparator3,
				this.exitMenuItem
			});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.Size = new global::System.Drawing.Size(35, 18);
			this.fileToolStripMenuItem.Text = "&File";
			this.newMenuItem.Name = "newMenuItem";
			this.newMenuItem.ShortcutKeys = (global::System.Windows.Forms.Keys.Control | global::System.Windows.Forms.Keys.N);
			this.newMenuItem.Size = new global::System.Drawing.Size(204, 22);
			this.newMenuItem.Text = "&New";
			this.newMenuItem.Click += new global::System.EventHandler(this.newForm);
			this.openMenuItem.Name = "openMenuItem";
			this.openMenuItem.ShortcutKeyDisplayString = "Ctrl+O";
			this.openMenuItem.ShortcutKeys = (global::System.Windows.Forms.Keys.Control | global::System.Windows.Forms.Keys.O);
			this.openMenuItem.Size = new global::System.Drawing.Size(204, 22);
			this.openMenuItem.Text = "&Open...";
			this.openMenuItem.Click += new global::System.EventHandler(this.openMenuItem_Click);
			this.closeMenuItem.Name = "closeMenuItem";
			this.closeMenuItem.ShortcutKeys = (global::System.Windows.Forms.Keys.Control | global::System.Windows.Forms.Keys.W);
			this.closeMenuItem.Size = new global::System.Drawing.Size(204, 22);
			this.closeMenuItem.Text = "&Close";
			this.closeMenuItem.Click += new global::System.EventHandler(this.closeMenuItem_Click);
			this.saveMenuItem.Name = "saveMenuItem";
			this.saveMenuItem.ShortcutKeyDisplayString = "Ctrl+S";
			this.saveMenuItem.ShortcutKeys = (global::System.Windows.Forms.Keys.Control | global::System.Windows.Forms.Keys.S);
			this.saveMenuItem.Size = new global::System.Drawing.Size(204, 22);
			this.saveMenuItem.Text = "&Save";
			this.saveMenuItem.Click += new global::System.EventHandler(this.saveMenuItem_Click);
			this.saveAsMenuItem.Name = "saveAsMenuItem";
			this.saveAsMenuItem.ShortcutKeys = (global::System.Windows.Forms.Keys.Control | global::System.Windows.Forms.Keys.Shift | global::System.Windows.Forms.Keys.S);
			this.saveAsMenuItem.Size = new global::System.Drawing.Size(204, 22);
			this.saveAsMenuItem.Text = "Save &As...";
			this.saveAsMenuItem.Click += new global::System.EventHandler(this.saveAsMenuItem_Click);
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new global::System.Drawing.Size(201, 6);
			this.exitMenuItem.Name = "exitMenuItem";
			this.exitMenuItem.ShortcutKeyDisplayString = "Ctrl+Q";
			this.exitMenuItem.ShortcutKeys = (global::System.Windows.Forms.Keys.Control | global::System.Windows.Forms.Keys.Q);
			this.exitMenuItem.Size = new global::System.Drawing.Size(204, 22);
			this.exitMenuItem.Text = "E&xit";
			this.exitMenuItem.Click += new global::System.EventHandler(this.exitMenuItem_Click);
			this.editToolStripMenuItem.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[]
			{
				this.undoToolStripMenuItem,
				this.redoToolStripMenuItem,
				this.toolStripSeparator1,
				this.cutMenuItem,
				this.copyMenuItem,
				this.pasteMenuItem,
				this.deleteMenuItem,
				this.toolStripSeparator2,
				this.selectAllMenuItem
			});
			this.editToolStripMenuItem.Name = "editToolStripMenuItem";
			this.editToolStripMenuItem.Size = new global::System.Drawing.Size(37, 18);
			this.editToolStripMenuItem.Text = "&Edit";
			this.undoToolStripMenuItem.Name = "undoToolStripMenuItem";
			this.undoToolStripMenuItem.ShortcutKeys = (global::System.Windows.Forms.Keys.Control | global::System.Windows.Forms.Keys.Z);
			this.undoToolStripMenuItem.Size = new global::System.Drawing.Size(178, 22);
			this.undoToolStripMenuItem.Text = "&Undo";
			this.undoToolStripMenuItem.Click += new global::System.EventHandler(this.undoMenuItem_Click);
			this.redoToolStripMenuItem.Name = "redoToolStripMenuItem";
			this.redoToolStripMenuItem.ShortcutKeys = (global::System.Windows.Forms.Keys.Control | global::System.Windows.Forms.Keys.Shift | global::System.Windows.Forms.Keys.Z);
			this.redoToolStripMenuItem.Size = new global::System.Drawing.Size(178, 22);
			this.redoToolStripMenuItem.Text = "&Redo";
			this.redoToolStripMenuItem.Click += new global::System.EventHandler(this.redoMenuItem_Click);
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new global::System.Drawing.Size(175, 6);
			this.cutMenuItem.Name = "cutMenuItem";
			this.cutMenuItem.ShortcutKeyDisplayString = "Ctrl+X";
			this.cutMenuItem.ShortcutKeys = (global::System.Windows.Forms.Keys.Control | global::System.Windows.Forms.Keys.X);
			this.cutMenuItem.Size = new global::System.Drawing.Size(178, 22);
			this.cutMenuItem.Text = "Cu&t";
			this.cutMenuItem.Click += new global::System.EventHandler(this.cutMenuItem_Click);
			this.copyMenuItem.Name = "copyMenuItem";
			this.copyMenuItem.ShortcutKeyDisplayString = "Ctrl+C";
			this.copyMenuItem.ShortcutKeys = (global::System.Windows.Forms.Keys.Control | global::System.Windows.Forms.Keys.C);
			this.copyMenuItem.Size = new global::System.Drawing.Size(178, 22);
			this.copyMenuItem.Text = "&Copy";
			this.copyMenuItem.Click += new global::System.EventHandler(this.copyMenuItem_Click);
			this.pasteMenuItem.Name = "pasteMenuItem";
			this.pasteMenuItem.ShortcutKeyDisplayString = "Ctrl+V";
			this.pasteMenuItem.ShortcutKeys = (global::System.Windows.Forms.Keys.Control | global::System.Windows.Forms.Keys.V);
			this.pasteMenuItem.Size = new global::System.Drawing.Size(178, 22);
			this.pasteMenuItem.Text = "&Paste";
			this.pasteMenuItem.Click += new global::System.EventHandler(this.pasteMenuItem_Click);
			this.deleteMenuItem.Name = "deleteMenuItem";
			this.deleteMenuItem.ShortcutKeys = global::System.Windows.Forms.Keys.Delete;
			this.deleteMenuItem.Size = new global::System.Drawing.Size(178, 22);
			this.deleteMenuItem.Text = "De&lete";
			this.deleteMenuItem.Click += new global::System.EventHandler(this.deleteMenuItem_Click);
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new global::System.Drawing.Size(175, 6);
			this.selectAllMenuItem.Name = "selectAllMenuItem";
			this.selectAllMenuItem.ShortcutKeys = (global::System.Windows.Forms.Keys.Control | global::System.Windows.Forms.Keys.A);
			this.selectAllMenuItem.Size = new global::System.Drawing.Size(178, 22);
			this.selectAllMenuItem.Text = "Select &All";
			this.selectAllMenuItem.Click += new global::System.EventHandler(this.selectAllMenuItem_Click);
			this.helpToolStripMenuItem.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[]
			{
				this.helpMenu,
				this.aboutToolStripMenuItem
			});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Size = new global::System.Drawing.Size(40, 18);
			this.helpToolStripMenuItem.Text = "&Help";
			this.helpMenu.Name = "helpMenu";
			this.helpMenu.Size = new global::System.Drawing.Size(114, 22);
			this.helpMenu.Text = "&Help";
			this.helpMenu.Click += new global::System.EventHandler(this.helpMenu_Click);
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Size = new global::System.Drawing.Size(114, 22);
			this.aboutToolStripMenuItem.Text = "&About";
			this.aboutToolStripMenuItem.Click += new global::System.EventHandler(this.aboutToolStripMenuItem_Click);
			this.presetsList.AllowDrop = true;
			this.presetsList.Anchor = (global::System.Windows.Forms.AnchorStyles)(global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left);
			this.presetsList.FormattingEnabled = true;
			this.presetsList.ItemHeight = 20;
			this.presetsList.Location = new global::System.Drawing.Point(13, 63);
			this.presetsList.Margin = new global::System.Windows.Forms.Padding(4, 5, 4, 5);
			this.presetsList.Name = "presetsList";
			this.presetsList.SelectionMode = global::System.Windows.Forms.SelectionMode.MultiExtended;
			this.presetsList.Size = new global::System.Drawing.Size(289, 304);
			this.presetsList.TabIndex = 1;
			this.toolTip1.SetToolTip(this.presetsList, "Child presets in chain");
			this.presetsList.DragEnter += new global::System.Windows.Forms.DragEventHandler(this.presetsList_DragEnter);
			this.presetsList.DragDrop += new global::System.Windows.Forms.DragEventHandler(this.presetsList_DragDrop);
			this.presetsList.SelectedIndexChanged += new global::System.EventHandler(this.presetsList_SelectedIndexChanged);
			this.label1.AutoSize = true;
			this.label1.Location = new global::System.Drawing.Point(9, 38);
			this.label1.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label1.Name = "label1";
			this.label1.Size = new global::System.Drawing.Size(63, 20);
			this.label1.TabIndex = 2;
			this.label1.Text = "Presets";
			this.deletePresetButton.Location = new global::System.Drawing.Point(309, 100);
			this.deletePresetButton.Name = "deletePresetButton";
			this.deletePresetButton.Size = new global::System.Drawing.Size(30, 29);
			this.deletePresetButton.TabIndex = 101;
			this.deletePresetButton.Text = "-";
			this.toolTip1.SetToolTip(this.deletePresetButton, "Delete selected presets");
			this.deletePresetButton.UseVisualStyleBackColor = true;
			this.deletePresetButton.Click += new global::System.EventHandler(this.deletePresetButton_Click);
			this.upPresetButton.Font = new global::System.Drawing.Font("Times New Roman", 12f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
			this.upPresetButton.Location = new global::System.Drawing.Point(309, 135);
			this.upPresetButton.Name = "upPresetButton";
			this.upPresetButton.Size = new global::System.Drawing.Size(30, 29);
			this.upPresetButton.TabIndex = 102;
			this.upPresetButton.Text = "↑";
			this.toolTip1.SetToolTip(this.upPresetButton, "Move selected presets up");
			this.upPresetButton.UseVisualStyleBackColor = true;
			this.upPresetButton.Click += new global::System.EventHandler(this.upPresetButton_Click);
			this.downPresetButton.Font = new global::System.Drawing.Font("Times New Roman", 12f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
			this.downPresetButton.Location = new global::System.Drawing.Point(309, 170);
			this.downPresetButton.Name = "downPresetButton";
			this.downPresetButton.Size = new global::System.Drawing.Size(30, 29);
			this.downPresetButton.TabIndex = 103;
			this.downPresetButton.Text = "↓";
			this.toolTip1.SetToolTip(this.downPresetButton, "Move selected presets down");
			this.downPresetButton.UseVisualStyleBackColor = true;
			this.downPresetButton.Click += new global::System.EventHandler(this.downPresetButton_Click);
			this.addPresetButton.Location = new global::System.Drawing.Point(309, 63);
			this.addPresetButton.Name = "addPresetButton";
			this.addPresetButton.Size = new global::System.Drawing.Size(30, 29);
			this.addPresetButton.TabIndex = 100;
			this.addPresetButton.Text = "+";
			this.toolTip1.SetToolTip(this.addPresetButton, "Import preset into this preset");
			this.addPresetButton.UseVisualStyleBackColor = true;
			this.addPresetButton.Click += new global::System.EventHandler(this.addPresetButton_Click);
			this.openPresetDialog.DefaultExt = "txt";
			this.openPresetDialog.Filter = "Spooky Chain Preset (*.txt)|*.txt";
			this.openPresetDialog.Tag = "Open Spooky Chain Preset";
			this.saveAsDialog.DefaultExt = "txt";
			this.saveAsDialog.Filter = "Spooky Chain Preset (*.txt)|*.txt";
			this.saveAsDialog.Tag = "Save Chain Preset";
			this.repeatSequenceText.Location = new global::System.Drawing.Point(157, 89);
			this.repeatSequenceText.Name = "repeatSequenceText";
			this.repeatSequenceText.Size = new global::System.Drawing.Size(68, 26);
			this.repeatSequenceText.TabIndex = 22;
			this.toolTip1.SetToolTip(this.repeatSequenceText, "Number of times the entire set of programs repeats");
			this.repeatSequenceText.Enter += new global::System.EventHandler(this.textEntered);
			this.repeatSequenceText.Validating += new global::System.ComponentModel.CancelEventHandler(this.validRepeatSequence);
			this.repeatSequenceText.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.keyDown);
			this.notesText.Anchor = (global::System.Windows.Forms.AnchorStyles)(global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right);
			this.notesText.Location = new global::System.Drawing.Point(6, 25);
			this.notesText.Multiline = true;
			this.notesText.Name = "notesText";
			this.notesText.ScrollBars = global::System.Windows.Forms.ScrollBars.Vertical;
			this.notesText.Size = new global::System.Drawing.Size(610, 230);
			this.notesText.TabIndex = 15;
			this.toolTip1.SetToolTip(this.notesText, "Notes for selected presets");
			this.notesText.Enter += new global::System.EventHandler(this.textEntered);
			this.notesText.Validating += new global::System.ComponentModel.CancelEventHandler(this.validNotes);
			this.notesText.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.keyDown);
			this.presetNameText.Location = new global::System.Drawing.Point(121, 25);
			this.presetNameText.Name = "presetNameText";
			this.presetNameText.Size = new global::System.Drawing.Size(311, 26);
			this.presetNameText.TabIndex = 10;
			this.toolTip1.SetToolTip(this.presetNameText, "Name of child preset");
			this.presetNameText.Enter += new global::System.EventHandler(this.textEntered);
			this.presetNameText.Validating += new global::System.ComponentModel.CancelEventHandler(this.validPresetName);
			this.presetNameText.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.keyDown);
			this.beforeCB.Anchor = (global::System.Windows.Forms.AnchorStyles)(global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left);
			this.beforeCB.AutoSize = true;
			this.beforeCB.Location = new global::System.Drawing.Point(111, 369);
			this.beforeCB.Name = "beforeCB";
			this.beforeCB.Size = new global::System.Drawing.Size(191, 24);
			this.beforeCB.TabIndex = 200;
			this.beforeCB.Text = "Insert Before Selection";
			this.toolTip1.SetToolTip(this.beforeCB, "Import presets before selection (otherwise after selection)");
			this.beforeCB.UseVisualStyleBackColor = true;
			this.dutyText.Location = new global::System.Drawing.Point(123, 34);
			this.dutyText.Name = "dutyText";
			this.dutyText.Size = new global::System.Drawing.Size(107, 26);
			this.dutyText.TabIndex = 1;
			this.toolTip1.SetToolTip(this.dutyText, "Duty cycle for square wave (0-100)");
			this.dutyText.Enter += new global::System.EventHandler(this.textEntered);
			this.dutyText.Validating += new global::System.ComponentModel.CancelEventHandler(this.validDuty);
			this.dutyText.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.keyDown);
			this.amplitudeText.Location = new global::System.Drawing.Point(123, 66);
			this.amplitudeText.Name = "amplitudeText";
			this.amplitudeText.Size = new global::System.Drawing.Size(107, 26);
			this.amplitudeText.TabIndex = 2;
			this.toolTip1.SetToolTip(this.amplitudeText, "Amplitude in volts (0-20)");
			this.amplitudeText.Enter += new global::System.EventHandler(this.textEntered);
			this.amplitudeText.Validating += new global::System.ComponentModel.CancelEventHandler(this.validAmplitude);
			this.amplitudeText.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.keyDown);
			this.offset1Text.Location = new global::System.Drawing.Point(123, 98);
			this.offset1Text.Name = "offset1Text";
			this.offset1Text.Size = new global::System.Drawing.Size(107, 26);
			this.offset1Text.TabIndex = 4;
			this.toolTip1.SetToolTip(this.offset1Text, "The output waveform is offset by this percentage (from -100 to 100%)");
			this.offset1Text.Enter += new global::System.EventHandler(this.textEntered);
			this.offset1Text.Validating += new global::System.ComponentModel.CancelEventHandler(this.validOffset1);
			this.offset1Text.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.keyDown);
			this.offset2Text.Location = new global::System.Drawing.Point(261, 98);
			this.offset2Text.Name = "offset2Text";
			this.offset2Text.Size = new global::System.Drawing.Size(107, 26);
			this.offset2Text.TabIndex = 5;
			this.toolTip1.SetToolTip(this.offset2Text, "The output waveform is offset by this percentage (from -100 to 100%)");
			this.offset2Text.Enter += new global::System.EventHandler(this.textEntered);
			this.offset2Text.Validating += new global::System.ComponentModel.CancelEventHandler(this.validOffset2);
			this.offset2Text.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.keyDown);
			this.phase1Text.Location = new global::System.Drawing.Point(123, 130);
			this.phase1Text.Name = "phase1Text";
			this.phase1Text.Size = new global::System.Drawing.Size(107, 26);
			this.phase1Text.TabIndex = 6;
			this.toolTip1.SetToolTip(this.phase1Text, "The waveform has this phase angle applied (0-360°)");
			this.phase1Text.Enter += new global::System.EventHandler(this.textEntered);
			this.phase1Text.Validating += new global::System.ComponentModel.CancelEventHandler(this.validPhase1);
			this.phase1Text.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.keyDown);
			this.phase2Text.Location = new global::System.Drawing.Point(261, 130);
			this.phase2Text.Name = "phase2Text";
			this.phase2Text.Size = new global::System.Drawing.Size(107, 26);
			this.phase2Text.TabIndex = 7;
			this.toolTip1.SetToolTip(this.phase2Text, "The waveform has this phase angle applied (0-360°)");
			this.phase2Text.Enter += new global::System.EventHandler(this.textEntered);
			this.phase2Text.Validating += new global::System.ComponentModel.CancelEventHandler(this.validPhase2);
			this.phase2Text.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.keyDown);
			this.gateText.Location = new global::System.Drawing.Point(123, 165);
			this.gateText.Name = "gateText";
			this.gateText.Size = new global::System.Drawing.Size(68, 26);
			this.gateText.TabIndex = 9;
			this.toolTip1.SetToolTip(this.gateText, "The frequency to switch signal on and off");
			this.gateText.Enter += new global::System.EventHandler(this.textEntered);
			this.gateText.Validating += new global::System.ComponentModel.CancelEventHandler(this.validGate);
			this.gateText.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.keyDown);
			this.reduceLimitText.Location = new global::System.Drawing.Point(182, 93);
			this.reduceLimitText.Name = "reduceLimitText";
			this.reduceLimitText.Size = new global::System.Drawing.Size(73, 26);
			this.reduceLimitText.TabIndex = 6;
			this.toolTip1.SetToolTip(this.reduceLimitText, "Maximum frequency where amplitude is reduced");
			this.reduceLimitText.Enter += new global::System.EventHandler(this.textEntered);
			this.reduceLimitText.Validating += new global::System.ComponentModel.CancelEventHandler(this.validReduceLimit);
			this.reduceLimitText.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.keyDown);
			this.gate2Check.AutoSize = true;
			this.gate2Check.Location = new global::System.Drawing.Point(427, 199);
			this.gate2Check.Name = "gate2Check";
			this.gate2Check.Size = new global::System.Drawing.Size(67, 24);
			this.gate2Check.TabIndex = 16;
			this.gate2Check.Text = "Out 2";
			this.toolTip1.SetToolTip(this.gate2Check, "Apply gate to Out 2");
			this.gate2Check.UseVisualStyleBackColor = true;
			this.gate2Check.Click += new global::System.EventHandler(this.validGate2);
			this.gate1Check.AutoSize = true;
			this.gate1Check.Location = new global::System.Drawing.Point(427, 167);
			this.gate1Check.Name = "gate1Check";
			this.gate1Check.Size = new global::System.Drawing.Size(67, 24);
			this.gate1Check.TabIndex = 15;
			this.gate1Check.Text = "Out 1";
			this.toolTip1.SetToolTip(this.gate1Check, "Apply gate to Out 1");
			this.gate1Check.UseVisualStyleBackColor = true;
			this.gate1Check.Click += new global::System.EventHandler(this.validGate1);
			this.reduceCheck.AutoSize = true;
			this.reduceCheck.Location = new global::System.Drawing.Point(10, 95);
			this.reduceCheck.Name = "reduceCheck";
			this.reduceCheck.Size = new global::System.Drawing.Size(176, 24);
			this.reduceCheck.TabIndex = 5;
			this.reduceCheck.Text = "Reduce Amplitude < ";
			this.toolTip1.SetToolTip(this.reduceCheck, "Reduce amplitude for low frequencies");
			this.reduceCheck.UseVisualStyleBackColor = true;
			this.reduceCheck.Click += new global::System.EventHandler(this.validReduce);
			this.ramp2Check.AutoSize = true;
			this.ramp2Check.Location = new global::System.Drawing.Point(10, 63);
			this.ramp2Check.Name = "ramp2Check";
			this.ramp2Check.Size = new global::System.Drawing.Size(116, 24);
			this.ramp2Check.TabIndex = 3;
			this.ramp2Check.Text = "Ramp Down";
			this.toolTip1.SetToolTip(this.ramp2Check, "Gently ramp amplitude down between frequencies");
			this.ramp2Check.UseVisualStyleBackColor = true;
			this.ramp2Check.Click += new global::System.EventHandler(this.validRamp2);
			this.ramp1Check.AutoSize = true;
			this.ramp1Check.Location = new global::System.Drawing.Point(10, 31);
			this.ramp1Check.Name = "ramp1Check";
			this.ramp1Check.Size = new global::System.Drawing.Size(96, 24);
			this.ramp1Check.TabIndex = 1;
			this.ramp1Check.Text = "Ramp Up";
			this.toolTip1.SetToolTip(this.ramp1Check, "Gently ramp amplitude when frequency starts");
			this.ramp1Check.UseVisualStyleBackColor = true;
			this.ramp1Check.Click += new global::System.EventHandler(this.validRamp1);
			this.wobbleFrequencyStepsText.Location = new global::System.Drawing.Point(449, 67);
			this.wobbleFrequencyStepsText.Name = "wobbleFrequencyStepsText";
			this.wobbleFrequencyStepsText.Size = new global::System.Drawing.Size(60, 26);
			this.wobbleFrequencyStepsText.TabIndex = 9;
			this.wobbleFrequencyStepsText.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip1.SetToolTip(this.wobbleFrequencyStepsText, "Number of steps used in frequency wobble");
			this.wobbleFrequencyStepsText.Enter += new global::System.EventHandler(this.textEntered);
			this.wobbleFrequencyStepsText.Validating += new global::System.ComponentModel.CancelEventHandler(this.validWobbleFrequencySteps);
			this.wobbleFrequencyStepsText.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.keyDown);
			this.wobbleFrequencyPercentText.Location = new global::System.Drawing.Point(356, 67);
			this.wobbleFrequencyPercentText.Name = "wobbleFrequencyPercentText";
			this.wobbleFrequencyPercentText.Size = new global::System.Drawing.Size(54, 26);
			this.wobbleFrequencyPercentText.TabIndex = 7;
			this.wobbleFrequencyPercentText.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip1.SetToolTip(this.wobbleFrequencyPercentText, "Percentage of frequency to wobble");
			this.wobbleFrequencyPercentText.Enter += new global::System.EventHandler(this.textEntered);
			this.wobbleFrequencyPercentText.Validating += new global::System.ComponentModel.CancelEventHandler(this.validWobbleFrequencyPercent);
			this.wobbleFrequencyPercentText.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.keyDown);
			this.wobbleAmplitudeStepsText.Location = new global::System.Drawing.Point(449, 35);
			this.wobbleAmplitudeStepsText.Name = "wobbleAmplitudeStepsText";
			this.wobbleAmplitudeStepsText.Size = new global::System.Drawing.Size(60, 26);
			this.wobbleAmplitudeStepsText.TabIndex = 4;
			this.wobbleAmplitudeStepsText.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip1.SetToolTip(this.wobbleAmplitudeStepsText, "Number of steps used in amplitude wobble");
			this.wobbleAmplitudeStepsText.Enter += new global::System.EventHandler(this.textEntered);
			this.wobbleAmplitudeStepsText.Validating += new global::System.ComponentModel.CancelEventHandler(this.validWobbleAmplitudeSteps);
			this.wobbleAmplitudeStepsText.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.keyDown);
			this.wobbleAmplitudePercentText.Location = new global::System.Drawing.Point(356, 35);
			this.wobbleAmplitudePercentText.Name = "wobbleAmplitudePercentText";
			this.wobbleAmplitudePercentText.Size = new global::System.Drawing.Size(54, 26);
			this.wobbleAmplitudePercentText.TabIndex = 2;
			this.wobbleAmplitudePercentText.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip1.SetToolTip(this.wobbleAmplitudePercentText, "Percentage of amplitude to wobble");
			this.wobbleAmplitudePercentText.Enter += new global::System.EventHandler(this.textEntered);
			this.wobbleAmplitudePercentText.Validating += new global::System.ComponentModel.CancelEventHandler(this.validWobbleAmplitudePercent);
			this.wobbleAmplitudePercentText.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.keyDown);
			this.wobbleHarmonicCombo.FormattingEnabled = true;
			this.wobbleHarmonicCombo.Items.AddRange(new object[]
			{
				"None",
				"+-.02% Feathering",
				"+-.05% Feathering",
				".02% 4 Stage Wobble",
				".02% 8 Stage Wobble",
				".05% 4 Stage Wobble",
				".05% 8 Stage Wobble",
				"1% 16 Stage Wobble",
				"2% 16 Stage Wobble",
				"Octave 2 Stage Wobble",
				"Octave 4 Stage Wobble",
				"Octave 6 Stage Wobble",
				"Octave 8 Stage Wobble",
				"Octave 10 Stage Wobble",
				"Octave 12 Stage Wobble",
				"Odd 2 Stage Wobble",
				"Odd 4 Stage Wobble",
				"Odd 6 Stage Wobble",
				"Odd 8 Stage Wobble",
				"Odd 10 Stage Wobble",
				"Odd 12 Stage Wobble",
				"Fibonacci 2 Stage Wobble",
				"Fibonacci 4 Stage Wobble",
				"Fibonacci 6 Stage Wobble",
				"Fibonacci 8 Stage Wobble",
				"Fibonacci 10 Stage Wobble",
				"Fibonacci 12 Stage Wobble",
				"Fibonacci 14 Stage Wobble",
				"Octave 3 Step Ramp Down",
				"Octave 6 Step Ramp Down",
				"Golden Ratio 6 Step Ramp Down",
				"Exponential Ln (Fibonacci) 10 Step",
				"PHI Suppression 1/exp(PHI^n)",
				"PHI Expression 1/exp(PHI^n)",
				"PHI Cos Suppression 1/cosh(phi^n)",
				"PHI Cos Expression 1/cosh(phi^n)"
			});
			this.wobbleHarmonicCombo.Location = new global::System.Drawing.Point(169, 99);
			this.wobbleHarmonicCombo.Name = "wobbleHarmonicCombo";
			this.wobbleHarmonicCombo.Size = new global::System.Drawing.Size(340, 28);
			this.wobbleHarmonicCombo.TabIndex = 11;
			this.wobbleHarmonicCombo.Text = "None";
			this.toolTip1.SetToolTip(this.wobbleHarmonicCombo, "Output frequency altered based on these parameters");
			this.wobbleHarmonicCombo.TextChanged += new global::System.EventHandler(this.validWobbleHarmonic);
			this.wobbleFrequencyCombo.FormattingEnabled = true;
			this.wobbleFrequencyCombo.Items.AddRange(new object[]
			{
				"Disabled",
				"Sawtooth",
				"Inverted Sawtooth",
				"Triangle"
			});
			this.wobbleFrequencyCombo.Location = new global::System.Drawing.Point(168, 67);
			this.wobbleFrequencyCombo.Name = "wobbleFrequencyCombo";
			this.wobbleFrequencyCombo.Size = new global::System.Drawing.Size(171, 28);
			this.wobbleFrequencyCombo.TabIndex = 6;
			this.wobbleFrequencyCombo.Text = "Disabled";
			this.toolTip1.SetToolTip(this.wobbleFrequencyCombo, "Select waveform for Frequency Wobble");
			this.wobbleFrequencyCombo.TextChanged += new global::System.EventHandler(this.validWobbleFrequency);
			this.wobbleAmplitudeCombo.FormattingEnabled = true;
			this.wobbleAmplitudeCombo.Items.AddRange(new object[]
			{
				"Disabled",
				"Sawtooth",
				"Inverted Sawtooth",
				"Triangle"
			});
			this.wobbleAmplitudeCombo.Location = new global::System.Drawing.Point(168, 35);
			this.wobbleAmplitudeCombo.Name = "wobbleAmplitudeCombo";
			this.wobbleAmplitudeCombo.Size = new global::System.Drawing.Size(171, 28);
			this.wobbleAmplitudeCombo.TabIndex = 1;
			this.wobbleAmplitudeCombo.Text = "Disabled";
			this.toolTip1.SetToolTip(this.wobbleAmplitudeCombo, "Select waveform for Amplitude Wobble");
			this.wobbleAmplitudeCombo.TextChanged += new global::System.EventHandler(this.validWobbleAmplitude);
			this.freqMax1Text.Location = new global::System.Drawing.Point(29, 44);
			this.freqMax1Text.Name = "freqMax1Text";
			this.freqMax1Text.Size = new global::System.Drawing.Size(107, 26);
			this.freqMax1Text.TabIndex = 1;
			this.toolTip1.SetToolTip(this.freqMax1Text, "Maximum output frequency for Out 1. Zero to use device maximum.");
			this.freqMax1Text.Enter += new global::System.EventHandler(this.textEntered);
			this.freqMax1Text.Validating += new global::System.ComponentModel.CancelEventHandler(this.validFreqMax1);
			this.freqMax1Text.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.keyDown);
			this.freqMax2Text.Location = new global::System.Drawing.Point(165, 44);
			this.freqMax2Text.Name = "freqMax2Text";
			this.freqMax2Text.Size = new global::System.Drawing.Size(107, 26);
			this.freqMax2Text.TabIndex = 2;
			this.toolTip1.SetToolTip(this.freqMax2Text, "Maximum output frequency for Out 2. Zero to use device maximum.");
			this.freqMax2Text.Enter += new global::System.EventHandler(this.textEntered);
			this.freqMax2Text.Validating += new global::System.ComponentModel.CancelEventHandler(this.validFreqMax2);
			this.freqMax2Text.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.keyDown);
			this.freqMin1Text.Location = new global::System.Drawing.Point(29, 76);
			this.freqMin1Text.Name = "freqMin1Text";
			this.freqMin1Text.Size = new global::System.Drawing.Size(107, 26);
			this.freqMin1Text.TabIndex = 3;
			this.toolTip1.SetToolTip(this.freqMin1Text, "Minimum output frequency for Out 1. Zero to disable.");
			this.freqMin1Text.Enter += new global::System.EventHandler(this.textEntered);
			this.freqMin1Text.Validating += new global::System.ComponentModel.CancelEventHandler(this.validFreqMin1);
			this.freqMin1Text.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.keyDown);
			this.freqMin2Text.Location = new global::System.Drawing.Point(165, 76);
			this.freqMin2Text.Name = "freqMin2Text";
			this.freqMin2Text.Size = new global::System.Drawing.Size(107, 26);
			this.freqMin2Text.TabIndex = 4;
			this.toolTip1.SetToolTip(this.freqMin2Text, "Minimum output frequency for Out 2. Zero to disable.");
			this.freqMin2Text.Enter += new global::System.EventHandler(this.textEntered);
			this.freqMin2Text.Validating += new global::System.ComponentModel.CancelEventHandler(this.validFreqMin2);
			this.freqMin2Text.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.keyDown);
			this.dwellMultiplierText.Location = new global::System.Drawing.Point(157, 153);
			this.dwellMultiplierText.Name = "dwellMultiplierText";
			this.dwellMultiplierText.Size = new global::System.Drawing.Size(68, 26);
			this.dwellMultiplierText.TabIndex = 24;
			this.toolTip1.SetToolTip(this.dwellMultiplierText, "All program dwells are altered using this multiplier");
			this.dwellMultiplierText.Enter += new global::System.EventHandler(this.textEntered);
			this.dwellMultiplierText.Validating += new global::System.ComponentModel.CancelEventHandler(this.validDwellMultiplier);
			this.dwellMultiplierText.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.keyDown);
			this.frequencyMultiplierText.Location = new global::System.Drawing.Point(157, 185);
			this.frequencyMultiplierText.Name = "frequencyMultiplierText";
			this.frequencyMultiplierText.Size = new global::System.Drawing.Size(68, 26);
			this.frequencyMultiplierText.TabIndex = 25;
			this.toolTip1.SetToolTip(this.frequencyMultiplierText, "All frequencies multiplied by this value");
			this.frequencyMultiplierText.Enter += new global::System.EventHandler(this.textEntered);
			this.frequencyMultiplierText.Validating += new global::System.ComponentModel.CancelEventHandler(this.validFrequencyMultiplier);
			this.frequencyMultiplierText.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.keyDown);
			this.amplitude2Text.Location = new global::System.Drawing.Point(261, 66);
			this.amplitude2Text.Name = "amplitude2Text";
			this.amplitude2Text.Size = new global::System.Drawing.Size(107, 26);
			this.amplitude2Text.TabIndex = 3;
			this.toolTip1.SetToolTip(this.amplitude2Text, "Amplitude in volts for Out 2 (0-20)");
			this.amplitude2Text.Enter += new global::System.EventHandler(this.textEntered);
			this.amplitude2Text.Validating += new global::System.ComponentModel.CancelEventHandler(this.validAmplitude);
			this.amplitude2Text.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.keyDown);
			this.lockCheck.AutoSize = true;
			this.lockCheck.Location = new global::System.Drawing.Point(427, 25);
			this.lockCheck.Name = "lockCheck";
			this.lockCheck.Size = new global::System.Drawing.Size(62, 24);
			this.lockCheck.TabIndex = 13;
			this.lockCheck.Text = "Lock";
			this.toolTip1.SetToolTip(this.lockCheck, "Prevent Amplitude, Offset, and Waveform from being changed by the program");
			this.lockCheck.UseVisualStyleBackColor = true;
			this.lockCheck.Click += new global::System.EventHandler(this.validLock);
			this.modulateCheck.AutoSize = true;
			this.modulateCheck.Location = new global::System.Drawing.Point(427, 55);
			this.modulateCheck.Name = "modulateCheck";
			this.modulateCheck.Size = new global::System.Drawing.Size(137, 24);
			this.modulateCheck.TabIndex = 14;
			this.modulateCheck.Text = "Modulate Out 1";
			this.toolTip1.SetToolTip(this.modulateCheck, "Set Out 1 to be modulated by Out 2");
			this.modulateCheck.UseVisualStyleBackColor = true;
			this.modulateCheck.Click += new global::System.EventHandler(this.validModulate);
			this.timeText.ForeColor = global::System.Drawing.SystemColors.ControlText;
			this.timeText.Location = new global::System.Drawing.Point(121, 60);
			this.timeText.Name = "timeText";
			this.timeText.Size = new global::System.Drawing.Size(311, 20);
			this.timeText.TabIndex = 6;
			this.toolTip1.SetToolTip(this.timeText, "Time of selected presets");
			this.spacerDwell.Location = new global::System.Drawing.Point(509, 57);
			this.spacerDwell.Name = "spacerDwell";
			this.spacerDwell.Size = new global::System.Drawing.Size(56, 26);
			this.spacerDwell.TabIndex = 29;
			this.toolTip1.SetToolTip(this.spacerDwell, "Run the 'packing' frequency for this number of seconds.");
			this.spacerDwell.Enter += new global::System.EventHandler(this.textEntered);
			this.spacerDwell.Validating += new global::System.ComponentModel.CancelEventHandler(this.validSpacerDwell);
			this.spacerDwell.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.keyDown);
			this.duplicateTolerance.Location = new global::System.Drawing.Point(509, 89);
			this.duplicateTolerance.Name = "duplicateTolerance";
			this.duplicateTolerance.Size = new global::System.Drawing.Size(56, 26);
			this.duplicateTolerance.TabIndex = 31;
			this.toolTip1.SetToolTip(this.duplicateTolerance, "A frequency within this percentage of one already applied counts as a duplicate.");
			this.duplicateTolerance.Enter += new global::System.EventHandler(this.textEntered);
			this.duplicateTolerance.Validating += new global::System.ComponentModel.CancelEventHandler(this.validDuplicateTolerance);
			this.duplicateTolerance.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.keyDown);
			this.label33.AutoSize = true;
			this.label33.Location = new global::System.Drawing.Point(567, 92);
			this.label33.Name = "label33";
			this.label33.Size = new global::System.Drawing.Size(23, 20);
			this.label33.TabIndex = 32;
			this.label33.Text = "%";
			this.removeDuplicateCheck.AutoSize = true;
			this.removeDuplicateCheck.Location = new global::System.Drawing.Point(242, 91);
			this.removeDuplicateCheck.Name = "removeDuplicateCheck";
			this.removeDuplicateCheck.Size = new global::System.Drawing.Size(250, 24);
			this.removeDuplicateCheck.TabIndex = 30;
			this.removeDuplicateCheck.Text = "Remove Duplicate Frequencies";
			this.toolTip1.SetToolTip(this.removeDuplicateCheck, "Skip frequencies that have already been applied.");
			this.removeDuplicateCheck.UseVisualStyleBackColor = true;
			this.removeDuplicateCheck.Click += new global::System.EventHandler(this.validRemoveDuplicate);
			this.sortFrequenciesCombo.FormattingEnabled = true;
			this.sortFrequenciesCombo.Items.AddRange(new object[]
			{
				"Do NOT sort frequencies",
				"Sort frequencies Ascending",
				"Sort frequencies Descending",
				"Reverse Order"
			});
			this.sortFrequenciesCombo.Location = new global::System.Drawing.Point(242, 185);
			this.sortFrequenciesCombo.Name = "sortFrequenciesCombo";
			this.sortFrequenciesCombo.Size = new global::System.Drawing.Size(254, 28);
			this.sortFrequenciesCombo.TabIndex = 33;
			this.toolTip1.SetToolTip(this.sortFrequenciesCombo, "Select how you wish to sort frequencies in each selected program. BP and MW frequencies are not sorted.");
			this.sortFrequenciesCombo.TextChanged += new global::System.EventHandler(this.validSortFrequencies);
			this.spacerCheck.AutoSize = true;
			this.spacerCheck.Location = new global::System.Drawing.Point(242, 59);
			this.spacerCheck.Name = "spacerCheck";
			this.spacerCheck.Size = new global::System.Drawing.Size(58, 24);
			this.spacerCheck.TabIndex = 26;
			this.spacerCheck.Text = "Run";
			this.toolTip1.SetToolTip(this.spacerCheck, "Adding a 'padding' frequency after every program frequency.");
			this.spacerCheck.UseVisualStyleBackColor = true;
			this.spacerCheck.Click += new global::System.EventHandler(this.validSpacerCheck);
			this.groupBox1.Controls.Add(this.out22ndFreq);
			this.groupBox1.Controls.Add(this.out2Program);
			this.groupBox1.Controls.Add(this.swapFrequencyAmplitude);
			this.groupBox1.Controls.Add(this.label19);
			this.groupBox1.Controls.Add(this.out1FixedHz);
			this.groupBox1.Controls.Add(this.out2Subtract);
			this.groupBox1.Controls.Add(this.label18);
			this.groupBox1.Controls.Add(this.out2Constant);
			this.groupBox1.Controls.Add(this.label16);
			this.groupBox1.Controls.Add(this.label17);
			this.groupBox1.Controls.Add(this.out2Factor);
			this.groupBox1.Controls.Add(this.label15);
			this.groupBox1.Controls.Add(this.out1Fixed);
			this.groupBox1.Controls.Add(this.out2Follow);
			this.groupBox1.Controls.Add(this.label14);
			this.groupBox1.Controls.Add(this.label13);
			this.groupBox1.Controls.Add(this.swapWaveformTime);
			this.groupBox1.Controls.Add(this.label12);
			this.groupBox1.Controls.Add(this.label11);
			this.groupBox1.Controls.Add(this.shadowConstant);
			this.groupBox1.Controls.Add(this.label10);
			this.groupBox1.Controls.Add(this.shadowFactor);
			this.groupBox1.Controls.Add(this.label9);
			this.groupBox1.Controls.Add(this.shadowGen);
			this.groupBox1.Controls.Add(this.label8);
			this.groupBox1.Location = new global::System.Drawing.Point(6, 6);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new global::System.Drawing.Size(554, 233);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Output Shadowing";
			this.toolTip1.SetToolTip(this.groupBox1, "Set Output 2 controls");
			this.out22ndFreq.AutoSize = true;
			this.out22ndFreq.Location = new global::System.Drawing.Point(6, 188);
			this.out22ndFreq.Name = "out22ndFreq";
			this.out22ndFreq.Size = new global::System.Drawing.Size(289, 24);
			this.out22ndFreq.TabIndex = 12;
			this.out22ndFreq.TabStop = true;
			this.out22ndFreq.Text = "Out 2 Runs Every Second Frequency";
			this.toolTip1.SetToolTip(this.out22ndFreq, "Half program run time by splitting program between Out 1 and Out 2");
			this.out22ndFreq.UseVisualStyleBackColor = true;
			this.out22ndFreq.CheckedChanged += new global::System.EventHandler(this.validOut22ndFreq);
			this.out2Program.AutoSize = true;
			this.out2Program.Location = new global::System.Drawing.Point(6, 156);
			this.out2Program.Name = "out2Program";
			this.out2Program.Size = new global::System.Drawing.Size(266, 24);
			this.out2Program.TabIndex = 11;
			this.out2Program.TabStop = true;
			this.out2Program.Text = "Out 2 Follows Program Frequency";
			this.toolTip1.SetToolTip(this.out2Program, "Out 2 will run at program frequency.");
			this.out2Program.UseVisualStyleBackColor = true;
			this.out2Program.CheckedChanged += new global::System.EventHandler(this.validOut2Program);
			this.swapFrequencyAmplitude.AutoSize = true;
			this.swapFrequencyAmplitude.Location = new global::System.Drawing.Point(357, 192);
			this.swapFrequencyAmplitude.Name = "swapFrequencyAmplitude";
			this.swapFrequencyAmplitude.Size = new global::System.Drawing.Size(185, 24);
			this.swapFrequencyAmplitude.TabIndex = 13;
			this.swapFrequencyAmplitude.Text = "Swap Out 1 and Out 2";
			this.toolTip1.SetToolTip(this.swapFrequencyAmplitude, "The output frequency and amplitude of Ou1 is sent to Out 2, and vice versa. This is useful for programs that require a fixed carrier.");
			this.swapFrequencyAmplitude.UseVisualStyleBackColor = true;
			this.swapFrequencyAmplitude.Click += new global::System.EventHandler(this.validSwapFrequencyAmplitude);
			this.label19.AutoSize = true;
			this.label19.Location = new global::System.Drawing.Point(308, 126);
			this.label19.Name = "label19";
			this.label19.Size = new global::System.Drawing.Size(234, 20);
			this.label19.TabIndex = 0;
			this.label19.Text = "Hz. Out 2 = Abs ( Out1 - F1 ) Hz";
			this.out1FixedHz.Location = new global::System.Drawing.Point(187, 123);
			this.out1FixedHz.Name = "out1FixedHz";
			this.out1FixedHz.Size = new global::System.Drawing.Size(108, 26);
			this.out1FixedHz.TabIndex = 10;
			this.out1FixedHz.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip1.SetToolTip(this.out1FixedHz, "Set Out 1 to run at a fixed carrier frequency. Out 2 will create sidebands which will hit the program frequency");
			this.out1FixedHz.Validating += new global::System.ComponentModel.CancelEventHandler(this.validOut1FixedHz);
			this.out2Subtract.AutoSize = true;
			this.out2Subtract.Location = new global::System.Drawing.Point(484, 96);
			this.out2Subtract.Name = "out2Subtract";
			this.out2Subtract.Size = new global::System.Drawing.Size(48, 24);
			this.out2Subtract.TabIndex = 8;
			this.out2Subtract.Text = "Hz";
			this.toolTip1.SetToolTip(this.out2Subtract, resources.GetString("out2Subtract.ToolTip"));
			this.out2Subtract.UseVisualStyleBackColor = true;
			this.out2Subtract.Click += new global::System.EventHandler(this.validOut2Subtract);
			this.label18.AutoSize = true;
			this.label18.ForeColor = global::System.Drawing.Color.Red;
			this.label18.Location = new global::System.Drawing.Point(466, 97);
			this.label18.Name = "label18";
			this.label18.Size = new global::System.Drawing.Size(14, 20);
			this.label18.TabIndex = 0;
			this.label18.Text = "-";
			this.out2Constant.Location = new global::System.Drawing.Point(352, 94);
			this.out2Constant.Name = "out2Constant";
			this.out2Constant.Size = new global::System.Drawing.Size(108, 26);
			this.out2Constant.TabIndex = 7;
			this.out2Constant.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip1.SetToolTip(this.out2Constant, "Add this frequency to Out 2. This is the \"Constant\"");
			this.out2Constant.Validating += new global::System.ComponentModel.CancelEventHandler(this.validOut2Constant);
			this.label16.AutoSize = true;
			this.label16.ForeColor = global::System.Drawing.Color.Red;
			this.label16.Location = new global::System.Drawing.Point(326, 94);
			this.label16.Name = "label16";
			this.label16.Size = new global::System.Drawing.Size(18, 20);
			this.label16.TabIndex = 0;
			this.label16.Text = "+";
			this.label17.AutoSize = true;
			this.label17.ForeColor = global::System.Drawing.SystemColors.ControlText;
			this.label17.Location = new global::System.Drawing.Point(303, 94);
			this.label17.Name = "label17";
			this.label17.Size = new global::System.Drawing.Size(14, 20);
			this.label17.TabIndex = 0;
			this.label17.Text = ")";
			this.out2Factor.Location = new global::System.Drawing.Point(187, 91);
			this.out2Factor.Name = "out2Factor";
			this.out2Factor.Size = new global::System.Drawing.Size(108, 26);
			this.out2Factor.TabIndex = 6;
			this.out2Factor.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip1.SetToolTip(this.out2Factor, "Multiply Out 1 frequency by this value to create Out 2 frequency. This is the \"Factor\"");
			this.out2Factor.Validating += new global::System.ComponentModel.CancelEventHandler(this.validOut2Factor);
			this.label15.AutoSize = true;
			this.label15.ForeColor = global::System.Drawing.Color.Red;
			this.label15.Location = new global::System.Drawing.Point(153, 94);
			this.label15.Name = "label15";
			this.label15.Size = new global::System.Drawing.Size(20, 20);
			this.label15.TabIndex = 0;
			this.label15.Text = "X";
			this.out1Fixed.AutoSize = true;
			this.out1Fixed.Location = new global::System.Drawing.Point(6, 124);
			this.out1Fixed.Name = "out1Fixed";
			this.out1Fixed.Size = new global::System.Drawing.Size(121, 24);
			this.out1Fixed.TabIndex = 9;
			this.out1Fixed.TabStop = true;
			this.out1Fixed.Text = "Out 1 fixed at";
			this.toolTip1.SetToolTip(this.out1Fixed, "Set Out 1 to run at a fixed carrier frequency. Out 2 will create sidebands which will hit the program frequency");
			this.out1Fixed.UseVisualStyleBackColor = true;
			this.out1Fixed.CheckedChanged += new global::System.EventHandler(this.validOut1Fixed);
			this.out2Follow.AutoSize = true;
			this.out2Follow.Location = new global::System.Drawing.Point(6, 92);
			this.out2Follow.Name = "out2Follow";
			this.out2Follow.Size = new global::System.Drawing.Size(131, 24);
			this.out2Follow.TabIndex = 5;
			this.out2Follow.TabStop = true;
			this.out2Follow.Text = "Out 2 = ( Out 1";
			this.toolTip1.SetToolTip(this.out2Follow, "Set Out 2 to follow Out 1's frequency with this formula");
			this.out2Follow.UseVisualStyleBackColor = true;
			this.out2Follow.CheckedChanged += new global::System.EventHandler(this.validOut2Follow);
			this.label14.AutoSize = true;
			this.label14.ForeColor = global::System.Drawing.Color.Red;
			this.label14.Location = new global::System.Drawing.Point(326, 32);
			this.label14.Name = "label14";
			this.label14.Size = new global::System.Drawing.Size(18, 20);
			this.label14.TabIndex = 0;
			this.label14.Text = "+";
			this.label13.AutoSize = true;
			this.label13.Location = new global::System.Drawing.Point(308, 64);
			this.label13.Name = "label13";
			this.label13.Size = new global::System.Drawing.Size(72, 20);
			this.label13.TabIndex = 0;
			this.label13.Text = "Seconds";
			this.swapWaveformTime.Location = new global::System.Drawing.Point(187, 61);
			this.swapWaveformTime.Name = "swapWaveformTime";
			this.swapWaveformTime.Size = new global::System.Drawing.Size(108, 26);
			this.swapWaveformTime.TabIndex = 4;
			this.swapWaveformTime.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip1.SetToolTip(this.swapWaveformTime, "The waveforms of Out 1 and Out 2 can be periodically changed. This is useful for contact mode and making colloidal silver. Set to zero to disable waveform swapping. ");
			this.swapWaveformTime.Validating += new global::System.ComponentModel.CancelEventHandler(this.validSwapWaveformTime);
			this.label12.AutoSize = true;
			this.label12.Location = new global::System.Drawing.Point(6, 64);
			this.label12.Name = "label12";
			this.label12.Size = new global::System.Drawing.Size(168, 20);
			this.label12.TabIndex = 0;
			this.label12.Text = "Swap Waveform Every";
			this.label11.AutoSize = true;
			this.label11.Location = new global::System.Drawing.Point(466, 35);
			this.label11.Name = "label11";
			this.label11.Size = new global::System.Drawing.Size(29, 20);
			this.label11.TabIndex = 0;
			this.label11.Text = "Hz";
			this.shadowConstant.Location = new global::System.Drawing.Point(352, 29);
			this.shadowConstant.Name = "shadowConstant";
			this.shadowConstant.Size = new global::System.Drawing.Size(108, 26);
			this.shadowConstant.TabIndex = 3;
			this.shadowConstant.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip1.SetToolTip(this.shadowConstant, "Add the selected generator's frequency to this value to set the frequency of both output. This is the \"Constant\"");
			this.shadowConstant.Validating += new global::System.ComponentModel.CancelEventHandler(this.validShadowConstant);
			this.label10.AutoSize = true;
			this.label10.ForeColor = global::System.Drawing.SystemColors.ControlText;
			this.label10.Location = new global::System.Drawing.Point(303, 32);
			this.label10.Name = "label10";
			this.label10.Size = new global::System.Drawing.Size(14, 20);
			this.label10.TabIndex = 0;
			this.label10.Text = ")";
			this.shadowFactor.Location = new global::System.Drawing.Point(187, 29);
			this.shadowFactor.Name = "shadowFactor";
			this.shadowFactor.Size = new global::System.Drawing.Size(108, 26);
			this.shadowFactor.TabIndex = 2;
			this.shadowFactor.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip1.SetToolTip(this.shadowFactor, "Multiply the selected generator's frequency by this value to set the frequency of both outputs. This is the \"Factor\".");
			this.shadowFactor.Validating += new global::System.ComponentModel.CancelEventHandler(this.validShadowFactor);
			this.label9.AutoSize = true;
			this.label9.ForeColor = global::System.Drawing.Color.Red;
			this.label9.Location = new global::System.Drawing.Point(153, 32);
			this.label9.Name = "label9";
			this.label9.Size = new global::System.Drawing.Size(20, 20);
			this.label9.TabIndex = 0;
			this.label9.Text = "X";
			this.shadowGen.Location = new global::System.Drawing.Point(87, 29);
			this.shadowGen.Name = "shadowGen";
			this.shadowGen.Size = new global::System.Drawing.Size(57, 26);
			this.shadowGen.TabIndex = 1;
			this.shadowGen.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip1.SetToolTip(this.shadowGen, "Set both outputs to follow (shadow) this generator's output. Zero disables shadowing.");
			this.shadowGen.Validating += new global::System.ComponentModel.CancelEventHandler(this.validShadowGen);
			this.label8.AutoSize = true;
			this.label8.Location = new global::System.Drawing.Point(6, 32);
			this.label8.Name = "label8";
			this.label8.Size = new global::System.Drawing.Size(75, 20);
			this.label8.TabIndex = 0;
			this.label8.Text = "Ouput = (";
			this.stopWhenComplete.AutoSize = true;
			this.stopWhenComplete.Location = new global::System.Drawing.Point(388, 29);
			this.stopWhenComplete.Name = "stopWhenComplete";
			this.stopWhenComplete.Size = new global::System.Drawing.Size(180, 24);
			this.stopWhenComplete.TabIndex = 3;
			this.stopWhenComplete.Text = "Stop When Complete";
			this.toolTip1.SetToolTip(this.stopWhenComplete, "If selected, \"Run From\" and \"Run For\" will only function when the sequence has completed its cycle.");
			this.stopWhenComplete.UseVisualStyleBackColor = true;
			this.run_to_combo.FormattingEnabled = true;
			this.run_to_combo.Items.AddRange(new object[]
			{
				"Midnight",
				"00:15 am",
				"00:30 am",
				"00:45 am",
				"01:00 am",
				"01:15 am",
				"01:30 am",
				"01:45 am",
				"02:00 am",
				"02:15 am",
				"02:30 am",
				"02:45 am",
				"03:00 am",
				"03:15 am",
				"03:30 am",
				"03:45 am",
				"04:00 am",
				"04:15 am",
				"04:30 am",
				"04:45 am",
				"05:00 am",
				"05:15 am",
				"05:30 am",
				"05:45 am",
				"06:00 am",
				"06:15 am",
				"06:30 am",
				"06:45 am",
				"07:00 am",
				"07:15 am",
				"07:30 am",
				"07:45 am",
				"08:00 am",
				"08:15 am",
				"08:30 am",
				"08:45 am",
				"09:00 am",
				"09:15 am",
				"09:30 am",
				"09:45 am",
				"10:00 am",
				"10:15 am",
				"10:30 am",
				"10:45 am",
				"11:00 am",
				"11:15 am",
				"11:30 am",
				"11:45 am",
				"Midday",
				"12:15 pm",
				"12:30 pm",
				"12:45 pm",
				"01:00 pm",
				"01:15 pm",
				"01:30 pm",
				"01:45 pm",
				"02:00 pm",
				"02:15 pm",
				"02:30 pm",
				"02:45 pm",
				"03:00 pm",
				"03:15 pm",
				"03:30 pm",
				"03:45 pm",
				"04:00 pm",
				"04:15 pm",
				"04:30 pm",
				"04:45 pm",
				"05:00 pm",
				"05:15 pm",
				"05:30 pm",
				"05:45 pm",
				"06:00 pm",
				"06:15 pm",
				"06:30 pm",
				"06:45 pm",
				"07:00 pm",
				"07:15 pm",
				"07:30 pm",
				"07:45 pm",
				"08:00 pm",
				"08:15 pm",
				"08:30 pm",
				"08:45 pm",
				"09:00 pm",
				"09:15 pm",
				"09:30 pm",
				"09:45 pm",
				"10:00 pm",
				"10:15 pm",
				"10:30 pm",
				"10:45 pm",
				"11:00 pm",
				"11:00 pm",
				"11:15 pm",
				"11:30 pm",
				"11:45 pm"
			});
			this.run_to_combo.Location = new global::System.Drawing.Point(268, 25);
			this.run_to_combo.Name = "run_to_combo";
			this.run_to_combo.Size = new global::System.Drawing.Size(107, 28);
			this.run_to_combo.TabIndex = 2;
			this.toolTip1.SetToolTip(this.run_to_combo, "End time of child preset to run");
			this.run_from_combo.FormattingEnabled = true;
			this.run_from_combo.Items.AddRange(new object[]
			{
				"Midnight",
				"00:15 am",
				"00:30 am",
				"00:45 am",
				"01:00 am",
				"01:15 am",
				"01:30 am",
				"01:45 am",
				"02:00 am",
				"02:15 am",
				"02:30 am",
				"02:45 am",
				"03:00 am",
				"03:15 am",
				"03:30 am",
				"03:45 am",
				"04:00 am",
				"04:15 am",
				"04:30 am",
				"04:45 am",
				"05:00 am",
				"05:15 am",
				"05:30 am",
				"05:45 am",
				"06:00 am",
				"06:15 am",
				"06:30 am",
				"06:45 am",
				"07:00 am",
				"07:15 am",
				"07:30 am",
				"07:45 am",
				"08:00 am",
				"08:15 am",
				"08:30 am",
				"08:45 am",
				"09:00 am",
				"09:15 am",
				"09:30 am",
				"09:45 am",
				"10:00 am",
				"10:15 am",
				"10:30 am",
				"10:45 am",
				"11:00 am",
				"11:15 am",
				"11:30 am",
				"11:45 am",
				"Midday",
				"12:15 pm",
				"12:30 pm",
				"12:45 pm",
				"01:00 pm",
				"01:15 pm",
				"01:30 pm",
				"01:45 pm",
				"02:00 pm",
				"02:15 pm",
				"02:30 pm",
				"02:45 pm",
				"03:00 pm",
				"03:15 pm",
				"03:30 pm",
				"03:45 pm",
				"04:00 pm",
				"04:15 pm",
				"04:30 pm",
				"04:45 pm",
				"05:00 pm",
				"05:15 pm",
				"05:30 pm",
				"05:45 pm",
				"06:00 pm",
				"06:15 pm",
				"06:30 pm",
				"06:45 pm",
				"07:00 pm",
				"07:15 pm",
				"07:30 pm",
				"07:45 pm",
				"08:00 pm",
				"08:15 pm",
				"08:30 pm",
				"08:45 pm",
				"09:00 pm",
				"09:15 pm",
				"09:30 pm",
				"09:45 pm",
				"10:00 pm",
				"10:15 pm",
				"10:30 pm",
				"10:45 pm",
				"11:00 pm",
				"11:00 pm",
				"11:15 pm",
				"11:30 pm",
				"11:45 pm"
			});
			this.run_from_combo.Location = new global::System.Drawing.Point(121, 25);
			this.run_from_combo.Name = "run_from_combo";
			this.run_from_combo.Size = new global::System.Drawing.Size(107, 28);
			this.run_from_combo.TabIndex = 1;
			this.toolTip1.SetToolTip(this.run_from_combo, "Start time for child preset to run");
			this.run_from_combo.TextChanged += new global::System.EventHandler(this.validRunFrom);
			this.delay_minutes.Location = new global::System.Drawing.Point(403, 89);
			this.delay_minutes.Name = "delay_minutes";
			this.delay_minutes.Size = new global::System.Drawing.Size(82, 26);
			this.delay_minutes.TabIndex = 7;
			this.toolTip1.SetToolTip(this.delay_minutes, "Minutes to pause before program commences");
			this.delay_minutes.Validating += new global::System.ComponentModel.CancelEventHandler(this.validDelayMinutes);
			this.delay_hours.Location = new global::System.Drawing.Point(260, 89);
			this.delay_hours.Name = "delay_hours";
			this.delay_hours.Size = new global::System.Drawing.Size(82, 26);
			this.delay_hours.TabIndex = 6;
			this.toolTip1.SetToolTip(this.delay_hours, "Hours to pause before program commences");
			this.delay_hours.Validating += new global::System.ComponentModel.CancelEventHandler(this.validDelayHours);
			this.delay_days.Location = new global::System.Drawing.Point(121, 89);
			this.delay_days.Name = "delay_days";
			this.delay_days.Size = new global::System.Drawing.Size(82, 26);
			this.delay_days.TabIndex = 5;
			this.toolTip1.SetToolTip(this.delay_days, "Days to pause before program commences");
			this.delay_days.Validating += new global::System.ComponentModel.CancelEventHandler(this.validDelayDays);
			this.runForText.Location = new global::System.Drawing.Point(121, 57);
			this.runForText.Name = "runForText";
			this.runForText.Size = new global::System.Drawing.Size(82, 26);
			this.runForText.TabIndex = 4;
			this.toolTip1.SetToolTip(this.runForText, "Amount of time child preset runs in hours");
			this.runForText.Validating += new global::System.ComponentModel.CancelEventHandler(this.validRunFor);
			this.rampDownRate.Location = new global::System.Drawing.Point(182, 61);
			this.rampDownRate.Name = "rampDownRate";
			this.rampDownRate.Size = new global::System.Drawing.Size(73, 26);
			this.rampDownRate.TabIndex = 4;
			this.toolTip1.SetToolTip(this.rampDownRate, "Maximum frequency where amplitude is reduced");
			this.rampDownRate.Validating += new global::System.ComponentModel.CancelEventHandler(this.validRampDownRate);
			this.rampUpRate.Location = new global::System.Drawing.Point(182, 29);
			this.rampUpRate.Name = "rampUpRate";
			this.rampUpRate.Size = new global::System.Drawing.Size(73, 26);
			this.rampUpRate.TabIndex = 2;
			this.toolTip1.SetToolTip(this.rampUpRate, "Maximum frequency where amplitude is reduced");
			this.rampUpRate.Validating += new global::System.ComponentModel.CancelEventHandler(this.validRampUpRate);
			this.repeatChainText.Location = new global::System.Drawing.Point(157, 121);
			this.repeatChainText.Name = "repeatChainText";
			this.repeatChainText.Size = new global::System.Drawing.Size(68, 26);
			this.repeatChainText.TabIndex = 23;
			this.toolTip1.SetToolTip(this.repeatChainText, "Number of times entire chained preset repeats");
			this.repeatChainText.Validating += new global::System.ComponentModel.CancelEventHandler(this.validRepeatChain);
			this.repeatProgram.Location = new global::System.Drawing.Point(157, 57);
			this.repeatProgram.Name = "repeatProgram";
			this.repeatProgram.Size = new global::System.Drawing.Size(68, 26);
			this.repeatProgram.TabIndex = 21;
			this.toolTip1.SetToolTip(this.repeatProgram, "Number of times each program repeats");
			this.repeatProgram.Validating += new global::System.ComponentModel.CancelEventHandler(this.validRepeatProgram);
			this.repeatFrequency.Location = new global::System.Drawing.Point(157, 25);
			this.repeatFrequency.Name = "repeatFrequency";
			this.repeatFrequency.Size = new global::System.Drawing.Size(68, 26);
			this.repeatFrequency.TabIndex = 20;
			this.toolTip1.SetToolTip(this.repeatFrequency, "Number of times each frequency repeats");
			this.repeatFrequency.Validating += new global::System.ComponentModel.CancelEventHandler(this.validRepeatFrequency);
			this.repeatChainLabel.AutoSize = true;
			this.repeatChainLabel.Location = new global::System.Drawing.Point(6, 124);
			this.repeatChainLabel.Name = "repeatChainLabel";
			this.repeatChainLabel.Size = new global::System.Drawing.Size(107, 20);
			this.repeatChainLabel.TabIndex = 16;
			this.repeatChainLabel.Text = "Repeat Chain";
			this.toolTip1.SetToolTip(this.repeatChainLabel, "The number of times the entire chain repeats");
			this.mwTissue.AutoSize = true;
			this.mwTissue.Location = new global::System.Drawing.Point(242, 155);
			this.mwTissue.Name = "mwTissue";
			this.mwTissue.Size = new global::System.Drawing.Size(309, 24);
			this.mwTissue.TabIndex = 32;
			this.mwTissue.Text = "Apply Tissue Factor to MW Frequencies";
			this.toolTip1.SetToolTip(this.mwTissue, "*Experimental* Fields move slower through tissue. This factor alters all MW frequencies to compensate.");
			this.mwTissue.UseVisualStyleBackColor = true;
			this.mwTissue.Click += new global::System.EventHandler(this.validMwTissue);
			this.dnaTissue.AutoSize = true;
			this.dnaTissue.Location = new global::System.Drawing.Point(242, 123);
			this.dnaTissue.Name = "dnaTissue";
			this.dnaTissue.Size = new global::System.Drawing.Size(315, 24);
			this.dnaTissue.TabIndex = 31;
			this.dnaTissue.Text = "Apply Tissue Factor to DNA Frequencies";
			this.toolTip1.SetToolTip(this.dnaTissue, "*Experimental* Fields move slower through tissue. This factor alters all DNA frequencies to compensate.");
			this.dnaTissue.UseVisualStyleBackColor = true;
			this.dnaTissue.Click += new global::System.EventHandler(this.validDnaTissue);
			this.packingOut1.Location = new global::System.Drawing.Point(296, 57);
			this.packingOut1.Name = "packingOut1";
			this.packingOut1.Size = new global::System.Drawing.Size(71, 26);
			this.packingOut1.TabIndex = 27;
			this.toolTip1.SetToolTip(this.packingOut1, "This frequency runs on Out 1 after each program frequency.");
			this.packingOut1.Validating += new global::System.ComponentModel.CancelEventHandler(this.validPackingOut1);
			this.packingOut2.Location = new global::System.Drawing.Point(373, 57);
			this.packingOut2.Name = "packingOut2";
			this.packingOut2.Size = new global::System.Drawing.Size(71, 26);
			this.packingOut2.TabIndex = 28;
			this.toolTip1.SetToolTip(this.packingOut2, "This frequency runs on Out 2 after each program frequency.");
			this.packingOut2.Validating += new global::System.ComponentModel.CancelEventHandler(this.validPackingOut2);
			this.gateMsOn.Location = new global::System.Drawing.Point(123, 197);
			this.gateMsOn.Name = "gateMsOn";
			this.gateMsOn.Size = new global::System.Drawing.Size(68, 26);
			this.gateMsOn.TabIndex = 11;
			this.toolTip1.SetToolTip(this.gateMsOn, "Milliseconds to set gate ON, for GenX only");
			this.gateMsOn.Validating += new global::System.ComponentModel.CancelEventHandler(this.validGateMsOn);
			this.gateMsOff.Location = new global::System.Drawing.Point(261, 197);
			this.gateMsOff.Name = "gateMsOff";
			this.gateMsOff.Size = new global::System.Drawing.Size(68, 26);
			this.gateMsOff.TabIndex = 12;
			this.toolTip1.SetToolTip(this.gateMsOff, "Milliseconds to set gate OFF, for GenX only");
			this.gateMsOff.Validating += new global::System.ComponentModel.CancelEventHandler(this.validGateMsOff);
			this.out1Harmonic.FormattingEnabled = true;
			this.out1Harmonic.Items.AddRange(new object[]
			{
				"8x",
				"Octave",
				"Decade",
				"Fibonacci",
				"Golden Ratio",
				"Odd",
				"Natural Log*",
				"Scalar*"
			});
			this.out1Harmonic.Location = new global::System.Drawing.Point(29, 120);
			this.out1Harmonic.Name = "out1Harmonic";
			this.out1Harmonic.Size = new global::System.Drawing.Size(124, 28);
			this.out1Harmonic.TabIndex = 5;
			this.toolTip1.SetToolTip(this.out1Harmonic, "Apply this type of harmonic / subharmonic is frequency is outside limits. * indicates experimental.");
			this.out1Harmonic.Validating += new global::System.ComponentModel.CancelEventHandler(this.validOut1Harmonic);
			this.out2Harmonic.FormattingEnabled = true;
			this.out2Harmonic.Items.AddRange(new object[]
			{
				"8x",
				"Octave",
				"Decade",
				"Fibonacci",
				"Golden Ratio",
				"Odd",
				"Natural Log*",
				"Scalar*"
			});
			this.out2Harmonic.Location = new global::System.Drawing.Point(165, 120);
			this.out2Harmonic.Name = "out2Harmonic";
			this.out2Harmonic.Size = new global::System.Drawing.Size(124, 28);
			this.out2Harmonic.TabIndex = 6;
			this.toolTip1.SetToolTip(this.out2Harmonic, "Apply this type of harmonic / subharmonic is frequency is outside limits. * indicates experimental.");
			this.out2Harmonic.Validating += new global::System.ComponentModel.CancelEventHandler(this.validOut2Harmonic);
			this.presetGroup.Controls.Add(this.run_to_label);
			this.presetGroup.Controls.Add(this.timeText);
			this.presetGroup.Controls.Add(this.timeLabel);
			this.presetGroup.Controls.Add(this.presetNameText);
			this.presetGroup.Controls.Add(this.presetNameLabel);
			this.presetGroup.Location = new global::System.Drawing.Point(6, 6);
			this.presetGroup.Name = "presetGroup";
			this.presetGroup.Size = new global::System.Drawing.Size(573, 258);
			this.presetGroup.TabIndex = 6;
			this.presetGroup.TabStop = false;
			this.presetGroup.Text = "Preset Settings";
			this.run_to_label.AutoSize = true;
			this.run_to_label.Location = new global::System.Drawing.Point(6, 24);
			this.run_to_label.Name = "run_to_label";
			this.run_to_label.Size = new global::System.Drawing.Size(0, 20);
			this.run_to_label.TabIndex = 12;
			this.timeLabel.AutoSize = true;
			this.timeLabel.Location = new global::System.Drawing.Point(8, 60);
			this.timeLabel.Name = "timeLabel";
			this.timeLabel.Size = new global::System.Drawing.Size(43, 20);
			this.timeLabel.TabIndex = 6;
			this.timeLabel.Text = "Time";
			this.presetNameLabel.AutoSize = true;
			this.presetNameLabel.Location = new global::System.Drawing.Point(6, 28);
			this.presetNameLabel.Name = "presetNameLabel";
			this.presetNameLabel.Size = new global::System.Drawing.Size(51, 20);
			this.presetNameLabel.TabIndex = 1;
			this.presetNameLabel.Text = "Name";
			this.importPresetDialog.DefaultExt = "txt";
			this.importPresetDialog.Filter = "Spooky Preset (*.txt)|*.txt";
			this.importPresetDialog.Multiselect = true;
			this.repeatSequenceLabel.AutoSize = true;
			this.repeatSequenceLabel.Location = new global::System.Drawing.Point(6, 92);
			this.repeatSequenceLabel.Name = "repeatSequenceLabel";
			this.repeatSequenceLabel.Size = new global::System.Drawing.Size(139, 20);
			this.repeatSequenceLabel.TabIndex = 0;
			this.repeatSequenceLabel.Text = "Repeat Sequence";
			this.frequencyMultiplierLabel.AutoSize = true;
			this.frequencyMultiplierLabel.Location = new global::System.Drawing.Point(6, 188);
			this.frequencyMultiplierLabel.Name = "frequencyMultiplierLabel";
			this.frequencyMultiplierLabel.Size = new global::System.Drawing.Size(150, 20);
			this.frequencyMultiplierLabel.TabIndex = 5;
			this.frequencyMultiplierLabel.Text = "Frequency Multiplier";
			this.dwellMultiplierLabel.AutoSize = true;
			this.dwellMultiplierLabel.Location = new global::System.Drawing.Point(6, 156);
			this.dwellMultiplierLabel.Name = "dwellMultiplierLabel";
			this.dwellMultiplierLabel.Size = new global::System.Drawing.Size(113, 20);
			this.dwellMultiplierLabel.TabIndex = 2;
			this.dwellMultiplierLabel.Text = "Dwell Multiplier";
			this.runTimeLabel.Anchor = (global::System.Windows.Forms.AnchorStyles)(global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left);
			this.runTimeLabel.ForeColor = global::System.Drawing.SystemColors.ControlText;
			this.runTimeLabel.Location = new global::System.Drawing.Point(-1, 409);
			this.runTimeLabel.Name = "runTimeLabel";
			this.runTimeLabel.Size = new global::System.Drawing.Size(302, 21);
			this.runTimeLabel.TabIndex = 8;
			this.runTimeLabel.TextAlign = global::System.Drawing.ContentAlignment.TopRight;
			this.presetCountLabel.Anchor = (global::System.Windows.Forms.AnchorStyles)(global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left);
			this.presetCountLabel.Location = new global::System.Drawing.Point(-1, 390);
			this.presetCountLabel.Name = "presetCountLabel";
			this.presetCountLabel.Size = new global::System.Drawing.Size(302, 21);
			this.presetCountLabel.TabIndex = 9;
			this.presetCountLabel.TextAlign = global::System.Drawing.ContentAlignment.TopRight;
			this.msgLabel.Anchor = (global::System.Windows.Forms.AnchorStyles)(global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right);
			this.msgLabel.Font = new global::System.Drawing.Font("Arial", 9f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
			this.msgLabel.ForeColor = global::System.Drawing.SystemColors.HotTrack;
			this.msgLabel.Location = new global::System.Drawing.Point(145, 42);
			this.msgLabel.Name = "msgLabel";
			this.msgLabel.Size = new global::System.Drawing.Size(815, 18);
			this.msgLabel.TabIndex = 13;
			this.msgLabel.TextAlign = global::System.Drawing.ContentAlignment.TopRight;
			this.selectionLabel.Anchor = (global::System.Windows.Forms.AnchorStyles)(global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right);
			this.selectionLabel.Font = new global::System.Drawing.Font("Arial", 9f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
			this.selectionLabel.ForeColor = global::System.Drawing.SystemColors.ControlDarkDark;
			this.selectionLabel.Location = new global::System.Drawing.Point(346, 369);
			this.selectionLabel.Name = "selectionLabel";
			this.selectionLabel.Size = new global::System.Drawing.Size(633, 61);
			this.selectionLabel.TabIndex = 14;
			this.tabControl.Anchor = (global::System.Windows.Forms.AnchorStyles)(global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right);
			this.tabControl.Controls.Add(this.tab_preset);
			this.tabControl.Controls.Add(this.tab_notes);
			this.tabControl.Controls.Add(this.tab_program);
			this.tabControl.Controls.Add(this.tab_signal);
			this.tabControl.Controls.Add(this.tab_wobble);
			this.tabControl.Controls.Add(this.tab_schedule);
			this.tabControl.Controls.Add(this.tab_contact);
			this.tabControl.Controls.Add(this.tab_freq_limits);
			this.tabControl.Controls.Add(this.tab_shadow);
			this.tabControl.Location = new global::System.Drawing.Point(345, 63);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new global::System.Drawing.Size(639, 303);
			this.tabControl.TabIndex = 2;
			this.tab_preset.BackColor = global::System.Drawing.Color.Transparent;
			this.tab_preset.Controls.Add(this.presetGroup);
			this.tab_preset.Location = new global::System.Drawing.Point(4, 29);
			this.tab_preset.Name = "tab_preset";
			this.tab_preset.Padding = new global::System.Windows.Forms.Padding(3);
			this.tab_preset.Size = new global::System.Drawing.Size(631, 270);
			this.tab_preset.TabIndex = 0;
			this.tab_preset.Text = "Preset";
			this.tab_preset.UseVisualStyleBackColor = true;
			this.tab_notes.BackColor = global::System.Drawing.Color.Transparent;
			this.tab_notes.Controls.Add(this.notesGroup);
			this.tab_notes.Location = new global::System.Drawing.Point(4, 29);
			this.tab_notes.Name = "tab_notes";
			this.tab_notes.Size = new global::System.Drawing.Size(631, 270);
			this.tab_notes.TabIndex = 2;
			this.tab_notes.Text = "Notes";
			this.tab_notes.UseVisualStyleBackColor = true;
			this.notesGroup.Anchor = (global::System.Windows.Forms.AnchorStyles)(global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right);
			this.notesGroup.Controls.Add(this.notesText);
			this.notesGroup.Location = new global::System.Drawing.Point(6, 6);
			this.notesGroup.Name = "notesGroup";
			this.notesGroup.Size = new global::System.Drawing.Size(622, 261);
			this.notesGroup.TabIndex = 8;
			this.notesGroup.TabStop = false;
			this.notesGroup.Text = "Notes";
			this.tab_program.BackColor = global::System.Drawing.Color.Transparent;
			this.tab_program.Controls.Add(this.programGroup);
			this.tab_program.Location = new global::System.Drawing.Point(4, 29);
			this.tab_program.Name = "tab_program";
			this.tab_program.Size = new global::System.Drawing.Size(631, 270);
			this.tab_program.TabIndex = 6;
			this.tab_program.Text = "Program";
			this.tab_program.UseVisualStyleBackColor = true;
			this.programGroup.Controls.Add(this.label29);
			this.programGroup.Controls.Add(this.label28);
			this.programGroup.Controls.Add(this.packingOut2);
			this.programGroup.Controls.Add(this.packingOut1);
			this.programGroup.Controls.Add(this.dnaTissue);
			this.programGroup.Controls.Add(this.mwTissue);
			this.programGroup.Controls.Add(this.repeatFrequency);
			this.programGroup.Controls.Add(this.label27);
			this.programGroup.Controls.Add(this.repeatProgram);
			this.programGroup.Controls.Add(this.label5);
			this.programGroup.Controls.Add(this.repeatChainText);
			this.programGroup.Controls.Add(this.repeatChainLabel);
			this.programGroup.Controls.Add(this.spacerCheck);
			this.programGroup.Controls.Add(this.label7);
			this.programGroup.Controls.Add(this.spacerDwell);
			this.programGroup.Controls.Add(this.label6);
			this.programGroup.Controls.Add(this.sortFrequenciesCombo);
			this.programGroup.Controls.Add(this.frequencyMultiplierText);
			this.programGroup.Controls.Add(this.removeDuplicateCheck);
			this.programGroup.Controls.Add(this.duplicateTolerance);
			this.programGroup.Controls.Add(this.label33);
			this.programGroup.Controls.Add(this.dwellMultiplierLabel);
			this.programGroup.Controls.Add(this.dwellMultiplierText);
			this.programGroup.Controls.Add(this.frequencyMultiplierLabel);
			this.programGroup.Controls.Add(this.repeatSequenceText);
			this.programGroup.Controls.Add(this.repeatSequenceLabel);
			this.programGroup.Location = new global::System.Drawing.Point(6, 6);
			this.programGroup.Name = "programGroup";
			this.programGroup.Size = new global::System.Drawing.Size(622, 249);
			this.programGroup.TabIndex = 0;
			this.programGroup.TabStop = false;
			this.programGroup.Text = "Program Setting";
			this.label29.AutoSize = true;
			this.label29.Location = new global::System.Drawing.Point(381, 28);
			this.label29.Name = "label29";
			this.label29.Size = new global::System.Drawing.Size(48, 20);
			this.label29.TabIndex = 26;
			this.label29.Text = "Out 2";
			this.label28.AutoSize = true;
			this.label28.Location = new global::System.Drawing.Point(308, 28);
			this.label28.Name = "label28";
			this.label28.Size = new global::System.Drawing.Size(48, 20);
			this.label28.TabIndex = 25;
			this.label28.Text = "Out 1";
			this.label27.AutoSize = true;
			this.label27.Location = new global::System.Drawing.Point(6, 28);
			this.label27.Name = "label27";
			this.label27.Size = new global::System.Drawing.Size(141, 20);
			this.label27.TabIndex = 19;
			this.label27.Text = "Repeat Frequency";
			this.label5.AutoSize = true;
			this.label5.Location = new global::System.Drawing.Point(6, 60);
			this.label5.Name = "label5";
			this.label5.Size = new global::System.Drawing.Size(126, 20);
			this.label5.TabIndex = 17;
			this.label5.Text = "Repeat Program";
			this.label7.AutoSize = true;
			this.label7.Location = new global::System.Drawing.Point(505, 28);
			this.label7.Name = "label7";
			this.label7.Size = new global::System.Drawing.Size(69, 20);
			this.label7.TabIndex = 14;
			this.label7.Text = "seconds";
			this.label6.AutoSize = true;
			this.label6.Location = new global::System.Drawing.Point(450, 60);
			this.label6.Name = "label6";
			this.label6.Size = new global::System.Drawing.Size(52, 20);
			this.label6.TabIndex = 12;
			this.label6.Text = "Hz for";
			this.tab_signal.BackColor = global::System.Drawing.Color.Transparent;
			this.tab_signal.Controls.Add(this.signalGroup);
			this.tab_signal.Location = new global::System.Drawing.Point(4, 29);
			this.tab_signal.Name = "tab_signal";
			this.tab_signal.Padding = new global::System.Windows.Forms.Padding(3);
			this.tab_signal.Size = new global::System.Drawing.Size(631, 270);
			this.tab_signal.TabIndex = 1;
			this.tab_signal.Text = "Signal & Gating";
			this.tab_signal.UseVisualStyleBackColor = true;
			this.signalGroup.Controls.Add(this.label32);
			this.signalGroup.Controls.Add(this.label31);
			this.signalGroup.Controls.Add(this.gateMsOff);
			this.signalGroup.Controls.Add(this.label30);
			this.signalGroup.Controls.Add(this.gateOnOff);
			this.signalGroup.Controls.Add(this.gateMsOn);
			this.signalGroup.Controls.Add(this.gateHz);
			this.signalGroup.Controls.Add(this.modulateCheck);
			this.signalGroup.Controls.Add(this.lockCheck);
			this.signalGroup.Controls.Add(this.amplitude2Text);
			this.signalGroup.Controls.Add(this.label3);
			this.signalGroup.Controls.Add(this.label2);
			this.signalGroup.Controls.Add(this.amplitudeUnit);
			this.signalGroup.Controls.Add(this.dutyUnit);
			this.signalGroup.Controls.Add(this.gate2Check);
			this.signalGroup.Controls.Add(this.gate1Check);
			this.signalGroup.Controls.Add(this.hzLabel);
			this.signalGroup.Controls.Add(this.gateText);
			this.signalGroup.Controls.Add(this.phase2Text);
			this.signalGroup.Controls.Add(this.phase1Text);
			this.signalGroup.Controls.Add(this.phaseAngleLabel);
			this.signalGroup.Controls.Add(this.offset2Text);
			this.signalGroup.Controls.Add(this.offset1Text);
			this.signalGroup.Controls.Add(this.offsetLabel);
			this.signalGroup.Controls.Add(this.out2Label);
			this.signalGroup.Controls.Add(this.out1Label);
			this.signalGroup.Controls.Add(this.amplitudeText);
			this.signalGroup.Controls.Add(this.dutyText);
			this.signalGroup.Controls.Add(this.ampLabel);
			this.signalGroup.Controls.Add(this.dutyCycleLabel);
			this.signalGroup.Location = new global::System.Drawing.Point(6, 6);
			this.signalGroup.Name = "signalGroup";
			this.signalGroup.Size = new global::System.Drawing.Size(571, 233);
			this.signalGroup.TabIndex = 19;
			this.signalGroup.TabStop = false;
			this.signalGroup.Text = "Signal Settings";
			this.label32.AutoSize = true;
			this.label32.Location = new global::System.Drawing.Point(11, 168);
			this.label32.Name = "label32";
			this.label32.Size = new global::System.Drawing.Size(57, 20);
			this.label32.TabIndex = 29;
			this.label32.Text = "Gating";
			this.label31.AutoSize = true;
			this.label31.Location = new global::System.Drawing.Point(335, 200);
			this.label31.Name = "label31";
			this.label31.Size = new global::System.Drawing.Size(59, 20);
			this.label31.TabIndex = 28;
			this.label31.Text = "mS Off";
			this.label30.AutoSize = true;
			this.label30.Location = new global::System.Drawing.Point(197, 200);
			this.label30.Name = "label30";
			this.label30.Size = new global::System.Drawing.Size(58, 20);
			this.label30.TabIndex = 26;
			this.label30.Text = "mS On";
			this.gateOnOff.AutoSize = true;
			this.gateOnOff.Location = new global::System.Drawing.Point(103, 204);
			this.gateOnOff.Name = "gateOnOff";
			this.gateOnOff.Size = new global::System.Drawing.Size(14, 13);
			this.gateOnOff.TabIndex = 10;
			this.gateOnOff.TabStop = true;
			this.gateOnOff.UseVisualStyleBackColor = true;
			this.gateOnOff.CheckedChanged += new global::System.EventHandler(this.validGateOnOff);
			this.gateHz.AutoSize = true;
			this.gateHz.Location = new global::System.Drawing.Point(103, 172);
			this.gateHz.Name = "gateHz";
			this.gateHz.Size = new global::System.Drawing.Size(14, 13);
			this.gateHz.TabIndex = 8;
			this.gateHz.TabStop = true;
			this.gateHz.UseVisualStyleBackColor = true;
			this.gateHz.CheckedChanged += new global::System.EventHandler(this.validGateHz);
			this.label3.AutoSize = true;
			this.label3.Location = new global::System.Drawing.Point(373, 133);
			this.label3.Name = "label3";
			this.label3.Size = new global::System.Drawing.Size(14, 20);
			this.label3.TabIndex = 17;
			this.label3.Text = "°";
			this.label2.AutoSize = true;
			this.label2.Location = new global::System.Drawing.Point(373, 101);
			this.label2.Name = "label2";
			this.label2.Size = new global::System.Drawing.Size(23, 20);
			this.label2.TabIndex = 13;
			this.label2.Text = "%";
			this.amplitudeUnit.AutoSize = true;
			this.amplitudeUnit.Location = new global::System.Drawing.Point(373, 69);
			this.amplitudeUnit.Name = "amplitudeUnit";
			this.amplitudeUnit.Size = new global::System.Drawing.Size(20, 20);
			this.amplitudeUnit.TabIndex = 8;
			this.amplitudeUnit.Text = "V";
			this.dutyUnit.AutoSize = true;
			this.dutyUnit.Location = new global::System.Drawing.Point(373, 37);
			this.dutyUnit.Name = "dutyUnit";
			this.dutyUnit.Size = new global::System.Drawing.Size(23, 20);
			this.dutyUnit.TabIndex = 19;
			this.dutyUnit.Text = "%";
			this.hzLabel.AutoSize = true;
			this.hzLabel.Location = new global::System.Drawing.Point(197, 168);
			this.hzLabel.Name = "hzLabel";
			this.hzLabel.Size = new global::System.Drawing.Size(69, 20);
			this.hzLabel.TabIndex = 20;
			this.hzLabel.Text = "Hz Gate";
			this.phaseAngleLabel.AutoSize = true;
			this.phaseAngleLabel.Location = new global::System.Drawing.Point(11, 133);
			this.phaseAngleLabel.Name = "phaseAngleLabel";
			this.phaseAngleLabel.Size = new global::System.Drawing.Size(99, 20);
			this.phaseAngleLabel.TabIndex = 14;
			this.phaseAngleLabel.Text = "Phase Angle";
			this.offsetLabel.AutoSize = true;
			this.offsetLabel.Location = new global::System.Drawing.Point(11, 101);
			this.offsetLabel.Name = "offsetLabel";
			this.offsetLabel.Size = new global::System.Drawing.Size(53, 20);
			this.offsetLabel.TabIndex = 10;
			this.offsetLabel.Text = "Offset";
			this.out2Label.AutoSize = true;
			this.out2Label.Location = new global::System.Drawing.Point(291, 13);
			this.out2Label.Name = "out2Label";
			this.out2Label.Size = new global::System.Drawing.Size(48, 20);
			this.out2Label.TabIndex = 2;
			this.out2Label.Text = "Out 2";
			this.out1Label.AutoSize = true;
			this.out1Label.Location = new global::System.Drawing.Point(153, 13);
			this.out1Label.Name = "out1Label";
			this.out1Label.Size = new global::System.Drawing.Size(48, 20);
			this.out1Label.TabIndex = 1;
			this.out1Label.Text = "Out 1";
			this.ampLabel.AutoSize = true;
			this.ampLabel.Location = new global::System.Drawing.Point(11, 69);
			this.ampLabel.Name = "ampLabel";
			this.ampLabel.Size = new global::System.Drawing.Size(80, 20);
			this.ampLabel.TabIndex = 5;
			this.ampLabel.Text = "Amplitude";
			this.dutyCycleLabel.AutoSize = true;
			this.dutyCycleLabel.Location = new global::System.Drawing.Point(11, 37);
			this.dutyCycleLabel.Name = "dutyCycleLabel";
			this.dutyCycleLabel.Size = new global::System.Drawing.Size(84, 20);
			this.dutyCycleLabel.TabIndex = 2;
			this.dutyCycleLabel.Text = "Duty Cycle";
			this.tab_wobble.BackColor = global::System.Drawing.Color.Transparent;
			this.tab_wobble.Controls.Add(this.wobbleGroup);
			this.tab_wobble.Location = new global::System.Drawing.Point(4, 29);
			this.tab_wobble.Name = "tab_wobble";
			this.tab_wobble.Size = new global::System.Drawing.Size(631, 270);
			this.tab_wobble.TabIndex = 5;
			this.tab_wobble.Text = "Wobble";
			this.tab_wobble.UseVisualStyleBackColor = true;
			this.wobbleGroup.Controls.Add(this.wobbleFrequencyStepsText);
			this.wobbleGroup.Controls.Add(this.label4);
			this.wobbleGroup.Controls.Add(this.wobbleFrequencyPercentText);
			this.wobbleGroup.Controls.Add(this.wobbleAmplitudeStepsText);
			this.wobbleGroup.Controls.Add(this.pc1);
			this.wobbleGroup.Controls.Add(this.wobbleAmplitudePercentText);
			this.wobbleGroup.Controls.Add(this.wobbleHarmonicCombo);
			this.wobbleGroup.Controls.Add(this.wobbleFrequencyCombo);
			this.wobbleGroup.Controls.Add(this.wobbleAmplitudeCombo);
			this.wobbleGroup.Controls.Add(this.wob_harm_label);
			this.wobbleGroup.Controls.Add(this.wob_freq_label);
			this.wobbleGroup.Controls.Add(this.wob_amp_label);
			this.wobbleGroup.Controls.Add(this.stepsLabel);
			this.wobbleGroup.Cursor = global::System.Windows.Forms.Cursors.Default;
			this.wobbleGroup.Location = new global::System.Drawing.Point(6, 6);
			this.wobbleGroup.Name = "wobbleGroup";
			this.wobbleGroup.Size = new global::System.Drawing.Size(522, 172);
			this.wobbleGroup.TabIndex = 0;
			this.wobbleGroup.TabStop = false;
			this.wobbleGroup.Text = "Wobble Settings";
			this.label4.AutoSize = true;
			this.label4.Location = new global::System.Drawing.Point(418, 70);
			this.label4.Name = "label4";
			this.label4.Size = new global::System.Drawing.Size(23, 20);
			this.label4.TabIndex = 8;
			this.label4.Text = "%";
			this.pc1.AutoSize = true;
			this.pc1.Location = new global::System.Drawing.Point(418, 38);
			this.pc1.Name = "pc1";
			this.pc1.Size = new global::System.Drawing.Size(23, 20);
			this.pc1.TabIndex = 3;
			this.pc1.Text = "%";
			this.wob_harm_label.AutoSize = true;
			this.wob_harm_label.Location = new global::System.Drawing.Point(6, 102);
			this.wob_harm_label.Name = "wob_harm_label";
			this.wob_harm_label.Size = new global::System.Drawing.Size(135, 20);
			this.wob_harm_label.TabIndex = 10;
			this.wob_harm_label.Text = "Harmonic Wobble";
			this.wob_freq_label.AutoSize = true;
			this.wob_freq_label.Location = new global::System.Drawing.Point(6, 70);
			this.wob_freq_label.Name = "wob_freq_label";
			this.wob_freq_label.Size = new global::System.Drawing.Size(142, 20);
			this.wob_freq_label.TabIndex = 5;
			this.wob_freq_label.Text = "Frequency Wobble";
			this.wob_amp_label.AutoSize = true;
			this.wob_amp_label.Location = new global::System.Drawing.Point(6, 38);
			this.wob_amp_label.Name = "wob_amp_label";
			this.wob_amp_label.Size = new global::System.Drawing.Size(138, 20);
			this.wob_amp_label.TabIndex = 0;
			this.wob_amp_label.Text = "Amplitude Wobble";
			this.stepsLabel.AutoSize = true;
			this.stepsLabel.Location = new global::System.Drawing.Point(453, 14);
			this.stepsLabel.Name = "stepsLabel";
			this.stepsLabel.Size = new global::System.Drawing.Size(51, 20);
			this.stepsLabel.TabIndex = 6;
			this.stepsLabel.Text = "Steps";
			this.stepsLabel.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
			this.tab_schedule.Controls.Add(this.label24);
			this.tab_schedule.Controls.Add(this.delay_minutes);
			this.tab_schedule.Controls.Add(this.label23);
			this.tab_schedule.Controls.Add(this.delay_hours);
			this.tab_schedule.Controls.Add(this.label22);
			this.tab_schedule.Controls.Add(this.delay_days);
			this.tab_schedule.Controls.Add(this.label21);
			this.tab_schedule.Controls.Add(this.hoursLabel);
			this.tab_schedule.Controls.Add(this.runForText);
			this.tab_schedule.Controls.Add(this.runForLabel);
			this.tab_schedule.Controls.Add(this.label20);
			this.tab_schedule.Controls.Add(this.stopWhenComplete);
			this.tab_schedule.Controls.Add(this.run_to_combo);
			this.tab_schedule.Controls.Add(this.run_from_combo);
			this.tab_schedule.Controls.Add(this.run_from_label);
			this.tab_schedule.Location = new global::System.Drawing.Point(4, 29);
			this.tab_schedule.Name = "tab_schedule";
			this.tab_schedule.Padding = new global::System.Windows.Forms.Padding(3);
			this.tab_schedule.Size = new global::System.Drawing.Size(631, 270);
			this.tab_schedule.TabIndex = 8;
			this.tab_schedule.Text = "Schedule";
			this.tab_schedule.UseVisualStyleBackColor = true;
			this.label24.AutoSize = true;
			this.label24.Location = new global::System.Drawing.Point(491, 92);
			this.label24.Name = "label24";
			this.label24.Size = new global::System.Drawing.Size(65, 20);
			this.label24.TabIndex = 31;
			this.label24.Text = "Minutes";
			this.label23.AutoSize = true;
			this.label23.Location = new global::System.Drawing.Point(346, 92);
			this.label23.Name = "label23";
			this.label23.Size = new global::System.Drawing.Size(52, 20);
			this.label23.TabIndex = 29;
			this.label23.Text = "Hours";
			this.label22.AutoSize = true;
			this.label22.Location = new global::System.Drawing.Point(207, 92);
			this.label22.Name = "label22";
			this.label22.Size = new global::System.Drawing.Size(45, 20);
			this.label22.TabIndex = 27;
			this.label22.Text = "Days";
			this.label21.AutoSize = true;
			this.label21.Location = new global::System.Drawing.Point(6, 92);
			this.label21.Name = "label21";
			this.label21.Size = new global::System.Drawing.Size(62, 20);
			this.label21.TabIndex = 25;
			this.label21.Text = "Start In";
			this.hoursLabel.AutoSize = true;
			this.hoursLabel.Location = new global::System.Drawing.Point(207, 60);
			this.hoursLabel.Name = "hoursLabel";
			this.hoursLabel.Size = new global::System.Drawing.Size(52, 20);
			this.hoursLabel.TabIndex = 24;
			this.hoursLabel.Text = "Hours";
			this.runForLabel.AutoSize = true;
			this.runForLabel.Location = new global::System.Drawing.Point(6, 60);
			this.runForLabel.Name = "runForLabel";
			this.runForLabel.Size = new global::System.Drawing.Size(67, 20);
			this.runForLabel.TabIndex = 23;
			this.runForLabel.Text = "Run For";
			this.label20.AutoSize = true;
			this.label20.Location = new global::System.Drawing.Point(237, 29);
			this.label20.Name = "label20";
			this.label20.Size = new global::System.Drawing.Size(23, 20);
			this.label20.TabIndex = 18;
			this.label20.Text = "to";
			this.run_from_label.AutoSize = true;
			this.run_from_label.Location = new global::System.Drawing.Point(6, 28);
			this.run_from_label.Name = "run_from_label";
			this.run_from_label.Size = new global::System.Drawing.Size(80, 20);
			this.run_from_label.TabIndex = 17;
			this.run_from_label.Text = "Run From";
			this.tab_contact.BackColor = global::System.Drawing.Color.Transparent;
			this.tab_contact.Controls.Add(this.contactGroup);
			this.tab_contact.Location = new global::System.Drawing.Point(4, 29);
			this.tab_contact.Name = "tab_contact";
			this.tab_contact.Size = new global::System.Drawing.Size(631, 270);
			this.tab_contact.TabIndex = 3;
			this.tab_contact.Text = "Contact";
			this.tab_contact.UseVisualStyleBackColor = true;
			this.contactGroup.Controls.Add(this.rampUpRate);
			this.contactGroup.Controls.Add(this.rampDownRate);
			this.contactGroup.Controls.Add(this.label26);
			this.contactGroup.Controls.Add(this.label25);
			this.contactGroup.Controls.Add(this.reduceLabel);
			this.contactGroup.Controls.Add(this.reduceLimitText);
			this.contactGroup.Controls.Add(this.reduceCheck);
			this.contactGroup.Controls.Add(this.ramp2Check);
			this.contactGroup.Controls.Add(this.ramp1Check);
			this.contactGroup.Location = new global::System.Drawing.Point(6, 6);
			this.contactGroup.Name = "contactGroup";
			this.contactGroup.Size = new global::System.Drawing.Size(430, 134);
			this.contactGroup.TabIndex = 9;
			this.contactGroup.TabStop = false;
			this.contactGroup.Text = "Contact Mode Settings";
			this.label26.AutoSize = true;
			this.label26.Location = new global::System.Drawing.Point(277, 32);
			this.label26.Name = "label26";
			this.label26.Size = new global::System.Drawing.Size(60, 20);
			this.label26.TabIndex = 9;
			this.label26.Text = "V / Sec";
			this.label25.AutoSize = true;
			this.label25.Location = new global::System.Drawing.Point(277, 64);
			this.label25.Name = "label25";
			this.label25.Size = new global::System.Drawing.Size(60, 20);
			this.label25.TabIndex = 8;
			this.label25.Text = "V / Sec";
			this.reduceLabel.AutoSize = true;
			this.reduceLabel.Location = new global::System.Drawing.Point(277, 96);
			this.reduceLabel.Name = "reduceLabel";
			this.reduceLabel.Size = new global::System.Drawing.Size(37, 20);
			this.reduceLabel.TabIndex = 7;
			this.reduceLabel.Text = "kHz";
			this.tab_freq_limits.BackColor = global::System.Drawing.Color.Transparent;
			this.tab_freq_limits.Controls.Add(this.limitsGroup);
			this.tab_freq_limits.Location = new global::System.Drawing.Point(4, 29);
			this.tab_freq_limits.Name = "tab_freq_limits";
			this.tab_freq_limits.Size = new global::System.Drawing.Size(631, 270);
			this.tab_freq_limits.TabIndex = 4;
			this.tab_freq_limits.Text = "Frequency Limits";
			this.tab_freq_limits.UseVisualStyleBackColor = true;
			this.limitsGroup.BackColor = global::System.Drawing.Color.Transparent;
			this.limitsGroup.Controls.Add(this.out2Harmonic);
			this.limitsGroup.Controls.Add(this.out1Harmonic);
			this.limitsGroup.Controls.Add(this.harmonicTypeLabel);
			this.limitsGroup.Controls.Add(this.freqMin2Text);
			this.limitsGroup.Controls.Add(this.freqMin1Text);
			this.limitsGroup.Controls.Add(this.freqMax2Text);
			this.limitsGroup.Controls.Add(this.freqMax1Text);
			this.limitsGroup.Controls.Add(this.ltLabel);
			this.limitsGroup.Controls.Add(this.gtLabel);
			this.limitsGroup.Controls.Add(this.out2LimLabel);
			this.limitsGroup.Controls.Add(this.out1LimLabel);
			this.limitsGroup.Location = new global::System.Drawing.Point(6, 6);
			this.limitsGroup.Name = "limitsGroup";
			this.limitsGroup.Size = new global::System.Drawing.Size(518, 210);
			this.limitsGroup.TabIndex = 10;
			this.limitsGroup.TabStop = false;
			this.limitsGroup.Text = "Frequency Limit (Hz) Settings";
			this.harmonicTypeLabel.AutoSize = true;
			this.harmonicTypeLabel.Location = new global::System.Drawing.Point(306, 123);
			this.harmonicTypeLabel.Name = "harmonicTypeLabel";
			this.harmonicTypeLabel.Size = new global::System.Drawing.Size(124, 20);
			this.harmonicTypeLabel.TabIndex = 2;
			this.harmonicTypeLabel.Text = "* = Experimental";
			this.ltLabel.AutoSize = true;
			this.ltLabel.Location = new global::System.Drawing.Point(6, 79);
			this.ltLabel.Name = "ltLabel";
			this.ltLabel.Size = new global::System.Drawing.Size(18, 20);
			this.ltLabel.TabIndex = 7;
			this.ltLabel.Text = "<";
			this.gtLabel.AutoSize = true;
			this.gtLabel.Location = new global::System.Drawing.Point(6, 47);
			this.gtLabel.Name = "gtLabel";
			this.gtLabel.Size = new global::System.Drawing.Size(18, 20);
			this.gtLabel.TabIndex = 3;
			this.gtLabel.Text = ">";
			this.out2LimLabel.AutoSize = true;
			this.out2LimLabel.Location = new global::System.Drawing.Point(187, 22);
			this.out2LimLabel.Name = "out2LimLabel";
			this.out2LimLabel.Size = new global::System.Drawing.Size(48, 20);
			this.out2LimLabel.TabIndex = 1;
			this.out2LimLabel.Text = "Out 2";
			this.out1LimLabel.AutoSize = true;
			this.out1LimLabel.Location = new global::System.Drawing.Point(58, 22);
			this.out1LimLabel.Name = "out1LimLabel";
			this.out1LimLabel.Size = new global::System.Drawing.Size(48, 20);
			this.out1LimLabel.TabIndex = 0;
			this.out1LimLabel.Text = "Out 1";
			this.tab_shadow.Controls.Add(this.groupBox1);
			this.tab_shadow.Location = new global::System.Drawing.Point(4, 29);
			this.tab_shadow.Name = "tab_shadow";
			this.tab_shadow.Size = new global::System.Drawing.Size(631, 270);
			this.tab_shadow.TabIndex = 7;
			this.tab_shadow.Text = "Shadowing";
			this.tab_shadow.UseVisualStyleBackColor = true;
			base.AutoScaleDimensions = new global::System.Drawing.SizeF(9f, 20f);
			base.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new global::System.Drawing.Size(991, 447);
			base.Controls.Add(this.selectionLabel);
			base.Controls.Add(this.presetCountLabel);
			base.Controls.Add(this.runTimeLabel);
			base.Controls.Add(this.beforeCB);
			base.Controls.Add(this.tabControl);
			base.Controls.Add(this.msgLabel);
			base.Controls.Add(this.addPresetButton);
			base.Controls.Add(this.downPresetButton);
			base.Controls.Add(this.upPresetButton);
			base.Controls.Add(this.deletePresetButton);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.presetsList);
			base.Controls.Add(this.menuStrip1);
			this.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 12f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
			this.Icon = ((global::System.Drawing.Icon)resources.GetObject("$this.Icon"));
			this.MainMenuStrip = this.menuStrip1;
			this.Margin = new global::System.Windows.Forms.Padding(4, 5, 4, 5);
			base.Name = "ChainEditor";
			this.Text = "Chain Preset Editor";
			base.FormClosed += new global::System.Windows.Forms.FormClosedEventHandler(this.formClosed);
			base.FormClosing += new global::System.Windows.Forms.FormClosingEventHandler(this.formClosing);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.presetGroup.ResumeLayout(false);
			this.presetGroup.PerformLayout();
			this.tabControl.ResumeLayout(false);
			this.tab_preset.ResumeLayout(false);
			this.tab_notes.ResumeLayout(false);
			this.notesGroup.ResumeLayout(false);
			this.notesGroup.PerformLayout();
			this.tab_program.ResumeLayout(false);
			this.programGroup.ResumeLayout(false);
			this.programGroup.PerformLayout();
			this.tab_signal.ResumeLayout(false);
			this.signalGroup.ResumeLayout(false);
			this.signalGroup.PerformLayout();
			this.tab_wobble.ResumeLayout(false);
			this.wobbleGroup.ResumeLayout(false);
			this.wobbleGroup.PerformLayout();
			this.tab_schedule.ResumeLayout(false);
			this.tab_schedule.PerformLayout();
			this.tab_contact.ResumeLayout(false);
			this.contactGroup.ResumeLayout(false);
			this.contactGroup.PerformLayout();
			this.tab_freq_limits.ResumeLayout(false);
			this.limitsGroup.ResumeLayout(false);
			this.limitsGroup.PerformLayout();
			this.tab_shadow.ResumeLayout(false);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
