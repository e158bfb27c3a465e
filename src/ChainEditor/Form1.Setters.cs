/*
 * Pushes values from a document model into this editor window's controls, and handles the window's
 * menu, button and closing events. Setters share one convention: a double of NaN or an int of
 * Int32.MinValue means "no value" and shows as a blank text box or an indeterminate check box.
 * Many setters also copy the value into a matching last* field. Load, save, import, clipboard and
 * undo work goes through the doc object with the presets list box, while restoreState rebuilds the
 * list and its selection from doc. Windows are tracked in a forms list, and the application exits
 * when the last one is removed from it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ChainEditor
{
  public partial class Form1 : System.Windows.Forms.Form
  {
    /// <summary>
    /// NaN blanks the box. Any other value is written by Convert.ToString, which formats with the
    /// current culture, so 2.5 may show as "2,5" under a culture that uses a comma decimal
    /// separator.
    /// </summary>
    public void setAmplitude(double val)
    {
      if (Double.IsNaN(val))
        amplitudeText.Text = "";
      else
        amplitudeText.Text = System.Convert.ToString(val);
    }

    public void setAmplitude2(double val)
    {
      if (Double.IsNaN(val))
        amplitude2Text.Text = "";
      else
        amplitude2Text.Text = System.Convert.ToString(val);
    }

    public void setApplyDisintegrative(int val)
    {
    }

    /// <summary>
    /// Int32.MinValue is the "no value" marker for integer fields and blanks the box. Every other
    /// value, including 0 and negatives, is shown as digits, so 0 shows "0".
    /// </summary>
    public void setDelayDays(int val)
    {
      if (val == Int32.MinValue)
        delay_days.Text = "";
      else
        delay_days.Text = System.Convert.ToString(val);
    }

    public void setDelayHours(int val)
    {
      if (val == Int32.MinValue)
        delay_hours.Text = "";
      else
        delay_hours.Text = System.Convert.ToString(val);
    }

    public void setDelayMinutes(int val)
    {
      if (val == Int32.MinValue)
        delay_minutes.Text = "";
      else
        delay_minutes.Text = System.Convert.ToString(val);
    }

    public void setDuty(double val)
    {
      if (Double.IsNaN(val))
        dutyText.Text = "";
      else
        dutyText.Text = System.Convert.ToString(val);
    }

    public void setDwellMultiplier(double val)
    {
      if (Double.IsNaN(val))
        dwellMultiplierText.Text = "";
      else
        dwellMultiplierText.Text = System.Convert.ToString(val);
    }

    public void setFreqMax1(int val)
    {
      if (val == Int32.MinValue)
        freqMax1Text.Text = "";
      else
        freqMax1Text.Text = System.Convert.ToString(val);
    }

    public void setFreqMax2(int val)
    {
      if (val == Int32.MinValue)
        freqMax2Text.Text = "";
      else
        freqMax2Text.Text = System.Convert.ToString(val);
    }

    public void setFreqMin1(int val)
    {
      if (val == Int32.MinValue)
        freqMin1Text.Text = "";
      else
        freqMin1Text.Text = System.Convert.ToString(val);
    }

    public void setFreqMin2(int val)
    {
      if (val == Int32.MinValue)
        freqMin2Text.Text = "";
      else
        freqMin2Text.Text = System.Convert.ToString(val);
    }

    public void setFrequencyMultiplier(double val)
    {
      if (Double.IsNaN(val))
        frequencyMultiplierText.Text = "";
      else
        frequencyMultiplierText.Text = System.Convert.ToString(val);
    }

    public void setGate(double val)
    {
      if (Double.IsNaN(val))
        gateText.Text = "";
      else
        gateText.Text = System.Convert.ToString(val);
    }

    /// <summary>
    /// A plain two-state check box: only exactly 1 checks it. 0, Int32.MinValue and any other value
    /// all leave it unchecked, so the "no value" marker cannot be shown here.
    /// </summary>
    public void setGateHz(int val)
    {
      gateHz.Checked = (val == 1);
    }

    public void setGateMsOff(double val)
    {
      if (Double.IsNaN(val))
        gateMsOff.Text = "";
      else
        gateMsOff.Text = System.Convert.ToString(val);
    }

    public void setGateMsOn(double val)
    {
      if (Double.IsNaN(val))
        gateMsOn.Text = "";
      else
        gateMsOn.Text = System.Convert.ToString(val);
    }

    public void setGateOnOff(int val)
    {
      gateOnOff.Checked = (val == 1);
    }

    /// <summary>
    /// Tri-state mapping: Int32.MinValue gives Indeterminate, 0 gives Unchecked and 1 gives
    /// Checked. A value such as 2 matches no case and leaves the box as it was, yet is still stored
    /// in lastGate1.
    /// </summary>
    public void setGate1(int val)
    {
      switch (val)
      {
        case Int32.MinValue:
          gate1Check.CheckState = System.Windows.Forms.CheckState.Indeterminate;
          break;
        case 0:
          gate1Check.CheckState = System.Windows.Forms.CheckState.Unchecked;
          break;
        case 1:
          gate1Check.CheckState = System.Windows.Forms.CheckState.Checked;
          break;
      }
      lastGate1 = val;
    }

    public void setGate2(int val)
    {
      switch (val)
      {
        case Int32.MinValue:
          gate2Check.CheckState = System.Windows.Forms.CheckState.Indeterminate;
          break;
        case 0:
          gate2Check.CheckState = System.Windows.Forms.CheckState.Unchecked;
          break;
        case 1:
          gate2Check.CheckState = System.Windows.Forms.CheckState.Checked;
          break;
      }
      lastGate2 = val;
    }

    /// <summary>
    /// Only records the value in lastHarmonicType; no control is updated by this setter.
    /// </summary>
    public void setHarmonicType(string val)
    {
      lastHarmonicType = val;
    }

    /// <summary>
    /// Same tri-state mapping as setGate1, and the raw value is kept in lastLock.
    /// </summary>
    public void setLock(int val)
    {
      switch (val)
      {
        case Int32.MinValue:
          lockCheck.CheckState = System.Windows.Forms.CheckState.Indeterminate;
          break;
        case 0:
          lockCheck.CheckState = System.Windows.Forms.CheckState.Unchecked;
          break;
        case 1:
          lockCheck.CheckState = System.Windows.Forms.CheckState.Checked;
          break;
      }
      lastLock = val;
    }


    public void setModulate(int val)
    {
      switch (val)
      {
        case Int32.MinValue:
          modulateCheck.CheckState = System.Windows.Forms.CheckState.Indeterminate;
          break;
        case 0:
          modulateCheck.CheckState = System.Windows.Forms.CheckState.Unchecked;
          break;
        case 1:
          modulateCheck.CheckState = System.Windows.Forms.CheckState.Checked;
          break;
      }
      lastModulate = val;
    }

    public void setOffset1(int val)
    {
      if (val == Int32.MinValue)
        offset1Text.Text = "";
      else
        offset1Text.Text = System.Convert.ToString(val);
    }

    public void setOffset2(int val)
    {
      if (val == Int32.MinValue)
        offset2Text.Text = "";
      else
        offset2Text.Text = System.Convert.ToString(val);
    }

    /// <summary>
    /// Only exactly 1 checks the box; every other value unchecks it.
    /// </summary>
    public void setOut1Fixed(int val)
    {
      out1Fixed.Checked = (val == 1);
    }

    public void setOut1FixedHz(double val)
    {
      if (Double.IsNaN(val))
        out1FixedHz.Text = "";
      else
        out1FixedHz.Text = System.Convert.ToString(val);
    }

    public void setOut2Constant(double val)
    {
      if (Double.IsNaN(val))
        out2Constant.Text = "";
      else
        out2Constant.Text = System.Convert.ToString(val);
    }

    public void setOut2Factor(double val)
    {
      if (Double.IsNaN(val))
        out2Factor.Text = "";
      else
        out2Factor.Text = System.Convert.ToString(val);
    }

    public void setOut2Follow(int val)
    {
      out2Follow.Checked = (val == 1);
    }

    public void setOut2Program(int val)
    {
      out2Program.Checked = (val == 1);
    }

    public void setOut22ndFreq(int val)
    {
      out22ndFreq.Checked = (val == 1);
    }

    /// <summary>
    /// Same tri-state mapping as setGate1, but unlike most tri-state setters it keeps no last* copy
    /// of the value.
    /// </summary>
    public void setOut2Subtract(int val)
    {
      switch (val)
      {
        case Int32.MinValue:
          out2Subtract.CheckState = System.Windows.Forms.CheckState.Indeterminate;
          break;
        case 0:
          out2Subtract.CheckState = System.Windows.Forms.CheckState.Unchecked;
          break;
        case 1:
          out2Subtract.CheckState = System.Windows.Forms.CheckState.Checked;
          break;
      }
    }

    public void setPhase1(double val)
    {
      if (Double.IsNaN(val))
        phase1Text.Text = "";
      else
        phase1Text.Text = System.Convert.ToString(val);
    }

    public void setPhase2(double val)
    {
      if (Double.IsNaN(val))
        phase2Text.Text = "";
      else
        phase2Text.Text = System.Convert.ToString(val);
    }

    public void setRamp1(int val)
    {
      switch (val)
      {
        case Int32.MinValue:
          ramp1Check.CheckState = System.Windows.Forms.CheckState.Indeterminate;
          break;
        case 0:
          ramp1Check.CheckState = System.Windows.Forms.CheckState.Unchecked;
          break;
        case 1:
          ramp1Check.CheckState = System.Windows.Forms.CheckState.Checked;
          break;
      }
      lastRamp1 = val;
    }

    public void setRamp2(int val)
    {
      switch (val)
      {
        case Int32.MinValue:
          ramp2Check.CheckState = System.Windows.Forms.CheckState.Indeterminate;
          break;
        case 0:
          ramp2Check.CheckState = System.Windows.Forms.CheckState.Unchecked;
          break;
        case 1:
          ramp2Check.CheckState = System.Windows.Forms.CheckState.Checked;
          break;
      }
      lastRamp2 = val;
    }

    public void setRampDownRate(double val)
    {
      if (Double.IsNaN(val))
        rampDownRate.Text = "";
      else
        rampDownRate.Text = System.Convert.ToString(val);
    }

    public void setRampUpRate(double val)
    {
      if (Double.IsNaN(val))
        rampUpRate.Text = "";
      else
        rampUpRate.Text = System.Convert.ToString(val);
    }

    public void setReduce(int val)
    {
      switch (val)
      {
        case Int32.MinValue:
          reduceCheck.CheckState = System.Windows.Forms.CheckState.Indeterminate;
          break;
        case 0:
          reduceCheck.CheckState = System.Windows.Forms.CheckState.Unchecked;
          break;
        case 1:
          reduceCheck.CheckState = System.Windows.Forms.CheckState.Checked;
          break;
      }
      lastReduce = val;
    }

    public void setReduceLimit(int val)
    {
      if (val == Int32.MinValue)
        reduceLimitText.Text = "";
      else
        reduceLimitText.Text = System.Convert.ToString(val);
    }

    public void setRemoveDuplicate(int val)
    {
      switch (val)
      {
        case Int32.MinValue:
          removeDuplicateCheck.CheckState = System.Windows.Forms.CheckState.Indeterminate;
          break;
        case 0:
          removeDuplicateCheck.CheckState = System.Windows.Forms.CheckState.Unchecked;
          break;
        case 1:
          removeDuplicateCheck.CheckState = System.Windows.Forms.CheckState.Checked;
          break;
      }
      lastRemoveDuplicate = val;
    }

    public void setRunFor(double val)
    {
      if (Double.IsNaN(val))
        runForText.Text = "";
      else
        runForText.Text = System.Convert.ToString(val);
    }

    /// <summary>
    /// The combo box text is set directly, so a string that is not among the combo's items still
    /// appears as typed, and it is kept in lastRunFrom.
    /// </summary>
    public void setRunFrom(string val)
    {
      run_from_combo.Text = val;
      lastRunFrom = val;
    }

    public void setRunTo(string val)
    {
      run_to_combo.Text = val;
      lastRunTo = val;
    }
    public void setRepeatChain(int val)
    {
      if (val == Int32.MinValue) repeatChainText.Text = "";
      else
        repeatChainText.Text = System.Convert.ToString(val);
    }

    public void setRepeatSequence(int val)
    {
      if (val == Int32.MinValue)
        repeatSequenceText.Text = "";
      else
        repeatSequenceText.Text = System.Convert.ToString(val);
    }

    public void setMsg(string msg)
    {
      msgLabel.Text = msg;
    }

    /// <summary>
    /// Fills the name box and keeps the same string in lastName.
    /// </summary>
    public void setName(string name)
    {
      presetNameText.Text = name;
      lastName = name;
    }

    public void setSelectionLabel(string name)
    {
      selectionLabel.Text = name;
    }

    public void setNotes(string comment)
    {
      notesText.Text = comment;
      lastNotes = comment;
    }

    /// <summary>
    /// Only a count of exactly 1 takes the singular form: 1 gives "1 preset", while 0 gives "0
    /// presets" and 3 gives "3 presets".
    /// </summary>
    public void setPresetCount(int presetCount)
    {
      string presetCountString = "";
      if (presetCount == 1)
        presetCountString = "" + 1 + " preset";
      else
        presetCountString = "" + presetCount + " presets";
      presetCountLabel.Text = presetCountString;
    }

    /// <summary>
    /// The exact, case-sensitive string "forever" sets infiniteloop, which checkLoop later reads to
    /// warn before saving, and turns the label red. Any other string clears the flag and restores
    /// the system text colour. setTime writes the same flag, so whichever of the two runs last
    /// decides it.
    /// </summary>
    public void setRuntime(string runtime)
    {
      Color newForeColor;

      if (runtime == "forever")
      {
        infiniteloop = true;
        newForeColor = Color.Red;
      }
      else
      {
        infiniteloop = false;
        newForeColor = SystemColors.ControlText;
      }

      // The runtime string is shown after a fixed prefix, for example "forever" shows as
      // "Estimated time forever".
      runTimeLabel.Text = "Estimated time " + runtime;

      // ForeColor is assigned only when it differs from the current colour, so repeated calls with
      // the same kind of runtime leave the label's colour untouched.
      if (runTimeLabel.ForeColor != newForeColor)
        runTimeLabel.ForeColor = newForeColor;
    }

    public void setShadowConstant(double val)
    {
      if (Double.IsNaN(val))
        shadowConstant.Text = "";
      else
        shadowConstant.Text = System.Convert.ToString(val);
    }

    public void setShadowFactor(double val)
    {
      if (Double.IsNaN(val))
        shadowFactor.Text = "";
      else
        shadowFactor.Text = System.Convert.ToString(val);
    }

    public void setShadowGen(int val)
    {
      if (val == Int32.MinValue)
        shadowGen.Text = "";
      else
        shadowGen.Text = System.Convert.ToString(val);
    }

    /// <summary>
    /// Same tri-state mapping as setGate1, and the raw value is kept in lastSpacerCheck.
    /// </summary>
    public void setSpacerCheck(int val)
    {
      switch (val)
      {
        case Int32.MinValue:
          spacerCheck.CheckState = System.Windows.Forms.CheckState.Indeterminate;
          break;
        case 0:
          spacerCheck.CheckState = System.Windows.Forms.CheckState.Unchecked;
          break;
        case 1:
          spacerCheck.CheckState = System.Windows.Forms.CheckState.Checked;
          break;
      }
      lastSpacerCheck = val;
    }

    public void setSpacerFreq(double freq)
    {
    }

    /// <summary>
    /// Int32.MinValue blanks the dwell box; any other value is shown as digits.
    /// </summary>
    public void setSpacerDwell(int dwell)
    {
      if (dwell == Int32.MinValue)
        spacerDwell.Text = "";
      else
        spacerDwell.Text = System.Convert.ToString(dwell);
    }

    public void setSortFrequencies(string val)
    {
      sortFrequenciesCombo.Text = val;
      lastSortFrequencies = val;
    }

    public void setStopWhenComplete(int val)
    {
      switch (val)
      {
        case Int32.MinValue:
          stopWhenComplete.CheckState = System.Windows.Forms.CheckState.Indeterminate;
          break;
        case 0:
          stopWhenComplete.CheckState = System.Windows.Forms.CheckState.Unchecked;
          break;
        case 1:
          stopWhenComplete.CheckState = System.Windows.Forms.CheckState.Checked;
          break;
      }
      lastStopWhenComplete = val;
    }

    public void setSwapFrequencyAmplitude(int val)
    {
      switch (val)
      {
        case Int32.MinValue:
          swapFrequencyAmplitude.CheckState = System.Windows.Forms.CheckState.Indeterminate;
          break;
        case 0:
          swapFrequencyAmplitude.CheckState = System.Windows.Forms.CheckState.Unchecked;
          break;
        case 1:
          swapFrequencyAmplitude.CheckState = System.Windows.Forms.CheckState.Checked;
          break;
      }
    }

    public void setSwapWaveformTime(int val)
    {
      if (val == Int32.MinValue)
        swapWaveformTime.Text = "";
      else
        swapWaveformTime.Text = System.Convert.ToString(val);
    }

    /// <summary>
    /// Same "forever" test as setRuntime, and it also writes infiniteloop. Here the string goes
    /// into timeText with no prefix.
    /// </summary>
    public void setTime(string newtime)
    {
      Color newForeColor;

      if (newtime == "forever")
      {
        infiniteloop = true;
        newForeColor = Color.Red;
      }
      else
      {
        infiniteloop = false;
        newForeColor = SystemColors.ControlText;
      }

      timeText.Text = newtime;

      if (timeText.ForeColor != newForeColor)
        timeText.ForeColor = newForeColor;
    }

    /// <summary>
    /// Sets the combo box text directly and keeps the string in lastWobbleAmplitude.
    /// </summary>
    public void setWobbleAmplitude(string val)
    {
      wobbleAmplitudeCombo.Text = val;
      lastWobbleAmplitude = val;
    }

    public void setWobbleAmplitudePercent(double val)
    {
      if (Double.IsNaN(val))
        wobbleAmplitudePercentText.Text = "";
      else
        wobbleAmplitudePercentText.Text = System.Convert.ToString(val);
    }

    public void setWobbleAmplitudeSteps(int val)
    {
      if (val == Int32.MinValue)
        wobbleAmplitudeStepsText.Text = "";
      else
        wobbleAmplitudeStepsText.Text = System.Convert.ToString(val);
    }

    public void setWobbleFrequency(string val)
    {
      wobbleFrequencyCombo.Text = val;
      lastWobbleFrequency = val;
    }

    public void setWobbleFrequencyPercent(double val)
    {
      if (Double.IsNaN(val))
        wobbleFrequencyPercentText.Text = "";
      else
        wobbleFrequencyPercentText.Text = System.Convert.ToString(val);
    }

    public void setWobbleFrequencySteps(int val)
    {
      if (val == Int32.MinValue)
        wobbleFrequencyStepsText.Text = "";
      else
        wobbleFrequencyStepsText.Text = System.Convert.ToString(val);
    }

    public void setWobbleHarmonic(string val)
    {
      wobbleHarmonicCombo.Text = val;
      lastWobbleHarmonic = val;
    }

    /// <summary>
    /// Clears the list and refills it from a fresh Enumerator over doc. An empty string from next()
    /// marks the end, so a document yielding "A", "B", "" gives two items, and one yielding "" at
    /// once leaves the list empty. Because "" ends the loop, an empty name can never appear as an
    /// item.
    /// </summary>
    public void reload()
    {
      Enumerator e = new Enumerator(doc);
      presetsList.Items.Clear();
      string s;
      s = e.next();
      if (s != "")
      {
        do
        {
          presetsList.Items.Add(s);
          s = e.next();
        } while (s != "");
      }
    }

    /// <summary>
    /// A short name is taken from the full path only when none is cached, by keeping the text after
    /// the last backslash. For example "C:\presets\x.chain" gives "x.chain", and a path with no
    /// backslash is used whole. An edited document then gets the title "x.chain (Edited) - Chain
    /// Preset Editor".
    /// </summary>
    public void updateTitle()
    {
      string editString;
      if (docName != "" && shortName == "")
      {
        char[] slashChar = { '\\' };
        string[] strings = docName.Split(slashChar);
        shortName = strings[strings.Length - 1];
      }

      if (edited == true)
        editString = " (Edited)";
      else
        editString = "";
      this.Text = getShort() + editString + " - Chain Preset Editor";
    }

    /// <summary>
    /// The edited flag is set before delegating so that the title built by updateTitle already
    /// shows it.
    /// </summary>
    public void setDocName(string docName, bool edit)
    {
      edited = edit;
      setDocName(docName);
    }

    /// <summary>
    /// A different path clears the cached short name so updateTitle derives it again. Passing the
    /// same path keeps the cached short name.
    /// </summary>
    public void setDocName(string docName)
    {
      if (docName != this.docName)
        shortName = "";
      this.docName = docName;
      updateTitle();
    }

    /// <summary>
    /// Menu handler that forwards to the static newForm, which opens an independent, empty editor
    /// window.
    /// </summary>
    private void newForm(object sender, EventArgs e)
    {
      Form1.newForm();
    }

    public static void newForm()
    {
      Form1 form1 = new Form1();
      form1.Show();
      form1.BringToFront();
    }
    /// <summary>
    /// Updates the edited flag and refreshes the title so the " (Edited)" suffix follows it.
    /// </summary>
    public void setEdited(bool edit)
    {
      edited = edit;
      updateTitle();
    }

    /// <summary>
    /// A nonzero edited value also marks havedoc, which lets checkLoop allow saving. sel_list must
    /// point to at least sel_count ints, each a valid index into the reloaded list.
    /// </summary>
    public unsafe void restoreState(int edited, int* sel_list, int sel_count)
    {
      {
        this.edited = (edited != 0);
        if (this.edited)
          havedoc = true;
      }

      // The list is rebuilt before any selection is applied, because the selected indices refer to
      // items that reload creates. The old selection is cleared first so only the passed indices
      // remain selected.
      reload();
      setDocName(doc.filename());
      presetsList.SelectedIndices.Clear();

      {
        for (int i = 0; i < sel_count; i++)
          presetsList.SelectedIndices.Add(sel_list[i]);
      }

      // The runtime label, infiniteloop flag and repeat count are refreshed last from the restored
      // document.
      setRuntime(doc.runtime());
      setRepeatChain(Module1.doc_repeatchain(doc.doc));
    }

    /// <summary>
    /// Returns the display text of the list item at index. An index outside the list throws
    /// ArgumentOutOfRangeException from the Items indexer.
    /// </summary>
    public string item_at(int index)
    {
      return presetsList.Items[index].ToString();
    }

    /// <summary>
    /// fieldEnabled caches the last state, so a repeated call with the same flag does nothing. A
    /// change passes each of the nine tab pages, with the flag, to Module1.gr.
    /// </summary>
    public void setFieldEnabled(bool enabled)
    {
      if (enabled != fieldEnabled)
      {
        fieldEnabled = enabled;
        Module1.gr(tab_preset, enabled);
        Module1.gr(tab_notes, enabled);
        Module1.gr(tab_program, enabled);
        Module1.gr(tab_schedule, enabled);
        Module1.gr(tab_signal, enabled);
        Module1.gr(tab_wobble, enabled);
        Module1.gr(tab_contact, enabled);
        Module1.gr(tab_freq_limits, enabled);
        Module1.gr(tab_shadow, enabled);
      }
    }

    /// <summary>
    /// Returns Cancel when the checks fail or the dialog is dismissed, OK when doc.saveAs returns
    /// nonzero, and No when it returns 0. formClosing treats anything other than OK as a reason to
    /// keep the window open. The current list selection is passed along with the file name.
    /// </summary>
    public DialogResult saveAs(bool dochecks)
    {
      setMsg("");
      if (dochecks && checkLoop() != DialogResult.OK)
        return DialogResult.Cancel;

      if (saveAsDialog.ShowDialog() == DialogResult.OK)
      {
        if (doc.saveAs(saveAsDialog.FileName, presetsList.SelectedIndices) != 0)
          return DialogResult.OK;
        else
          return DialogResult.No;
      }
      else
        return DialogResult.Cancel;
    }

    /// <summary>
    /// Walks a copy of the forms list so that calls made from showDocument cannot disturb the
    /// enumeration. The first window that already shows filename is brought forward and the search
    /// stops, and this window itself is also tested if it is in the list.
    /// </summary>
    public bool alreadyOpened(string filename)
    {
      ArrayList forms = (ArrayList)this.forms.Clone();
      int i;
      for (i = 0; i < forms.Count; i++)
      {
        if (((Form1)forms[i]).showDocument(filename))
          return true;
      }
      return false;
    }

    /// <summary>
    /// Matches by exact, case-sensitive string equality with docName. A matching window is restored
    /// from minimized before being brought to the front.
    /// </summary>
    public bool showDocument(string filename)
    {
      if (filename == docName)
      {
        if (WindowState == FormWindowState.Minimized)
          WindowState = FormWindowState.Normal;
        this.BringToFront();
        return true;
      }
      return false;
    }

    public string getShort()
    {
      if (shortName == "")
        return "Untitled";
      else
        return shortName;
    }

    /// <summary>
    /// Without a document the user is told there is nothing to save and Cancel is returned. With an
    /// infinite loop the user must confirm, and since No is the default button, pressing Enter
    /// cancels the save.
    /// </summary>
    public DialogResult checkLoop()
    {
      string s = getShort();
      if (!havedoc)
      {
        MessageBox.Show("No preset to save", "Saving " + getShort());
        return DialogResult.Cancel;
      }
      else if (infiniteloop)
      {
        if (MessageBox.Show(this, "This chained preset \"" + s + "\" has an infinite loop. Do you still want to save preset?", s + " - Edited", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
          return DialogResult.Cancel;
        else
          return DialogResult.OK;
      }
      return DialogResult.OK;
    }

    /// <summary>
    /// If another window already has the chosen file, that window is brought forward instead.
    /// Otherwise the file opens in this window when it holds no document, or in a new window when
    /// it does.
    /// </summary>
    private void openMenuItem_Click(object sender, System.EventArgs e)
    {
      setMsg("");
      if (openPresetDialog.ShowDialog() == DialogResult.OK)
      {
        if (!alreadyOpened(openPresetDialog.FileName))
        {
          if (havedoc)
          {
            Form1 form1 = new Form1();
            form1.openfile(openPresetDialog.FileName);
            form1.Show();
            form1.BringToFront();
          }
          else
            openfile(openPresetDialog.FileName);
        }
      }
    }

    /// <summary>
    /// Closing each window runs its formClosing handler, which removes it from forms, so a copy of
    /// the list is enumerated. If a window reports it is still open, for example because the user
    /// cancelled its save prompt, the loop stops and the remaining windows stay open.
    /// </summary>
    private void exitMenuItem_Click(object sender, System.EventArgs e)
    {
      IEnumerator enumerator = ((ArrayList)this.forms.Clone()).GetEnumerator();
      while (enumerator.MoveNext())
      {
        Form1 f = (Form1)enumerator.Current;
        f.Close();
        if (!f.isclosed)
          return;
      }
      // Application.Exit is reached only when every window was removed from the list.
      if (forms.Count == 0)
        Application.Exit();
    }

    private void presetsList_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      doc.selectionChanged(presetsList.SelectedIndices);
    }

    /// <summary>
    /// Clearing the flag makes the next About click build a new About window rather than showing
    /// the one that was closed.
    /// </summary>
    public void aboutClosed()
    {
      haveabout = false;
    }

    /// <summary>
    /// Keeps at most one About window per editor. The first click creates it and hands it this form
    /// so it can call aboutClosed, and later clicks just show it again.
    /// </summary>
    private void aboutToolStripMenuItem_Click(object sender, System.EventArgs e)
    {
      setMsg("");
      if (!haveabout)
      {
        haveabout = true;
        About about = new About();
        this.about = about;
        about.form1 = this;
      }
      about.Show();
      about.BringToFront();
    }

    /// <summary>
    /// beforeCB chooses whether imported presets are inserted before the selection. havedoc is set
    /// only when importPresets returns nonzero, so a failed or empty import leaves it unchanged.
    /// </summary>
    private void addPresetButton_Click(object sender, System.EventArgs e)
    {
      setMsg("");
      if (importPresetDialog.ShowDialog() == DialogResult.OK)
      {
        if (doc.importPresets(importPresetDialog.FileNames, presetsList, beforeCB.Checked) != 0)
          havedoc = true;
      }
    }

    /// <summary>
    /// With nothing selected no document call is made and a message is shown instead.
    /// </summary>
    private void deletePresetButton_Click(object sender, System.EventArgs e)
    {
      if (presetsList.SelectedIndices.Count != 0)
      {
        setMsg("");
        doc.deleteSelection(presetsList);
      }
      else
        setMsg("No preset selected");
    }

    /// <summary>
    /// The test is exact runtime type equality with notesText, so any control of that same type
    /// that has focus gets the text cut. Every other active control makes the cut act on the
    /// selected presets.
    /// </summary>
    private void cutMenuItem_Click(object sender, System.EventArgs e)
    {
      Control activeControl = this.ActiveControl;
      setMsg("");
      if (activeControl.GetType() == notesText.GetType())
        ((TextBox)activeControl).Cut();
      else
        doc.cutSelection(presetsList);
    }

    private void copyMenuItem_Click(object sender, System.EventArgs e)
    {
      Control activeControl = this.ActiveControl;
      setMsg("");
      if (activeControl.GetType() == notesText.GetType())
        ((TextBox)activeControl).Copy();
      else
        doc.copySelection(presetsList.SelectedIndices);
    }

    /// <summary>
    /// A text box takes a normal text paste. Otherwise presets are pasted into the list, before the
    /// selection when beforeCB is checked, and a nonzero result marks that a document now exists.
    /// </summary>
    private void pasteMenuItem_Click(object sender, System.EventArgs e)
    {
      Control activeControl = this.ActiveControl;
      setMsg("");
      if (activeControl.GetType() == notesText.GetType())
        ((TextBox)activeControl).Paste();
      else if (doc.paste(presetsList, beforeCB.Checked) != 0)
        havedoc = true;
    }

    /// <summary>
    /// The loop check runs first, so an unnamed document goes to saveAs(false) to avoid asking
    /// about the loop a second time. A named document is saved in place with the current selection.
    /// </summary>
    private void saveMenuItem_Click(object sender, System.EventArgs e)
    {
      setMsg("");
      if (checkLoop() == DialogResult.OK)
      {
        if (docName.Length != 0)
          doc.save(presetsList.SelectedIndices);
        else
          saveAs(false);
      }
    }

    /// <summary>
    /// Runs the full loop and document checks before showing the dialog.
    /// </summary>
    private void saveAsMenuItem_Click(object sender, System.EventArgs e)
    {
      saveAs(true);
    }

    private void radioButton1_CheckedChanged(object sender, System.EventArgs e)
    {

    }

    /// <summary>
    /// Only a focused text box or presets list reacts. Focus on any other control does nothing.
    /// </summary>
    private void selectAllMenuItem_Click(object sender, System.EventArgs e)
    {
      Control activeControl = this.ActiveControl;
      setMsg("");
      if (activeControl.GetType() == notesText.GetType())
        ((TextBox)activeControl).SelectAll();
      else if (activeControl.GetType() == presetsList.GetType())
        Module1.gq(presetsList);
    }

    /// <summary>
    /// The move works on the current selection, and with nothing selected a message is shown
    /// instead.
    /// </summary>
    private void upPresetButton_Click(object sender, System.EventArgs e)
    {
      if (presetsList.SelectedIndices.Count != 0)
      {
        setMsg("");
        doc.moveUpSelection(presetsList);
      }
      else
        setMsg("No preset selected");
    }

    private void downPresetButton_Click(object sender, System.EventArgs e)
    {
      if (presetsList.SelectedIndices.Count != 0)
      {
        setMsg("");
        doc.moveDownSelection(presetsList);
      }
      else setMsg("No preset selected");
    }

    /// <summary>
    /// For an edited window the window is restored and raised so the prompt is visible. Yes saves
    /// and keeps the window open if saving fails or is cancelled, No clears edited and discards the
    /// changes, and Cancel keeps the window open.
    /// </summary>
    private void formClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
    {
      if (edited)
      {
        if (WindowState == FormWindowState.Minimized)
          WindowState = FormWindowState.Normal;
        this.BringToFront();
        DialogResult result = MessageBox.Show(this, "Do you want to save changes made to preset \"" + getShort() + "\"? Your changes will be lost if you don't save them.", getShort() + " - Edited", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
        if (result != DialogResult.Cancel)
        {
          switch (result)
          {
            case DialogResult.Yes:
              setMsg("");
              if (docName.Length != 0)
              {
                if (doc.save(presetsList.SelectedIndices) == 0)
                  e.Cancel = true;
              }
              else if (this.saveAs(true) != DialogResult.OK)
                e.Cancel = true;
              break;
            case DialogResult.No:
              edited = false;
              break;
          }
        }
        else
          e.Cancel = true;
      }
      // Only a close that goes ahead removes this window from forms, and removing the last one
      // ends the application.
      if (!e.Cancel)
      {
        forms.Remove(this);
        if (forms.Count == 0)
          Application.Exit();
      }
    }

    /// <summary>
    /// A text box undoes its own edit, while the presets list hands undo to doc along with its
    /// current selection. Any other focused control does nothing.
    /// </summary>
    private void undoMenuItem_Click(object sender, System.EventArgs e)
    {
      Control activeControl = this.ActiveControl;
      setMsg("");
      if (activeControl.GetType() == notesText.GetType())
        ((TextBox)activeControl).Undo();
      else if (activeControl.GetType() == presetsList.GetType())
        doc.undo(presetsList.SelectedIndices);
    }
  }
}
