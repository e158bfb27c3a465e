/*
 * Declares the main editor window's controls and the state it keeps, builds the window, and
 * releases it. The constructor finds a "Preset Collections" folder beside the executable and
 * creates the controls. It then creates a Document bound to this form and that folder, adds the
 * form to forms and sets the starting state. A try/finally with a success flag disposes the
 * half-built form if any of those steps throws. Dispose releases the components container only on
 * the disposing path and then always hands off to the base Form.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.ComponentModel;
using System.Resources;

namespace ChainEditor
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Menu bar and its items: File (new, open, save, save as, close, exit), Edit (undo, redo,
        /// cut, copy, paste, delete, select all) and Help. The separators between items are
        /// declared further down.
        /// </summary>
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cutMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteMenuItem;
        /// <summary>
        /// Preset list with its delete, move up, move down and add buttons.
        /// </summary>
        private System.Windows.Forms.ListBox presetsList;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button deletePresetButton;
        private System.Windows.Forms.Button upPresetButton;
        private System.Windows.Forms.Button downPresetButton;
        private System.Windows.Forms.Button addPresetButton;
        /// <summary>
        /// Open, save-as and import each have their own dialog instance. A filter or folder set on
        /// one therefore does not carry over to the others.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog openPresetDialog;
        private System.Windows.Forms.SaveFileDialog saveAsDialog;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.OpenFileDialog importPresetDialog;
        private System.Windows.Forms.GroupBox presetGroup;
        private System.Windows.Forms.Label repeatSequenceLabel;
        private System.Windows.Forms.TextBox repeatSequenceText;
        private System.Windows.Forms.Label runTimeLabel;
        private System.Windows.Forms.Label presetCountLabel;
        private System.Windows.Forms.TextBox notesText;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem undoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem redoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsMenuItem;
        private System.Windows.Forms.TextBox presetNameText;
        private System.Windows.Forms.Label presetNameLabel;
        private System.Windows.Forms.CheckBox beforeCB;
        private System.Windows.Forms.ToolStripMenuItem selectAllMenuItem;
        private System.Windows.Forms.Label msgLabel;
        private System.Windows.Forms.Label selectionLabel;
        private System.Windows.Forms.ToolStripMenuItem closeMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem deleteMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem helpMenu;
        /// <summary>
        /// The TabControl and its TabPage fields are declared in several places in this list. The
        /// page names cover preset, signal, notes, contact, frequency limits, wobble, program,
        /// shadow and schedule settings.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tab_preset;
        private System.Windows.Forms.TabPage tab_signal;
        private System.Windows.Forms.Label dutyCycleLabel;
        private System.Windows.Forms.Label ampLabel;
        private System.Windows.Forms.TextBox dutyText;
        private System.Windows.Forms.Label phaseAngleLabel;
        private System.Windows.Forms.TextBox offset2Text;
        private System.Windows.Forms.TextBox offset1Text;
        private System.Windows.Forms.Label offsetLabel;
        private System.Windows.Forms.Label out2Label;
        private System.Windows.Forms.Label out1Label;
        private System.Windows.Forms.TextBox amplitudeText;
        private System.Windows.Forms.TextBox phase2Text;
        private System.Windows.Forms.TextBox phase1Text;
        private System.Windows.Forms.TabPage tab_notes;
        private System.Windows.Forms.Label hzLabel;
        private System.Windows.Forms.TextBox gateText;
        private System.Windows.Forms.CheckBox gate2Check;
        private System.Windows.Forms.CheckBox gate1Check;
        private System.Windows.Forms.TabPage tab_contact;
        private System.Windows.Forms.CheckBox ramp2Check;
        private System.Windows.Forms.CheckBox ramp1Check;
        private System.Windows.Forms.GroupBox contactGroup;
        private System.Windows.Forms.GroupBox signalGroup;
        private System.Windows.Forms.GroupBox notesGroup;
        private System.Windows.Forms.Label reduceLabel;
        private System.Windows.Forms.TextBox reduceLimitText;
        private System.Windows.Forms.CheckBox reduceCheck;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label amplitudeUnit;
        private System.Windows.Forms.Label dutyUnit;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TabPage tab_freq_limits;
        private System.Windows.Forms.TabPage tab_wobble;
        private System.Windows.Forms.GroupBox wobbleGroup;
        private System.Windows.Forms.Label wob_harm_label;
        private System.Windows.Forms.Label wob_freq_label;
        private System.Windows.Forms.Label wob_amp_label;
        private System.Windows.Forms.ComboBox wobbleFrequencyCombo;
        private System.Windows.Forms.ComboBox wobbleAmplitudeCombo;
        private System.Windows.Forms.ComboBox wobbleHarmonicCombo;
        private System.Windows.Forms.Label pc1;
        private System.Windows.Forms.TextBox wobbleAmplitudePercentText;
        private System.Windows.Forms.Label stepsLabel;
        private System.Windows.Forms.TextBox wobbleFrequencyStepsText;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox wobbleFrequencyPercentText;
        private System.Windows.Forms.TextBox wobbleAmplitudeStepsText;
        private System.Windows.Forms.GroupBox limitsGroup;
        private System.Windows.Forms.Label harmonicTypeLabel;
        private System.Windows.Forms.TextBox freqMin2Text;
        private System.Windows.Forms.TextBox freqMin1Text;
        private System.Windows.Forms.TextBox freqMax2Text;
        private System.Windows.Forms.TextBox freqMax1Text;
        private System.Windows.Forms.Label ltLabel;
        private System.Windows.Forms.Label gtLabel;
        private System.Windows.Forms.Label out2LimLabel;
        private System.Windows.Forms.Label out1LimLabel;
        private System.Windows.Forms.TextBox dwellMultiplierText;
        private System.Windows.Forms.Label frequencyMultiplierLabel;
        private System.Windows.Forms.Label dwellMultiplierLabel;
        private System.Windows.Forms.TextBox frequencyMultiplierText;
        private System.Windows.Forms.ComboBox sortFrequenciesCombo;
        private System.Windows.Forms.CheckBox removeDuplicateCheck;
        private System.Windows.Forms.TabPage tab_program;
        private System.Windows.Forms.GroupBox programGroup;
        private System.Windows.Forms.TextBox amplitude2Text;
        private System.Windows.Forms.CheckBox lockCheck;
        private System.Windows.Forms.CheckBox modulateCheck;
        private System.Windows.Forms.Label timeText;
        private System.Windows.Forms.Label timeLabel;
        private System.Windows.Forms.Label run_to_label;

        private System.Windows.Forms.CheckBox spacerCheck;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox spacerDwell;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TabPage tab_shadow;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox shadowGen;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox shadowConstant;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox shadowFactor;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox swapWaveformTime;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox out1FixedHz;
        private System.Windows.Forms.CheckBox out2Subtract;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox out2Constant;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox out2Factor;
        private System.Windows.Forms.Label label15;
        /// <summary>
        /// out1Fixed and out2Follow, and further down out22ndFreq, out2Program, gateHz and
        /// gateOnOff, are radio buttons. A radio button clears the others that share its container
        /// when it is checked.
        /// </summary>
        private System.Windows.Forms.RadioButton out1Fixed;
        private System.Windows.Forms.RadioButton out2Follow;
        private System.Windows.Forms.CheckBox swapFrequencyAmplitude;
        private System.Windows.Forms.TabPage tab_schedule;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.CheckBox stopWhenComplete;
        private System.Windows.Forms.ComboBox run_to_combo;
        private System.Windows.Forms.ComboBox run_from_combo;
        private System.Windows.Forms.Label run_from_label;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox delay_minutes;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox delay_hours;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox delay_days;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label hoursLabel;
        private System.Windows.Forms.TextBox runForText;
        private System.Windows.Forms.Label runForLabel;
        private System.Windows.Forms.RadioButton out22ndFreq;
        private System.Windows.Forms.RadioButton out2Program;
        private System.Windows.Forms.TextBox rampUpRate;
        private System.Windows.Forms.TextBox rampDownRate;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox repeatChainText;
        private System.Windows.Forms.Label repeatChainLabel;
        private System.Windows.Forms.TextBox repeatFrequency;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox repeatProgram;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox dnaTissue;
        private System.Windows.Forms.CheckBox mwTissue;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox packingOut2;
        private System.Windows.Forms.TextBox packingOut1;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.RadioButton gateHz;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox gateMsOff;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.RadioButton gateOnOff;
        private System.Windows.Forms.TextBox gateMsOn;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.ComboBox out1Harmonic;
        private System.Windows.Forms.ComboBox out2Harmonic;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Created once in the constructor from this form and the "Preset Collections" path, and
        /// never reassigned here.
        /// </summary>
        private Document doc;
        private bool haveabout;
        /// <summary>
        /// Starts false in the constructor.
        /// </summary>
        private bool havedoc;
        public bool hadError;
        
        private About about;
        public bool edited;
        public string docName;
        /// <summary>
        /// Starts at 0 in the constructor.
        /// </summary>
        public int suspendupdates;
        public string lastName;
        public string lastNotes;
        public string lastRunTo;
        public string lastRunFrom;
        public bool fieldEnabled;
        public bool closecancelled;
        public bool infiniteloop;
        public bool isclosed;
        string shortName;
        /// <summary>
        /// Most of the last* fields are typed to match a control with a similar name. Text boxes
        /// and combo boxes pair with string fields, for example lastDuty with dutyText. Check boxes
        /// and radio buttons pair with int fields, for example lastGateHz with gateHz. A few
        /// fields, such as lastApplyDisintegrative and lastSpacerFreq, have no control of that
        /// name.
        /// </summary>
        private string lastRepeatChain;
        private string lastRepeatSequence;
        private string lastValue;
        private string lastEnteredName;
        /// <summary>
        /// Unlike the other last* fields, this one holds a reference to a TextBox control rather
        /// than a copy of a value.
        /// </summary>
        private System.Windows.Forms.TextBox lastEnteredText;
        private string lastDelayDays;
        private string lastDelayHours;
        private string lastDelayMinutes;
        private string lastAmplitude;
        private string lastDuty;
        private string lastGate;
        private string lastPhase1;
        private string lastPhase2;
        private string lastAmplitude2;
        private string lastRampDownRate;
        private string lastRampUpRate;
        private string lastRunFor;
        private string lastGateMsOn;
        private string lastGateMsOff;
        private int lastGateHz;
        private int lastGateOnOff;
        private string lastDwellMultiplier;
        private string lastFrequencyMultiplier;
        private string lastHarmonicType;
        private string lastSortFrequencies;
        private string lastFreqMax1;
        private string lastFreqMax2;
        private string lastFreqMin1;
        private string lastFreqMin2;
        private string lastOffset1;
        private string lastOffset2;
        private string lastReduceLimit;
        private string lastOut1FixedHz;
        private string lastOut2Constant;
        private string lastOut2Factor;
        private string lastShadowConstant;
        private string lastShadowFactor;
        private int lastReduce;
        private int lastOut1Fixed;
        private int lastGate1;
        private int lastGate2;
        private int lastLock;
        private int lastModulate;
        private int lastRamp1;
        private int lastRamp2;
        private int lastOut2Follow;
        private int lastOut2Subtract;
        private int lastSwapFrequencyAmplitude;
        private int lastOut2Program;
        private int lastOut22ndFreq;
        private string lastShadowGen;
        private string lastSwapWaveformTime;
        private int lastApplyDisintegrative;
        private int lastRemoveDuplicate;
        private int lastSpacerCheck;
        private int lastStopWhenComplete;
        private string lastSpacerFreq;
        private string lastSpacerDwell;
        private string lastWobbleAmplitude;
        private string lastWobbleFrequency;
        private string lastWobbleHarmonic;
        /// <summary>
        /// These four wobble fields have no last prefix but sit beside last* fields of the same
        /// name. Each of them pairs with a TextBox whose name ends in Text.
        /// </summary>
        private string wobbleAmplitudePercent;
        private string lastWobbleAmplitudePercent;
        private string wobbleFrequencyPercent;
        private string lastWobbleFrequencyPercent;
        private string wobbleAmplitudeSteps;
        private string lastWobbleAmplitudeSteps;
        private string wobbleFrequencySteps;
        private string lastWobbleFrequencySteps;
        private int lastMwTissue;
        private int lastDnaTissue;
        private string lastOut1Harmonic;
        private string lastOut2Harmonic;
        private string lastRepeatFrequency;
        private string lastRepeatProgram;
        private string lastPackingOut1;
        private string lastPackingOut2;

		/// <summary>
		/// Construction must either return a fully built form or dispose what was built so far. No
		/// exception is caught here, so a failure still reaches the caller after cleanup.
		/// </summary>
		public Form1()
		{
			// Stays false unless the last statement of the try block runs. A throw at any earlier
			// step, for example in InitializeComponent or the Document constructor, therefore
			// leaves it false and triggers disposal in finally.
			bool ok = false;
			
			try {

				// ExecutablePath is the full path of the running program, and GetDirectoryName
				// strips the file name. A program at X\ChainEditor.exe gives X, so the folder
				// below is X\Preset Collections whatever the current working directory is.
				String programDir = System.IO.Path.GetDirectoryName( System.Windows.Forms.Application.ExecutablePath );
				string presetCollections = System.IO.Path.Combine( programDir, "Preset Collections" );
			
				// The controls are created before the Document. Every control field is therefore
				// set by the time the form is passed to the Document constructor.
				InitializeComponent();
				doc = new Document( this, presetCollections );
				
				// Registration comes after the controls and the document exist. A throw in
				// InitializeComponent or in the Document constructor leaves the form out of forms.
				forms.Add( this );
				// Starting state has no suspended updates and no document. fieldEnabled is set to
				// true just before setFieldEnabled(false) is called.
				suspendupdates = 0;
				fieldEnabled = true;
				havedoc = false;
				setFieldEnabled( false) ;
				// Both names start as empty strings rather than null.
				shortName = "";
				docName = "";
				// The last step, so only a constructor that got through every line above skips the
				// Dispose(true) in finally.
				ok = true;
			}
			finally {
				// On failure Dispose(true) runs on a partly built form. The components field may
				// still be null at this point, which the null check in Dispose covers.
				if ( ok == false )
					Dispose( true);
				}
			}
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // True when called through Dispose() or from the constructor's finally. Only then are
            // managed objects such as the components container released. On the false path only
            // the base class cleanup runs.
            if ( disposing )
            {
                // components is null if the constructor failed before InitializeComponent ran, for
                // example while building the preset folder path. Without this check, that cleanup
                // would throw a NullReferenceException.
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            // Runs whatever the value of disposing, so the Form base class can release its window
            // handle and, when disposing, its child controls.
            base.Dispose( disposing );
        }
    }
}
