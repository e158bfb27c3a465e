/*
 * Event handlers that keep a document object, doc, in step with the editor's input controls. Each
 * field handler reads its control and checks it against a range or rule. On success it passes the
 * value, with the current presetsList selection, to a setter on doc, stores the accepted text or
 * state in a matching last field, and marks the form edited. On failure it shows a message through
 * set_msg and, for Validating events, cancels the focus change. A nonzero suspendupdates, or a
 * value equal to the stored one, makes every validator skip the setter, so programmatic fills and
 * unchanged fields never mark the form edited.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Collections.Generic;

namespace ChainEditor
{
    public partial class ChainEditor: Form
    {

        /// <summary>
        /// Returns OK when the file was written, No when doc.saveAs returned 0, and Cancel when the
        /// user closed the dialog or, with dochecks set, checkLoop did not return OK; callers such
        /// as formClosing treat anything but OK as a reason to stop.
        /// </summary>
        private DialogResult saveAs(bool dochecks)
        {
            // Clears the message line first, so any error shown afterwards belongs to this save
            // attempt.
            set_msg("");
            // With dochecks false the checkLoop step is skipped entirely and the file dialog opens
            // straight away.
            if (dochecks && checkLoop() != DialogResult.OK) {
                return DialogResult.Cancel;
            }
            if (saveAsDialog.ShowDialog() == DialogResult.OK) {
                // A zero result from doc.saveAs counts as failure and is reported as No, so a
                // failed write can be told apart from the user cancelling the dialog.
                if (doc.saveAs(saveAsDialog.FileName, presetsList.SelectedIndices) == 0) {
                    return DialogResult.No;
                }
                return DialogResult.OK;
            }
            return DialogResult.Cancel;
        }

        private void saveAsMenuItem_Click(object sender, System.EventArgs e)
        {
            saveAs(true);
        }

        /// <summary>
        /// Only an edited form asks about saving; an unedited one falls straight through to the
        /// bookkeeping at the end, which removes it from forms.
        /// </summary>
        private void formClosing(object sender, FormClosingEventArgs e)
        {
            if (edited) {
                // A minimized window is restored and raised first so the question box appears in
                // front of the window it belongs to.
                if (this.WindowState == FormWindowState.Minimized)
                    this.WindowState = FormWindowState.Normal;
                this.BringToFront();
                switch (MessageBox.Show(this, "Do you want to save changes made to preset \"" + getShort() + "\"? Your changes will be lost if you don\'t save them.", getShort() + " - Edited", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)) {
                case DialogResult.Yes:
                    set_msg("");
                    // A form that already has a document name saves in place; one without a name
                    // goes through the Save As dialog instead.
                    if (docName.Length > 0) {
                        // A zero result from doc.save means the save failed, so closing is
                        // cancelled and the edits stay in the open window.
                        if (doc.save(presetsList.SelectedIndices) == 0) {
                            e.Cancel = true;
                            return;
                        }
                    } else if (saveAs(true) != DialogResult.OK) {
                            e.Cancel = true;
                            return;
                        }
                    break;
                case DialogResult.No:
                    // Clearing edited means that if this event is raised again for this window, as
                    // the comment below describes, the question is not asked a second time.
                    edited = false;
                    break;
                case DialogResult.Cancel:
                    e.Cancel = true;
                    return;
                // Any other dialog result is treated like Cancel, so the window stays open.
                default:
                    e.Cancel = true;
                    return;
                }
            }
            // The application exits only when the last editor window has closed. Application.Exit
            // raises this event again for the closing window, which is then no longer in forms.
            if (forms.Remove(this) && forms.Count == 0)
                Application.Exit();
        }

        private void closeMenuItem_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Rebuilds the form's view from doc and reapplies a saved list selection; sel_list holds
        /// row indices into presetsList and must not be null, since its Length is read first.
        /// Example: restoreState(1, new[] {0, 2}) sets edited and havedoc to true, reloads, then
        /// selects rows 0 and 2.
        /// </summary>
        public void restoreState(int doc_edited, int[] sel_list)
        {
            int sel_count = sel_list.Length;
            edited = doc_edited != 0;
            // havedoc is only ever set here, never cleared, so a restore with doc_edited 0 leaves
            // it as it was.
            if (edited)
                havedoc = true;
            Reload();
            setDocName(doc.filename());
            // BeginUpdate and EndUpdate bracket the selection rebuild so the list is not redrawn
            // once per added index.
            presetsList.BeginUpdate();
            // Clearing first makes the resulting selection exactly sel_list rather than a union
            // with whatever was selected before.
            presetsList.SelectedIndices.Clear();
            for (int i = 0; i < sel_count; i++) {
                presetsList.SelectedIndices.Add(sel_list[i]);
            }
            presetsList.EndUpdate();
            // Runtime and repeat-chain values are read from doc after the selection has been
            // rebuilt.
            setRuntime(doc.runtime());
            setRepeatChain(doc.repeatChain());
        }

        /// <summary>
        /// Undo depends on focus: when sameType reports the active control is of notesText's kind,
        /// the TextBox's own undo reverts typing in that box; otherwise the undo goes to doc
        /// together with the current selection.
        /// </summary>
        private void undoMenuItem_Click(object sender, System.EventArgs e)
        {
            Control active = this.ActiveControl;
            set_msg("");
            if (sameType(active, notesText)) {
                ((TextBox)active).Undo();
            } else {
                doc.undo(presetsList.SelectedIndices);
            }
        }

        /// <summary>
        /// Unlike undo, redo always goes to doc whatever control has focus.
        /// </summary>
        private void redoMenuItem_Click(object sender, System.EventArgs e)
        {
            set_msg("");
            doc.redo();
        }

        /// <summary>
        /// Shared Validating helper for numeric text boxes; min and max are inclusive and
        /// double.TryParse uses the current culture's number format. Example with Duty, 0 to 100:
        /// "50.5" calls the setter with 50.5, stores "50.5" in lastDuty and marks the form edited;
        /// "150" shows "Invalid Duty: 150" and cancels; an empty box shows just "Invalid Duty" and
        /// cancels.
        /// </summary>
        private void validDouble(TextBox text, ref string last, string err, double min, double max, Document.SetDouble docset, System.ComponentModel.CancelEventArgs e)
        {
            string str = text.Text;
            set_msg("");
            // Comparison is on text, not value, so changing "50" to "50.0" still reaches the
            // setter; an unchanged or suspended field returns without cancelling, so focus can
            // leave it.
            if (suspendupdates != 0 || str == last)
                return;
            if (str.Length == 0) {
                set_msg(err);
            } else {
                double val;
                if (double.TryParse(str, out val) && val >= min && val <= max) {
                    docset(val, presetsList.SelectedIndices);
                    // last is only updated after the setter has run, so a rejected entry is
                    // compared against the last accepted text on the next attempt.
                    last = str;
                    setEdited(true);
                    return;
                }
                set_msg(err + ": " + str);
            }
            // Cancelling the Validating event keeps focus in the box until it holds a valid value.
            e.Cancel = true;
        }

        /// <summary>
        /// Integer counterpart of validDouble with the same flow. int.TryParse rejects fractions
        /// such as "1.5" and numbers beyond the int range, and these get the same message as
        /// out-of-range values. Example with offsets, -100 to 100: "-100" is accepted and "-101"
        /// shows "Invalid Offset for Out1: -101".
        /// </summary>
        private void validInt(TextBox text, ref string last, string err, int min, int max, SetInt docset, System.ComponentModel.CancelEventArgs e)
        {
            string str = text.Text;
            set_msg("");
            if (suspendupdates != 0 || str == last)
                return;
            if (str.Length == 0) {
                set_msg(err);
            } else {
                int val;
                if (int.TryParse(str, out val) && val >= min && val <= max) {
                    docset(val, presetsList.SelectedIndices);
                    last = str;
                    setEdited(true);
                    return;
                }
                set_msg(err + ": " + str);
            }
            e.Cancel = true;
        }

        /// <summary>
        /// Validating helper for text: rejects any double quote character, and rejects an empty
        /// string unless allowEmpty is true. Unlike the numeric helpers it hands the setter the
        /// presetsList control itself rather than its selected indices. Example: a\"b shows the
        /// error with "Can't contain quote character" appended and cancels.
        /// </summary>
        private void validStr(string str, ref string last, string err, bool allowEmpty, SetStr docset, System.ComponentModel.CancelEventArgs e)
        {
            set_msg("");
            if (suspendupdates != 0 || str == last)
                return;
            if (allowEmpty == false && str.Length == 0) {
                set_msg(err);
            } else if (str.Contains("\"")) {
                set_msg(err + " Can't contain quote character (\")");
            } else {
                docset(str, presetsList);
                last = str;
                setEdited(true);
                return;
            }
            e.Cancel = true;
        }

        /// <summary>
        /// Overload for handlers on plain EventArgs, such as the combo boxes, which cannot block
        /// focus. A rejected value only shows a message, the setter is not called, and last keeps
        /// the previously accepted text, so the same text is checked again on the next event.
        /// </summary>
        private void validStr(string str, ref string last, string err, bool allowEmpty, SetStr docset)
        {
            set_msg("");
            if (suspendupdates == 0 && str != last) {
                if (allowEmpty == false && str.Length == 0) {
                    set_msg(err);
                    return;
                }
                if (str.Contains("\"")) {
                    set_msg(err + " Can't contain quote character (\")");
                    return;
                }
                docset(str, presetsList);
                last = str;
                setEdited(true);
            }
        }

        /// <summary>
        /// Maps the check state to 0 or 1. Indeterminate keeps last, so a box in the mixed state
        /// never writes. The mapped value is returned even when suspendupdates is set, and callers
        /// store it back into their last field so it tracks the box. Example: last 0 and Checked
        /// gives 1, calls the setter with 1 and returns 1.
        /// </summary>
        private int validBool(CheckBox checkbox, int last, SetInt docset)
        {
            int val = 0;
            switch (checkbox.CheckState) {
            case CheckState.Indeterminate:
                val = last;
                break;
            case CheckState.Unchecked:
                val = 0;
                break;
            case CheckState.Checked:
                val = 1;
                break;
            }
            set_msg("");
            if (suspendupdates == 0 && val != last) {
                docset(val, presetsList.SelectedIndices);
                setEdited(true);
            }
            return val;
        }

        /// <summary>
        /// Radio counterpart of validBool: a checked button maps to 1 and an unchecked one to 0,
        /// and the setter runs only when that differs from last and updates are not suspended.
        /// </summary>
        private int validRadio(RadioButton radio, int last, SetInt docset)
        {
            int val = 0;
            if (radio.Checked) {
                val = 1;
            } else {
                val = 0;
            }
            set_msg("");
            if (suspendupdates == 0 && val != last) {
                docset(val, presetsList.SelectedIndices);
                setEdited(true);
            }
            return val;
        }

        /// <summary>
        /// One handler serves both amplitude boxes, choosing the target by reference identity. Any
        /// other sender matches neither branch and leaves e.Cancel unset.
        /// </summary>
        private void validAmplitude(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TextBox box = (TextBox)sender;
            if (object.ReferenceEquals(box, amplitudeText)) {
                // Both amplitudes accept 0 to 20 inclusive, each tracked by its own last field.
                validDouble(amplitudeText, ref lastAmplitude, "Invalid Amplitude", 0.0, 20.0, new Document.SetDouble(doc.setAmplitude), e);
            } else if (object.ReferenceEquals(box, amplitude2Text)) {
                    validDouble(amplitude2Text, ref lastAmplitude2, "Invalid Amplitude 2", 0.0, 20.0, new Document.SetDouble(doc.setAmplitude2), e);
                }
        }

        private void validApplyDisintegrative(object sender, System.EventArgs e)
        {
        }

        private void validDelayDays(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Days, hours and minutes are each checked on their own, 0 to 1000000 inclusive;
            // nothing here combines them into one delay.
            validInt(delay_days, ref lastDelayDays, "Invalid Delay Days", 0, 1000000, new SetInt(doc.setDelayDays), e);
        }

        private void validDelayHours(object sender, System.ComponentModel.CancelEventArgs e)
        {
            validInt(delay_hours, ref lastDelayHours, "Invalid Delay Hours", 0, 1000000, new SetInt(doc.setDelayHours), e);
        }

        private void validDelayMinutes(object sender, System.ComponentModel.CancelEventArgs e)
        {
            validInt(delay_minutes, ref lastDelayMinutes, "Invalid Delay Minutes", 0, 1000000, new SetInt(doc.setDelayMinutes), e);
        }

        private void validDuty(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Duty and duplicate tolerance share the same inclusive range of 0 to 100.
            validDouble(dutyText, ref lastDuty, "Invalid Duty", 0.0, 100.0, new Document.SetDouble(doc.setDuty), e);
        }

        private void validDuplicateTolerance(object sender, System.ComponentModel.CancelEventArgs e)
        {
            validDouble(duplicateTolerance, ref lastDuplicateTolerance, "Invalid Duplicate Tolerance", 0.0, 100.0, new Document.SetDouble(doc.setDuplicateTolerance), e);
        }

        private void validDwellMultiplier(object sender, System.ComponentModel.CancelEventArgs e)
        {
            validDouble(dwellMultiplierText, ref lastDwellMultiplier, "Invalid Dwell Multiplier", 0.0, 999999.0, new Document.SetDouble(doc.setDwellMultiplier), e);
        }

        private void validFreqMax1(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The frequency limits accept any non-negative int; nothing here checks that a minimum
            // stays below its matching maximum.
            validInt(freqMax1Text, ref lastFreqMax1, "Invalid max frequency for Out 1", 0, int.MaxValue, new SetInt(doc.setFreqMax1), e);
        }

        private void validFreqMax2(object sender, System.ComponentModel.CancelEventArgs e)
        {
            validInt(freqMax2Text, ref lastFreqMax2, "Invalid max frequency for Out 2", 0, int.MaxValue, new SetInt(doc.setFreqMax2), e);
        }

        private void validFreqMin1(object sender, System.ComponentModel.CancelEventArgs e)
        {
            validInt(freqMin1Text, ref lastFreqMin1, "Invalid min frequency for Out 1", 0, int.MaxValue, new SetInt(doc.setFreqMin1), e);
        }

        private void validFreqMin2(object sender, System.ComponentModel.CancelEventArgs e)
        {
            validInt(freqMin2Text, ref lastFreqMin2, "Invalid min frequency for Out 2", 0, int.MaxValue, new SetInt(doc.setFreqMin2), e);
        }

        private void validFrequencyMultiplier(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The upper bound of 9999999999.99 exceeds the int range, so this field has to go
            // through the double helper.
            validDouble(frequencyMultiplierText, ref lastFrequencyMultiplier, "Invalid Frequency Multiplier", 0.0, 9999999999.99, new Document.SetDouble(doc.setFrequencyMultiplier), e);
        }

        private void validGate(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Gate accepts 0 to 66 inclusive.
            validDouble(gateText, ref lastGate, "Invalid Gate", 0.0, 66.0, new Document.SetDouble(doc.setGate), e);
        }

        private void validGate1(object sender, System.EventArgs e)
        {
            // The checkbox handlers store validBool's return value so the last field follows the
            // box even when the setter is skipped.
            lastGate1 = validBool(gate1Check, lastGate1, new SetInt(doc.setGate1));
        }

        private void validGate2(object sender, System.EventArgs e)
        {
            lastGate2 = validBool(gate2Check, lastGate2, new SetInt(doc.setGate2));
        }

        private void validHarmonicType(object sender, System.EventArgs e)
        {
        }

        private void validLock(object sender, System.EventArgs e)
        {
            lastLock = validBool(lockCheck, lastLock, new SetInt(doc.setLock));
        }

        private void validModulate(object sender, System.EventArgs e)
        {
            lastModulate = validBool(this.modulateCheck, lastModulate, new SetInt(doc.setModulate));
        }

        private void validNotes(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Notes may be empty, unlike the preset name, but still reject double quotes.
            validStr(this.notesText.Text, ref lastNotes, "Invalid Notes", true, new SetStr(doc.setNotes), e);
        }

        private void validOffset1(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Both offsets are whole numbers from -100 to 100 inclusive.
            validInt(offset1Text, ref lastOffset1, "Invalid Offset for Out1", -100, 100, new SetInt(doc.setOffset1), e);
        }

        private void validOffset2(object sender, System.ComponentModel.CancelEventArgs e)
        {
            validInt(offset2Text, ref lastOffset2, "Invalid Offset for Out2", -100, 100, new SetInt(doc.setOffset2), e);
        }

        private void validPhase1(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Phase angles accept 0 to 360 inclusive, so 0 and 360 are both accepted.
            validDouble(this.phase1Text, ref lastPhase1, "Invalid Phase Angle for Out1", 0.0, 360.0, new Document.SetDouble(doc.setPhase1), e);
        }

        private void validPhase2(object sender, System.ComponentModel.CancelEventArgs e)
        {
            validDouble(this.phase2Text, ref lastPhase2, "Invalid Phase Angle for Out2", 0.0, 360.0, new Document.SetDouble(doc.setPhase2), e);
        }

        private void validPresetName(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The preset name must not be empty and must not contain a double quote.
            validStr(presetNameText.Text, ref lastName, "Invalid Preset Name", false, new SetStr(doc.setPresetName), e);
        }

        private void validRampDownRate(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The two ramp rates share an inclusive range of 0 to 99999.
            validDouble(rampDownRate, ref lastRampDownRate, "Invalid ramp down rate", 0.0, 99999.0, new Document.SetDouble(doc.setRampDownRate), e);
        }

        private void validRampUpRate(object sender, System.ComponentModel.CancelEventArgs e)
        {
            validDouble(rampUpRate, ref lastRampUpRate, "Invalid ramp up rate", 0.0, 99999.0, new Document.SetDouble(doc.setRampUpRate), e);
        }

        private void validRamp1(object sender, System.EventArgs e)
        {
            lastRamp1 = validBool(ramp1Check, lastRamp1, new SetInt(doc.setRamp1));
        }

        private void validRamp2(object sender, System.EventArgs e)
        {
            lastRamp2 = validBool(ramp2Check, lastRamp2, new SetInt(doc.setRamp2));
        }

        private void validReduce(object sender, System.EventArgs e)
        {
            lastReduce = validBool(reduceCheck, lastReduce, new SetInt(doc.setReduce));
        }

        private void validRemoveDuplicate(object sender, System.EventArgs e)
        {
            lastRemoveDuplicate = validBool(removeDuplicateCheck, lastRemoveDuplicate, new SetInt(doc.setRemoveDuplicate));
        }

        private void validReduceLimit(object sender, System.ComponentModel.CancelEventArgs e)
        {
            validInt(reduceLimitText, ref lastReduceLimit, "Invalid Reduce Amplitude Limit", 0, int.MaxValue, new SetInt(doc.setReduceLimit), e);
        }

        private void validRepeatSequence(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Accepts any non-negative int and passes it to doc.setSequence.
            validInt(repeatSequenceText, ref lastRepeatSequence, "Invalid Repeat Sequence", 0, int.MaxValue, new SetInt(doc.setSequence), e);
        }

        private void validRepeatChain(object sender, System.ComponentModel.CancelEventArgs e)
        {
            validInt(repeatChainText, ref lastRepeatChain, "Invalid Repeat Chain", 0, int.MaxValue, new SetInt(doc.setRepeatChain), e);
        }

        private void validRunFor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The int.MaxValue upper bound is converted to double, so Run For accepts fractional
            // values up to that limit.
            validDouble(runForText, ref lastRunFor, "Invalid Run For", 0.0, int.MaxValue, new Document.SetDouble(doc.setRunFor), e);
        }

        private void validShadowConstant(object sender, System.ComponentModel.CancelEventArgs e)
        {
            validDouble(this.shadowConstant, ref lastShadowConstant, "Invalid Shadow Constant", 0.0, 9999999999.99, new Document.SetDouble(doc.setShadowConstant), e);
        }

        private void validShadowFactor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            validDouble(this.shadowFactor, ref lastShadowFactor, "Invalid Shadow Factor", 0.0, 9999999999.99, new Document.SetDouble(doc.setShadowFactor), e);
        }

        private void validShadowGen(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Shadow generator numbers run from 0 to 128 inclusive.
            validInt(this.shadowGen, ref lastShadowGen, "Invalid Shadow Generator Number", 0, 128, new SetInt(doc.setShadowGen), e);
        }

        private void validSortFrequencies(object sender, System.EventArgs e)
        {
            // The combo handlers use the overload without cancel, so an empty entry is reported
            // but focus still moves on.
            validStr(this.sortFrequenciesCombo.Text, ref lastSortFrequencies, "Invalid Sort Frequencies", false, new SetStr(doc.setSortFrequencies));
        }

        private void validWobbleAmplitude(object sender, System.EventArgs e)
        {
            validStr(this.wobbleAmplitudeCombo.Text, ref lastWobbleAmplitude, "Invalid Amplitude Wobble", false, new SetStr(doc.setWobbleAmplitude));
        }

        private void validWobbleAmplitudePercent(object sender, System.ComponentModel.CancelEventArgs e)
        {
            validDouble(this.wobbleAmplitudePercentText, ref lastWobbleAmplitudePercent, "Invalid Amplitude Wobble percent", 0.0, 100.0, new Document.SetDouble(doc.setWobbleAmplitudePercent), e);
        }

        private void validWobbleAmplitudeSteps(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Amplitude wobble steps accept up to 32766, while frequency wobble steps further down
            // accept only up to 100.
            validInt(this.wobbleAmplitudeStepsText, ref lastWobbleAmplitudeSteps, "Invalid Amplitude Wobble Steps", 0, 32766, new SetInt(doc.setWobbleAmplitudeSteps), e);
        }

        private void validWobbleFrequency(object sender, System.EventArgs e)
        {
            validStr(this.wobbleFrequencyCombo.Text, ref lastWobbleFrequency, "Invalid Frequency Wobble", false, new SetStr(doc.setWobbleFrequency));
        }

        private void validWobbleFrequencyPercent(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Both wobble percentages accept 0 to 100 inclusive.
            validDouble(this.wobbleFrequencyPercentText, ref lastWobbleFrequencyPercent, "Invalid Frequency Wobble percent", 0.0, 100.0, new Document.SetDouble(doc.setWobbleFrequencyPercent), e);
        }

        private void validWobbleFrequencySteps(object sender, System.ComponentModel.CancelEventArgs e)
        {
            validInt(this.wobbleFrequencyStepsText, ref lastWobbleFrequencySteps, "Invalid Frequency Wobble Steps", 0, 100, new SetInt(doc.setWobbleFrequencySteps), e);
        }

        private void validWobbleHarmonic(object sender, System.EventArgs e)
        {
            validStr(this.wobbleHarmonicCombo.Text, ref lastWobbleHarmonic, "Invalid Harmonic Wobble", false, new SetStr(doc.setWobbleHarmonic));
        }

        /// <summary>
        /// Runs after the window has closed, telling doc first and then setting isclosed.
        /// </summary>
        private void formClosed(object sender, FormClosedEventArgs e)
        {
            doc.windowclosed();
            isclosed = true;
        }

        /// <summary>
        /// Only the page's direct child controls are toggled; controls nested inside a container
        /// follow their parent's Enabled state in WinForms.
        /// </summary>
        private static void setEnabled(TabPage page, bool enabled)
        {
            System.Collections.IEnumerator en = page.Controls.GetEnumerator();
            while (en.MoveNext()) {
                ((Control)en.Current).Enabled = enabled;
            }
        }

        /// <summary>
        /// The early return when the state is unchanged avoids walking all nine tab pages again.
        /// fieldEnabled is updated before the walk.
        /// </summary>
        public void setFieldEnabled(bool enabled)
        {
            if (enabled == fieldEnabled)
                return;
            fieldEnabled = enabled;
            setEnabled(tab_preset, enabled);
            setEnabled(tab_notes, enabled);
            setEnabled(tab_program, enabled);
            setEnabled(tab_schedule, enabled);
            setEnabled(tab_signal, enabled);
            setEnabled(tab_wobble, enabled);
            setEnabled(tab_contact, enabled);
            setEnabled(tab_freq_limits, enabled);
            setEnabled(tab_shadow, enabled);
        }

        /// <summary>
        /// Offers to turn each double quote into a single quote. On Yes the converted text is
        /// written back to textBox and returned; on No the original text, quotes included, is
        /// returned. Example: say "hi" becomes say 'hi'.
        /// </summary>
        private static string checkTextField(ChainEditor form, string name, string text, TextBox textBox)
        {
            if (text.Contains("\"")) {
                DialogResult result = MessageBox.Show(form, "The " + name + " field can't contain double quotes (\"). Shall I convert them to single quotes (')?", "Invalid input in " + name + " field", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (result == DialogResult.Yes) {
                    text = text.Replace('"', '\'');
                    textBox.Text = text;
                }
            } return text;
        }

        /// <summary>
        /// Each new editor is an independent window, and the call returns as soon as it is shown.
        /// </summary>
        private void newForm()
        {
            ChainEditor form = new ChainEditor();
            form.Show();
            form.BringToFront();
        }

        private void newForm(object sender, System.EventArgs e)
        {
            newForm();
        }

        /// <summary>
        /// Only file drops show the copy cursor; any other data is refused.
        /// </summary>
        private void presetsList_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }

        private void presetsList_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop)) {
                string[] list = (string[])e.Data.GetData(DataFormats.FileDrop);
                // The dropped paths go to doc together with the list and beforeCB.Checked; only a
                // nonzero result sets havedoc.
                if (doc.importPresets(list, presetsList, beforeCB.Checked) != 0) {
                    havedoc = true;
                }
            }
        }

        private void helpMenu_Click(object sender, System.EventArgs e)
        {
            // The PDF is looked up in the folder that holds the running executable, not in the
            // current working directory.
            Process.Start(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "ChainEditor.pdf"));
        }

        /// <summary>
        /// Snapshots a field's text when focus enters a field with a different name than the last
        /// one, so Escape can restore it. Re-entering the same field keeps the earlier snapshot.
        /// </summary>
        private void textEntered(object sender, System.EventArgs e)
        {
            Control field = (Control)sender;
            if (lastEnteredName != field.Name) {
                lastEnteredText = field;
                lastValue = lastEnteredText.Text;
                lastEnteredName = lastEnteredText.Name;
            }
        }

        private void keyDown(object sender, KeyEventArgs e)
        {
            // Escape writes the snapshot back into the field that was last entered.
            if (e.KeyCode == Keys.Escape)
                lastEnteredText.Text = lastValue;
        }

        private void validRunFrom(object sender, System.EventArgs e)
        {
            // Run From and Run To both use the non-cancelling string check and may not be empty.
            validStr(run_from_combo.Text, ref lastRunFrom, "Invalid Run From", false, new SetStr(doc.setRunFrom));
        }

        private void validRunTo(object sender, System.EventArgs e)
        {
            validStr(run_to_combo.Text, ref lastRunTo, "Invalid Run To", false, new SetStr(doc.setRunTo));
        }

        public void  setSpacerCheck(int val)
        {
            // Programmatic setters store what they wrote in the last field, so the next validation
            // sees no change and the form is not marked edited.
            lastSpacerCheck = setChecked(spacerCheck, val);
        }

        public void  setSpacerFreq(double freq)
        {
        }

        public void  setSpacerDwell(double dwell)
        {
            setDouble(dwell, spacerDwell, out lastSpacerDwell);
        }

        private void validStopWhenComplete(object sender, System.EventArgs e)
        {
            lastStopWhenComplete = validBool(stopWhenComplete, lastStopWhenComplete, new SetInt(doc.setStopWhenComplete));
        }

        private void validSpacerCheck(object sender, System.EventArgs e)
        {
            lastSpacerCheck = validBool(spacerCheck, lastSpacerCheck, new SetInt(doc.setSpacerCheck));
        }

        private void validSpacerFreq(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void validSpacerDwell(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The spacer dwell accepts 0 up to int.MaxValue as a double.
            validDouble(spacerDwell, ref lastSpacerDwell, "Invalid Invalid spacer dwell", 0.0, int.MaxValue, new Document.SetDouble(doc.setSpacerDwell), e);
        }

        private void validSwapWaveformTime(object sender, System.ComponentModel.CancelEventArgs e)
        {
            validInt(swapWaveformTime, ref lastSwapWaveformTime, "Invalid Invalid waveform swap time", 0, 99999, new SetInt(doc.setSwapWaveformTime), e);
        }

        private void validOut2Follow(object sender, System.EventArgs e)
        {
            // Radio handlers store validRadio's result as their new last value.
            lastOut2Follow = validRadio(out2Follow, lastOut2Follow, new SetInt(doc.setOut2Follow));
        }

        private void validOut2Subtract(object sender, System.EventArgs e)
        {
            lastOut2Subtract = validBool(out2Subtract, lastOut2Subtract, new SetInt(doc.setOut2Subtract));
        }

        private void validOut1Fixed(object sender, System.EventArgs e)
        {
            lastOut1Fixed = validRadio(out1Fixed, lastOut1Fixed, new SetInt(doc.setOut1Fixed));
        }

        private void validSwapFrequencyAmplitude(object sender, System.EventArgs e)
        {
            lastSwapFrequencyAmplitude = validBool(swapFrequencyAmplitude, lastSwapFrequencyAmplitude, new SetInt(doc.setSwapFrequencyAmplitude));
        }

        private void validOut2Factor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Out2 factor and constant both allow negative values, from -10000000000 to
            // 10000000000.
            validDouble(out2Factor, ref lastOut2Factor, "Invalid Out2 Factor", -10000000000.0, 10000000000.0, new Document.SetDouble(doc.setOut2Factor), e);
        }

        private void validOut2Constant(object sender, System.ComponentModel.CancelEventArgs e)
        {
            validDouble(out2Constant, ref lastOut2Constant, "Invalid Out2 Constant", -10000000000.0, 10000000000.0, new Document.SetDouble(doc.setOut2Constant), e);
        }

        private void validOut1FixedHz(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Out1 fixed Hz and the packing frequencies share a range of 0 to 40000000 inclusive.
            validDouble(out1FixedHz, ref lastOut1FixedHz, "Invalid Out1 Fixed Hz", 0.0, 40000000.0, new Document.SetDouble(doc.setOut1FixedHz), e);
        }

        public void setOut2Program(int val)
        {
            setRadio(val, out2Program, out lastOut2Program);
        }

        public void setOut22ndFreq(int val)
        {
            setRadio(val, out22ndFreq, out lastOut22ndFreq);
        }

        private void validOut2Program(object sender, System.EventArgs e)
        {
            lastOut2Program = validRadio(out2Program, lastOut2Program, new SetInt(doc.setOut2Program));
        }

        private void validOut22ndFreq(object sender, System.EventArgs e)
        {
            lastOut22ndFreq = validRadio(out22ndFreq, lastOut22ndFreq, new SetInt(doc.setOut22ndFreq));
        }

        private void validGateHz(object sender, System.EventArgs e)
        {
            lastGateHz = validRadio(gateHz, lastGateHz, new SetInt(doc.setGateHz));
        }

        private void validGateMsOff(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The gate on and off times share an inclusive range of 0 to 6553.5.
            validDouble(gateMsOff, ref lastGateMsOff, "Invalid Out 1 mS Off", 0.0, 6553.5, new Document.SetDouble(doc.setGateMsOff), e);
        }

        private void validGateMsOn(object sender, System.ComponentModel.CancelEventArgs e)
        {
            validDouble(gateMsOn, ref lastGateMsOn, "Invalid Out 1 mS On", 0.0, 6553.5, new Document.SetDouble(doc.setGateMsOn), e);
        }

        private void validGateOnOff(object sender, System.EventArgs e)
        {
            lastGateOnOff = validRadio(gateOnOff, lastGateOnOff, new SetInt(doc.setGateOnOff));
        }

        public void setRepeatFrequency(int val)
        {
            setInt(val, repeatFrequency, out lastRepeatFrequency);
        }

        public void setRepeatProgram(int val)
        {
            setInt(val, repeatProgram, out lastRepeatProgram);
        }

        public void setMwTissue(int val)
        {
            lastMwTissue = setChecked(mwTissue, val);
        }

        public void setDnaTissue(int val)
        {
            lastDnaTissue = setChecked(dnaTissue, val);
        }

        public void setPackingOut1(double val)
        {
            setDouble(val, packingOut1, out lastPackingOut1);
        }

        public void setPackingOut2(double val)
        {
            setDouble(val, packingOut2, out lastPackingOut2);
        }

        /// <summary>
        /// Setting lastOut1Harmonic to the same text means validOut1Harmonic later finds str equal
        /// to last and skips the setter.
        /// </summary>
        public void setOut1Harmonic(string val)
        {
            out1Harmonic.Text = val;
            lastOut1Harmonic = val;
        }

        public void setOut2Harmonic(string val)
        {
            out2Harmonic.Text = val;
            lastOut2Harmonic = val;
        }

        private void validRepeatFrequency(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Repeat Frequency and Repeat Program both accept whole numbers from 0 to 200.
            validInt(repeatFrequency, ref lastRepeatFrequency, "Invalid Repeat Frequency", 0, 200, new SetInt(doc.setRepeatFrequency), e);
        }

        private void validRepeatProgram(object sender, System.ComponentModel.CancelEventArgs e)
        {
            validInt(repeatProgram, ref lastRepeatProgram, "Invalid Repeat Program", 0, 200, new SetInt(doc.setRepeatProgram), e);
        }

        private void validMwTissue(object sender, System.EventArgs e)
        {
            lastMwTissue = validBool(mwTissue, lastMwTissue, new SetInt(doc.setMwTissue));
        }

        private void validDnaTissue(object sender, System.EventArgs e)
        {
            lastDnaTissue = validBool(dnaTissue, lastDnaTissue, new SetInt(doc.setDnaTissue));
        }

        private void validPackingOut1(object sender, System.ComponentModel.CancelEventArgs e)
        {
            validDouble(packingOut1, ref lastPackingOut1, "Invalid Out 1 Packing Frequency", 0.0, 40000000.0, new Document.SetDouble(doc.setPackingOut1), e);
        }

        private void validPackingOut2(object sender, System.ComponentModel.CancelEventArgs e)
        {
            validDouble(packingOut2, ref lastPackingOut2, "Invalid Out 2 Packing Frequency", 0.0, 40000000.0, new Document.SetDouble(doc.setPackingOut2), e);
        }

        private void validOut1Harmonic(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Harmonic type text may be empty but must not contain a double quote.
            validStr(out1Harmonic.Text, ref lastOut1Harmonic, "Invalid Out 1 Harmonic Type", true, new SetStr(doc.setOut1Harmonic), e);
        }

        private void validOut2Harmonic(object sender, System.ComponentModel.CancelEventArgs e)
        {
            validStr(out2Harmonic.Text, ref lastOut2Harmonic, "Invalid Out 2 Harmonic Type", true, new SetStr(doc.setOut2Harmonic), e);
        }

        private void load(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose, not from a
            // finalizer, and base.Dispose always runs afterwards.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
