/*
 * Validates the editor form's field edits and pushes accepted values into the document. Each
 * `valid*` handler passes a shared validator its control, the last accepted value, an error text,
 * a range and a delegate bound to a `doc` setter. The validator compares the new input with that
 * last value. If the input is accepted, the validator applies it to the presets selected in
 * `presetsList` and calls `setEdited`. If it is rejected, the validator reports it through
 * `setMsg` and, for `Validating` events, cancels the event. The public `set*` methods work the
 * other way: they write a document value into a control and record it as the last value, so the
 * next validation sees no change. A nonzero `suspendupdates` makes every validator skip its check,
 * `textEntered` and `keyDown` together let Escape restore a box's earlier text, and closing the
 * form frees the native document.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;

namespace ChainEditor
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public partial class Form1 : System.Windows.Forms.Form {
		public static ArrayList forms = new ArrayList();

		public static string version = "2.5.1360";

		/// <summary>
		/// Clears the status message first so it does not stay on screen after the redo.
		/// </summary>
		private void redoMenuItem_Click(object sender, System.EventArgs e)
		{
			setMsg("");
			this.doc.redo();
		}

		/// <summary>
		/// Only file drops get the Copy effect. Anything else gets None, so the drop is refused.
		/// </summary>
		private void presetsList_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			if (e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop))
			{
				e.Effect = System.Windows.Forms.DragDropEffects.Copy;
				return;
			}
			e.Effect = System.Windows.Forms.DragDropEffects.None;
		}

		private void presetsList_DragDrop(object sender, System.Windows.Forms.DragEventArgs e) {
			if (e.Data.GetDataPresent(DataFormats.FileDrop)) {
				var files = ((string[])e.Data.GetData(DataFormats.FileDrop));
				// The dropped paths go to `importPresets` along with the list and the `beforeCB`
				// state. A nonzero return sets `havedoc`; a zero return leaves it as it was.
				if(doc.importPresets( files, presetsList, beforeCB.Checked)!=0) {
					havedoc=true;
				}
			}
		}

		/// <summary>
		/// Frees the native document and then nulls the pointer. `Document.Dispose` and
		/// `windowclosed` both check for null, so neither frees it a second time afterwards.
		/// </summary>
		private void formClosed(object sender, System.Windows.Forms.FormClosedEventArgs e) {
			unsafe {
				if(this.doc.doc!=null) {
					Module1.doc_free(this.doc.doc);
				}
				this.doc.doc=null;
			}
			isclosed=true;
		}

		private void closeMenuItem_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void deleteMenuItem_Click(object sender, System.EventArgs e)
		{
			// The check below compares exact runtime types, so any focused control of the same
			// type as `notesText` blocks the delete, not only the notes box.
			Control cntrl = this.ActiveControl;
			setMsg("");
			// If a text box such as the notes box is focused, Delete doesn't remove presets. Any
			// other focused control deletes the selected presets.
			if (cntrl.GetType() != notesText.GetType())
			{
				deletePresetButton_Click(sender, e);
			}
		}

		private void helpMenu_Click(object sender, System.EventArgs e)
		{
			// Opens the PDF beside the executable through the shell, so it opens in whatever
			// viewer is registered for that file type.
			System.Diagnostics.Process.Start(
				Path.Combine(Path.GetDirectoryName(Application.ExecutablePath),"ChainEditor.pdf")
				);
		}

		/// <summary>
		/// Setter delegates bound to `doc` methods. The numeric ones receive the selected indices
		/// and the string one receives the whole list box. None of the validators look at the int
		/// they return.
		/// </summary>
		public delegate int SetDouble(double val, ListBox.SelectedIndexCollection list);
		public delegate int SetInt(int val, ListBox.SelectedIndexCollection list);
		public delegate int SetStr(string val, ListBox listbox);
		
		/// <summary>
		/// Shared check for decimal text boxes. Nothing happens unless updates are unsuspended and
		/// the raw text differs from `last`, so "5.0" against "5" still counts as a change. Empty
		/// text shows `err` alone, and text that fails to parse or falls outside [min, max] shows
		/// `err` with the text appended. For example, "25" with a 0–20 range gives "Invalid
		/// Amplitude: 25" and the event is cancelled. `last` is not updated here.
		/// </summary>
		void validDouble(System.Windows.Forms.TextBox text, string last, string err, double min, double max, SetDouble docset, CancelEventArgs e) {
			string val = text.Text;
			setMsg("");
			if(suspendupdates==0 && val!=last) {
				if(val.Length==0) {
					setMsg(err);
				} else {
					double num;
					// Parsing uses the current culture. The negated range test also rejects "NaN":
					// it parses, but both comparisons are false.
					if(!Double.TryParse(val, out num) ||
						!(num>=min && num<=max)) {
						setMsg(err+": "+val);
					} else {
						docset(num, this.presetsList.SelectedIndices);
						setEdited(true);
						return;
					}
				}
				// Cancelling `Validating` keeps focus in the box until the user enters a valid
				// value or presses Escape.
				e.Cancel=true;
			}
		}

		/// <summary>
		/// Integer version of `validDouble` with the same flow. Text such as "1e3" or "3.5", or a
		/// number beyond Int32's range, fails `TryParse`. For example, "201" against a 0–200 range
		/// is rejected.
		/// </summary>
		void validInt(System.Windows.Forms.TextBox text, string last, string err, int min, int max, SetInt docset, CancelEventArgs e) {
			string val = text.Text;
			setMsg("");
			if(suspendupdates==0 && val!=last) {
				if(val.Length==0) {
					setMsg(err);
				} else {
					int num;
					if(!Int32.TryParse(val, out num) ||
						num<min || num>max) {
						setMsg(err+": "+val);
					} else {
						docset(num, this.presetsList.SelectedIndices);
						setEdited(true);
						return;
					}
				}
				e.Cancel=true;
			}
		}
		/// <summary>
		/// Maps a checkbox to 0 or 1. Indeterminate maps to `last`, so a mixed state never counts
		/// as a change and the stored mixed value is kept. The value is returned whether or not the
		/// document was updated, and callers store it as the new last value even while updates are
		/// suspended.
		/// </summary>
		int validBool(System.Windows.Forms.CheckBox checkbox, int last, SetInt docset) {
			int val= 0;
			switch (checkbox.CheckState) {
				case CheckState.Unchecked:
					val=0;
					break;
				case CheckState.Checked:
					val=1;
					break;
				case CheckState.Indeterminate:
					val=last;
					break;
			}
			setMsg("");
			if(suspendupdates==0 && val!=last) {
				docset(val, this.presetsList.SelectedIndices);
				setEdited(true);
				return val;
			}
			return val;
		}
		/// <summary>
		/// Turns a radio button into 1 when checked and 0 when not. As with `validBool`, the result
		/// is returned in both branches for the caller to store.
		/// </summary>
		int validRadio(RadioButton checkbox, int last, SetInt docset) {
			int val;
			val = checkbox.Checked?1:0;
			switch (val) {
				case 0:
					val=0;
					break;
				case 1:
					val=1;
					break;
			}
			setMsg("");
			if(suspendupdates==0 && val!=last) {
				docset(val, this.presetsList.SelectedIndices);
				setEdited(true);
				return val;
			}
			return val;
		}
		/// <summary>
		/// String check for `Validating` events. Empty text is rejected unless `allowEmpty` is set,
		/// and any double-quote character is rejected. For example, notes containing `"hi"` show
		/// "Invalid Notes Can't contain quote character (")" and focus stays in the box. On success
		/// `last` is updated by reference, so validating the same text again does nothing.
		/// </summary>
		void validStr(string str, ref string last, string err, bool allowEmpty, SetStr docset, CancelEventArgs e) {
			setMsg("");
			if(suspendupdates==0 && str!=last) {
				if(!allowEmpty && str.Length==0) {
					setMsg(err);
					e.Cancel=true;
				} else if( str.Contains( "\"" ) ) {
					setMsg(err+" Can't contain quote character (\")");
					e.Cancel=true;
				} else {
					docset(str, this.presetsList);
					last=str;
					setEdited(true);
				}
			}
		}

		/// <summary>
		/// Same checks for combo boxes raised through plain `EventArgs`. A rejection only shows a
		/// message: the control keeps its text and `last` keeps the old value, so the next event
		/// checks it again.
		/// </summary>
		void validStr(string str, ref string last, string err, bool allowEmpty, SetStr docset) {
			setMsg("");
			if(suspendupdates==0 && str!=last) {
				if(!allowEmpty && str.Length==0) {
					setMsg(err);
				} else if( str.Contains( "\"" ) ) {
					setMsg(err+" Can't contain quote character (\")");
				} else {
					docset(str, this.presetsList);
					last=str;
					setEdited(true);
				}
			}
		}

		/// <summary>
		/// Escape puts back the text recorded by `textEntered` for the most recently entered box.
		/// </summary>
		private void keyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			if(e.KeyCode==Keys.Escape) {
				this.lastEnteredText.Text = this.lastValue;
			}
		}
		/// <summary>
		/// The snapshot is taken only when a different box is entered. If a box is left and entered
		/// again, the earlier `lastValue` is kept. For example, if gateText held "5" on first entry
		/// and was changed to "6", Escape after re-entering still restores "5".
		/// </summary>
		private void textEntered(object sender, System.EventArgs e) {
			TextBox text = (TextBox)sender;
			if(this.lastEnteredName != text.Name) {
				this.lastEnteredText = text;
				this.lastValue = text.Text;
				this.lastEnteredName=lastEnteredText.Name;
			}
		}
		/// <summary>
		/// One handler serves both amplitude boxes and picks the target by sender. Any other sender
		/// is ignored.
		/// </summary>
		private void validAmplitude(object sender, System.ComponentModel.CancelEventArgs e) {
			TextBox s = (TextBox)sender;
			if(s==amplitudeText) {
				validDouble(amplitudeText, this.lastAmplitude, "Invalid Amplitude", 0.0, 20.0, new SetDouble(doc.setAmplitude), e);
			} else if(s==amplitude2Text) {
				validDouble(amplitude2Text, this.lastAmplitude2, "Invalid Amplitude 2", 0.0, 20.0, new SetDouble(doc.setAmplitude2), e);
			}
		}
		private void validApplyDisintegrative(object sender, System.EventArgs e) {
		}
		private void validDelayDays(object sender, System.ComponentModel.CancelEventArgs e) {
			// Delay days, hours and minutes each accept 0 to 1,000,000 on their own; nothing here
			// checks them against each other.
			validInt(delay_days, lastDelayDays, "Invalid Delay Days", 0, 1000000, new SetInt(doc.setDelayDays), e);
		}
		private void validDelayHours(object sender, System.ComponentModel.CancelEventArgs e) {
			validInt(delay_hours, lastDelayHours, "Invalid Delay Hours", 0, 1000000, new SetInt(doc.setDelayHours), e);
		}
		private void validDelayMinutes(object sender, System.ComponentModel.CancelEventArgs e) {
			validInt(delay_minutes, lastDelayMinutes, "Invalid Delay Minutes", 0, 1000000, new SetInt(doc.setDelayMinutes), e);

		}
		private void validDuty(object sender, System.ComponentModel.CancelEventArgs e) {
			validDouble(this.dutyText, this.lastDuty, "Invalid Duty", 0, 100, new SetDouble(doc.setDuty), e);
		}
		private void validDwellMultiplier(object sender, System.ComponentModel.CancelEventArgs e) {
			validDouble(this.dwellMultiplierText, this.lastDwellMultiplier, "Invalid Dwell Multiplier", 0, 999999, new SetDouble(doc.setDwellMultiplier), e);
		}
		private void validFreqMax1(object sender, System.ComponentModel.CancelEventArgs e) {
			validInt(freqMax1Text, lastFreqMax1, "Invalid max frequency for Out 1", 0, Int32.MaxValue, new SetInt(doc.setFreqMax1), e);
		}
		private void validFreqMax2(object sender, System.ComponentModel.CancelEventArgs e) {
			validInt(freqMax2Text, lastFreqMax2, "Invalid max frequency for Out 2", 0, Int32.MaxValue, new SetInt(doc.setFreqMax2), e);
		}
		private void validFreqMin1(object sender, System.ComponentModel.CancelEventArgs e) {
			validInt(freqMin1Text, lastFreqMin1, "Invalid min frequency for Out 1", 0, Int32.MaxValue, new SetInt(doc.setFreqMin1), e);
		}
		private void validFreqMin2(object sender, System.ComponentModel.CancelEventArgs e) {
			validInt(freqMin2Text, lastFreqMin2, "Invalid min frequency for Out 2", 0, Int32.MaxValue, new SetInt(doc.setFreqMin2), e);
		}
		private void validFrequencyMultiplier(object sender, System.ComponentModel.CancelEventArgs e) {
			validDouble(this.frequencyMultiplierText, this.lastFrequencyMultiplier, "Invalid Frequency Multiplier", 0, 9999999999.99, new SetDouble(doc.setFrequencyMultiplier), e);
		}
		private void validGate(object sender, System.ComponentModel.CancelEventArgs e) {
			validDouble(this.gateText, this.lastGate, "Invalid Gate", 0, 66, new SetDouble(doc.setGate), e);
		}
		private void validGateHz(object sender, System.EventArgs e) {
			// Radio and checkbox handlers store the validator's return as the new last value,
			// because those validators do not update `last` themselves.
			lastGateHz = validRadio(gateHz, lastGateHz, new SetInt(doc.setGateHz));
		}
		private void validGateMsOff(object sender, System.ComponentModel.CancelEventArgs e) {
			validDouble(gateMsOff, this.lastGateMsOff, "Invalid Out 1 mS Off", 0.0, 6553.5, new SetDouble(doc.setGateMsOff), e);
		}
		private void validGateMsOn(object sender, System.ComponentModel.CancelEventArgs e) {
			validDouble(gateMsOn, this.lastGateMsOn, "Invalid Out 1 mS On", 0.0, 6553.5, new SetDouble(doc.setGateMsOn), e);
		}
		private void validGateOnOff(object sender, System.EventArgs e) {
			lastGateOnOff = validRadio(gateOnOff, lastGateOnOff, new SetInt(doc.setGateOnOff));
		}
		private void validGate1(object sender, System.EventArgs e) {
			lastGate1 = validBool(gate1Check, lastGate1, new SetInt(doc.setGate1));
		}
		private void validGate2(object sender, System.EventArgs e) {
			lastGate2 = validBool(gate2Check, lastGate2, new SetInt(doc.setGate2));
		}
		private void validHarmonicType(object sender, System.EventArgs e) {
		}
		private void validLock(object sender, System.EventArgs e) {
			lastLock = validBool(lockCheck, lastLock, new SetInt(doc.setLock));
		}
		private void validModulate(object sender, System.EventArgs e) {
			lastModulate = validBool(modulateCheck, lastModulate, new SetInt(doc.setModulate));
		}
		private void validNotes(object sender, System.ComponentModel.CancelEventArgs e) {
			validStr(notesText.Text, ref lastNotes, "Invalid Notes", true, new SetStr(doc.setNotes), e);
		}
		private void validOffset1(object sender, System.ComponentModel.CancelEventArgs e) {
			validInt(offset1Text, lastOffset1, "Invalid Offset for Out1", -100, 100, new SetInt(doc.setOffset1), e);
		}
		private void validOffset2(object sender, System.ComponentModel.CancelEventArgs e) {
			validInt(offset2Text, lastOffset2, "Invalid Offset for Out2", -100, 100, new SetInt(doc.setOffset2), e);
		}
		private void validOut1Fixed(object sender, System.EventArgs e) {
			lastOut1Fixed = validRadio(out1Fixed, lastOut1Fixed, new SetInt(doc.setOut1Fixed));
		}
		private void validOut1FixedHz(object sender, System.ComponentModel.CancelEventArgs e) {
			validDouble(out1FixedHz, lastOut1FixedHz, "Invalid Out1 Fixed Hz", 0.0, 40000000.0, new SetDouble(doc.setOut1FixedHz), e);
		}
		private void validOut2Constant(object sender, System.ComponentModel.CancelEventArgs e) {
			// Unlike most fields, the Out2 constant and factor accept negative values, down to
			// -10,000,000,000.
			validDouble(out2Constant, lastOut2Constant, "Invalid Out2 Constant", -10000000000, 10000000000, new SetDouble(doc.setOut2Constant), e);
		}
		private void validOut2Factor(object sender, System.ComponentModel.CancelEventArgs e) {
			validDouble(out2Factor, lastOut2Factor, "Invalid Out2 Factor", -10000000000, 10000000000, new SetDouble(doc.setOut2Factor), e);
		}
		private void validOut2Follow(object sender, System.EventArgs e) {
			lastOut2Follow = validRadio(out2Follow, lastOut2Follow, new SetInt(doc.setOut2Follow));
		}
		private void validOut2Program(object sender, System.EventArgs e) {
			lastOut2Program = validRadio(out2Program, lastOut2Program, new SetInt(doc.setOut2Program));
		}
		private void validOut22ndFreq(object sender, System.EventArgs e) {
			lastOut22ndFreq = validRadio(out22ndFreq, lastOut22ndFreq, new SetInt(doc.setOut22ndFreq));
		}
		private void validOut2Subtract(object sender, System.EventArgs e) {
			lastOut2Subtract = validBool(out2Subtract, lastOut2Subtract, new SetInt(doc.setOut2Subtract));
		}
		private void validPhase1(object sender, System.ComponentModel.CancelEventArgs e) {
			validDouble(phase1Text, lastPhase1, "Invalid Phase Angle for Out1", 0, 360, new SetDouble(doc.setPhase1), e);
		}
		private void validPhase2(object sender, System.ComponentModel.CancelEventArgs e) {
			validDouble(phase2Text, lastPhase2, "Invalid Phase Angle for Out2", 0, 360, new SetDouble(doc.setPhase2), e);
		}
		private void validPresetName(object sender, System.ComponentModel.CancelEventArgs e) {
			// The preset name is the only string field here validated with `allowEmpty` false
			// under `Validating`, so an empty name keeps focus in the box.
			validStr(presetNameText.Text, ref lastName, "Invalid Preset Name", false, new SetStr(doc.setPresetName), e);
		}
		private void validRampDownRate(object sender, System.ComponentModel.CancelEventArgs e) {
			validDouble(rampDownRate, lastRampDownRate, "Invalid ramp down rate", 0, 99999, new SetDouble(doc.setRampDownRate), e);
		}
		private void validRampUpRate(object sender, System.ComponentModel.CancelEventArgs e) {
			validDouble(rampUpRate, lastRampUpRate, "Invalid ramp up rate", 0, 99999, new SetDouble(doc.setRampUpRate), e);
		}
		private void validRamp1(object sender, System.EventArgs e) {
			lastRamp1 = validBool(ramp1Check, lastRamp1, new SetInt(doc.setRamp1));
		}
		private void validRamp2(object sender, System.EventArgs e) {
			lastRamp2 = validBool(ramp2Check, lastRamp2, new SetInt(doc.setRamp2));
		}
		private void validReduce(object sender, System.EventArgs e) {
			lastReduce = validBool(reduceCheck, lastReduce, new SetInt(doc.setReduce));
		}
		private void validReduceLimit(object sender, System.ComponentModel.CancelEventArgs e) {
			validInt(reduceLimitText, lastReduceLimit, "Invalid Reduce Amplitude Limit", 0, Int32.MaxValue, new SetInt(doc.setReduceLimit), e);
		}
		private void validRemoveDuplicate(object sender, System.EventArgs e) {
			lastRemoveDuplicate = validBool(removeDuplicateCheck, lastRemoveDuplicate, new SetInt(doc.setRemoveDuplicate));
		}
		private void validRepeatChain(object sender, System.ComponentModel.CancelEventArgs e) {
			validInt(repeatChainText, lastRepeatChain, "Invalid Repeat Chain", 0, Int32.MaxValue, new SetInt(doc.setRepeatChain), e);
		}
		private void validRepeatSequence(object sender, System.ComponentModel.CancelEventArgs e) {
			validInt(repeatSequenceText, lastRepeatSequence, "Invalid Repeat Sequence", 0, Int32.MaxValue, new SetInt(doc.setSequence), e);
		}
		private void validRunFor(object sender, System.ComponentModel.CancelEventArgs e) {
			// The Int32.MaxValue bound is converted to double, so fractional run times up to that
			// value pass.
			validDouble(runForText, lastRunFor, "Invalid Run For", 0, Int32.MaxValue, new SetDouble(doc.setRunFor), e);
		}
		private void validRunFrom(object sender, System.EventArgs e) {
			// Combo-box fields use the non-cancelling `validStr` overload, because these handlers
			// receive plain `EventArgs`.
			validStr(run_from_combo.Text, ref lastRunFrom, "Invalid Run From", false, new SetStr(doc.setRunFrom));
		}
		private void validRunTo(object sender, System.EventArgs e) {
			validStr(run_to_combo.Text, ref lastRunTo, "Invalid Run To", false, new SetStr(doc.setRunTo));
		}
		
		private void validShadowConstant(object sender, System.ComponentModel.CancelEventArgs e) {
			validDouble(shadowConstant, lastShadowConstant, "Invalid Shadow Constant", 0, 9999999999.99, new SetDouble(doc.setShadowConstant), e);
		}

		private void validShadowFactor(object sender, System.ComponentModel.CancelEventArgs e) {
			validDouble(shadowFactor, lastShadowFactor, "Invalid Shadow Factor", 0, 9999999999.99, new SetDouble(doc.setShadowFactor), e);
		}
		private void validShadowGen(object sender, System.ComponentModel.CancelEventArgs e) {
			// Both ends of the 0–128 range are inclusive.
			validInt(shadowGen, lastShadowGen, "Invalid Shadow Generator Number", 0, 128, new SetInt(doc.setShadowGen), e);
		}
		private void validSortFrequencies(object sender, System.EventArgs e) {
			validStr(sortFrequenciesCombo.Text, ref lastSortFrequencies, "Invalid Sort Frequencies", false, new SetStr(doc.setSortFrequencies));
		}
		private void validSpacerCheck(object sender, System.EventArgs e) {
			lastSpacerCheck = validBool(spacerCheck, lastSpacerCheck, new SetInt(doc.setSpacerCheck));
		}
		private void validSpacerDwell(object sender, System.ComponentModel.CancelEventArgs e) {
			validInt(spacerDwell, lastSpacerDwell, "Invalid Invalid spacer dwell", 0, Int32.MaxValue, new SetInt(doc.setSpacerDwell), e);
		}
		private void validSpacerFreq(object sender, System.ComponentModel.CancelEventArgs e) {
		}
		private void validStopWhenComplete(object sender, System.EventArgs e) {
			lastStopWhenComplete = validBool(stopWhenComplete, lastStopWhenComplete, new SetInt(doc.setStopWhenComplete));
		}
		private void validSwapFrequencyAmplitude(object sender, System.EventArgs e) {
			lastSwapFrequencyAmplitude = validBool(swapFrequencyAmplitude, lastSwapFrequencyAmplitude, new SetInt(doc.setSwapFrequencyAmplitude));
		}
		private void validSwapWaveformTime(object sender, System.ComponentModel.CancelEventArgs e) {
			validInt(swapWaveformTime, lastSwapWaveformTime, "Invalid Invalid waveform swap time", 0, 99999, new SetInt(doc.setSwapWaveformTime), e);
		}
		private void validWobbleAmplitude(object sender, System.EventArgs e) {
			validStr(wobbleAmplitudeCombo.Text, ref lastWobbleAmplitude, "Invalid Amplitude Wobble", false, new SetStr(doc.setWobbleAmplitude));
		}
		private void validWobbleAmplitudePercent(object sender, System.ComponentModel.CancelEventArgs e) {
			validDouble(wobbleAmplitudePercentText, lastWobbleAmplitudePercent, "Invalid Amplitude Wobble percent", 0, 100, new SetDouble(doc.setWobbleAmplitudePercent), e);
		}
		private void validWobbleAmplitudeSteps(object sender, System.ComponentModel.CancelEventArgs e) {
			validInt(wobbleAmplitudeStepsText, lastWobbleAmplitudeSteps, "Invalid Amplitude Wobble Steps", 0, 32766, new SetInt(doc.setWobbleAmplitudeSteps), e);
		}
		private void validWobbleFrequency(object sender, System.EventArgs e) {
			validStr(wobbleFrequencyCombo.Text, ref lastWobbleFrequency, "Invalid Frequency Wobble", false, new SetStr(doc.setWobbleFrequency));
		}
		private void validWobbleFrequencyPercent(object sender, System.ComponentModel.CancelEventArgs e) {
			validDouble(wobbleFrequencyPercentText, lastWobbleFrequencyPercent, "Invalid Frequency Wobble percent", 0, 100, new SetDouble(doc.setWobbleFrequencyPercent), e);
		}
		private void validWobbleFrequencySteps(object sender, System.ComponentModel.CancelEventArgs e) {
			validInt(wobbleFrequencyStepsText, lastWobbleFrequencySteps, "Invalid Frequency Wobble Steps", 0, 100, new SetInt(doc.setWobbleFrequencySteps), e);
		}
		private void validWobbleHarmonic(object sender, System.EventArgs e) {
			validStr(wobbleHarmonicCombo.Text, ref lastWobbleHarmonic, "Invalid Harmonic Wobble", false, new SetStr(doc.setWobbleHarmonic));
		}

		/// <summary>
		/// Recording the shown text as `lastOut1Harmonic` means the next `Validating` sees no
		/// change and does not write the same value back to the document.
		/// </summary>
		public void setOut1Harmonic(string val) {
			this.out1Harmonic.Text=val;
			lastOut1Harmonic = val;
		}

		public void setOut2Harmonic(string val) {
			this.out2Harmonic.Text=val;
			lastOut2Harmonic = val;
		}

		/// <summary>
		/// Int32.MinValue is shown as an empty box, and any other value as its decimal text, such
		/// as 12 → "12". `last` holds the resulting text because `validInt` compares strings, so an
		/// unchanged empty box later triggers no error.
		/// </summary>
		public void setRepeatFrequency(int val) {
			TextBox text = repeatFrequency;
			if(val==Int32.MinValue) {
				text.Text="";
			} else {
				text.Text = Convert.ToString(val);
			}
			lastRepeatFrequency = text.Text;
		}
		public void setRepeatProgram(int val) {
			TextBox text = repeatProgram;
			if(val==Int32.MinValue) {
				text.Text="";
			} else {
				text.Text = Convert.ToString(val);
			}
			lastRepeatProgram = text.Text;
		}

		/// <summary>
		/// 0 shows unchecked, 1 shows checked and any other value shows indeterminate, and the raw
		/// value is kept as `last`. For example, 2 shows indeterminate with `last` = 2, and
		/// `validBool` then returns 2, which counts as no change.
		/// </summary>
		public void setMwTissue(int val) {
			CheckBox checkbox = mwTissue;
			switch(val) {
				case 0:
					checkbox.CheckState = CheckState.Unchecked;
					break;
				case 1:
					checkbox.CheckState = CheckState.Checked;
					break;
				default:
					checkbox.CheckState = CheckState.Indeterminate;
					break;
			}
			lastMwTissue=val;
		}
		public void setDnaTissue(int val) {
			CheckBox checkbox = dnaTissue;
			switch(val) {
				case 0:
					checkbox.CheckState = CheckState.Unchecked;
					break;
				case 1:
					checkbox.CheckState = CheckState.Checked;
					break;
				default:
					checkbox.CheckState = CheckState.Indeterminate;
					break;
			}
			lastDnaTissue=val;
		}
		/// <summary>
		/// NaN is shown as an empty box. `Convert.ToString` uses the current culture, the same
		/// culture `validDouble` parses with, so the text stored as last matches a later unchanged
		/// comparison.
		/// </summary>
		public void setPackingOut1(double val) {
			TextBox text = packingOut1;
			if(Double.IsNaN(val)) {
				text.Text="";
			} else {
				text.Text = Convert.ToString(val);
			}
			lastPackingOut1 = text.Text;
		}
		public void setPackingOut2(double val) {
			TextBox text = packingOut2;
			if(Double.IsNaN(val)) {
				text.Text="";
			} else {
				text.Text = Convert.ToString(val);
			}
			lastPackingOut2 = text.Text;
		}

		private void validOut1Harmonic(object sender, System.ComponentModel.CancelEventArgs e) {
			// Harmonic type text may be empty, but it may not contain a quote character.
			validStr(out1Harmonic.Text, ref lastOut1Harmonic, "Invalid Out 1 Harmonic Type", true, new SetStr(doc.setOut1Harmonic), e);
		}

		private void validOut2Harmonic(object sender, System.ComponentModel.CancelEventArgs e) {
			validStr(out2Harmonic.Text, ref lastOut2Harmonic, "Invalid Out 2 Harmonic Type", true, new SetStr(doc.setOut2Harmonic), e);
		}
		private void validRepeatFrequency(object sender, System.ComponentModel.CancelEventArgs e) {
			// Repeat counts are limited to 0–200 inclusive.
			validInt(repeatFrequency, lastRepeatFrequency, "Invalid Repeat Frequency", 0, 200, new SetInt(doc.setRepeatFrequency), e);
		}
		private void validRepeatProgram(object sender, System.ComponentModel.CancelEventArgs e) {
			validInt(repeatProgram, lastRepeatProgram, "Invalid Repeat Program", 0, 200, new SetInt(doc.setRepeatProgram), e);
		}

		private void validMwTissue(object sender, System.EventArgs e) {
			// The tissue checkboxes go through `validBool`, so their indeterminate state set by
			// `setMwTissue`/`setDnaTissue` is never written to the document.
			lastMwTissue = validBool(mwTissue, lastMwTissue, new SetInt(doc.setMwTissue));
		}
		private void validDnaTissue(object sender, System.EventArgs e) {
			lastDnaTissue = validBool(dnaTissue, lastDnaTissue, new SetInt(doc.setDnaTissue));
		}
		private void validPackingOut1(object sender, System.ComponentModel.CancelEventArgs e) {
			// The packing frequencies share the 0–40,000,000 range used for the Out1 fixed
			// frequency.
			validDouble(packingOut1, lastPackingOut1, "Invalid Out 1 Packing Frequency", 0, 40000000, new SetDouble(doc.setPackingOut1), e);
		}
		private void validPackingOut2(object sender, System.ComponentModel.CancelEventArgs e) {
			validDouble(packingOut2, lastPackingOut2, "Invalid Out 2 Packing Frequency", 0, 40000000, new SetDouble(doc.setPackingOut2), e);
		}
	}
}
