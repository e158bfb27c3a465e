/*
 * Wraps a native preset-chain model, reached through a handle from doc.dll, for a Windows Forms
 * editor: each public method turns the ListBox selection into an int array, calls the matching
 * native function and pushes the outcome back to the ChainEditor form. Field edits go through
 * setDouble, setInt or setStr, which refuse an empty selection and hand the array to a small
 * private per-field setter. Some setters also refresh the run-time text, and the string setters
 * that pass reload=true call reloadall and restoreSelection afterwards. selectionChanged does the
 * reverse, reading every field either from the selected children or from the header when the model
 * has no children, and filling the form. The handle is created in the constructor, and Dispose and
 * windowclosed free it and set it to zero, so the second of them finds zero and does not free it
 * again; copies are serialized across all instances by one static mutex.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace ChainEditor
{
    public class Document : IDisposable
    {
        /// <summary>
        /// Shared by every instance; it decodes the 1024-byte native error buffers (err, errbuf)
        /// into the message text passed to form.set_msg.
        /// </summary>
        private static ASCIIEncoding ascii = new ASCIIEncoding();

        /// <summary>
        /// Receives the directory as an ANSI C string and returns the native document handle that
        /// every other call in this class takes as its first argument.
        /// </summary>
        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern IntPtr doc_new([MarshalAs(UnmanagedType.LPStr)] string dir);

        /// <summary>
        /// Releases the native document; called only from Dispose(bool) and windowclosed, both of
        /// which then set doc to IntPtr.Zero.
        /// </summary>
        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern void doc_free(IntPtr e);

        /// <summary>
        /// Takes the instance buffer buf; runtime() reads the returned pointer as an ANSI string.
        /// </summary>
        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern IntPtr doc_runtimestr(IntPtr doc, Byte[] b);

        /// <summary>
        /// Fills the edited flag, the selection count and the undo/redo flags through out
        /// parameters and returns a pointer to selcount ints holding a selection, which appstate
        /// copies into a managed array.
        /// </summary>
        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern IntPtr doc_appstate(IntPtr doc, out int edited, out int selcount,
            out int undo, out int redo);

        /// <summary>
        /// Returns the chain-level repeat count; read by reloadall, repeatChain, and both branches
        /// of selectionChanged, since it has no per-child variant.
        /// </summary>
        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_repeatchain(IntPtr doc);

        /// <summary>
        /// Takes the selected row indices and their count; deleteSelection treats a nonzero result
        /// as a successful deletion.
        /// </summary>
        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_deletechildren(IntPtr doc,
            [MarshalAs(UnmanagedType.LPArray)]int[] indices, int length);

        /// <summary>
        /// Moves the given rows one place up; a nonzero result makes moveUpSelection reload and
        /// then shift the listbox selection by -1.
        /// </summary>
        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_move_up(IntPtr doc, [MarshalAs(UnmanagedType.LPArray)]int[] indices, int length);

        /// <summary>
        /// Moves the given rows one place down; a nonzero result makes moveDownSelection reload and
        /// then shift the listbox selection by +1.
        /// </summary>
        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_move_down(IntPtr doc, [MarshalAs(UnmanagedType.LPArray)]int[] indices, int length);

        /// <summary>
        /// Produces copy text for the given rows and hands it to functionCallback; the last
        /// argument receives the docid from copySelection, and a nonzero return counts as success.
        /// </summary>
        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern int doc_getcopydata(IntPtr doc,
            [MarshalAs(UnmanagedType.LPArray)]int[] indices, int length,
            [MarshalAs(UnmanagedType.FunctionPtr)]SaveData functionCallback, int len);

        /// <summary>
        /// Static, so one 1024-byte error buffer is shared by importPresets, paste, save and saveAs
        /// across all instances; openFile uses the per-instance errbuf instead.
        /// </summary>
        private static byte[] err = new byte[1024];


        /// <summary>
        /// This attribute applies to the SaveData delegate declared after the blank line, so the
        /// native side calls it with the Cdecl convention, passing a position and a pointer to ANSI
        /// copy text.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]

        public delegate void SaveData(int pos, IntPtr data);

        /// <summary>
        /// Shape of the private per-field double setters such as setamplitude; setDouble calls one
        /// after checking the selection is non-empty.
        /// </summary>
        private delegate int DocSetDouble(Double val, Int32[] list);
        /// <summary>
        /// Shape of the private per-field int setters; setInt calls one once it has a non-empty
        /// index array.
        /// </summary>
        private delegate int DocSetInt(Int32 val, Int32[] list);
        /// <summary>
        /// Shape of the private per-field string setters; setStr calls one and ignores its result.
        /// </summary>
        private delegate int DocSetStr(String val, Int32[] list);

        /// <summary>
        /// Start of the getter block: most fields have a header getter that takes only the handle
        /// and a children getter that takes the selected indices and their count, and
        /// selectionChanged uses one set or the other.
        /// </summary>
        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern double doc_amplitude(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern double doc_amplitudechildren(IntPtr doc, int[] list, int len);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern double doc_amplitude2(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern double doc_amplitude2children(IntPtr doc, int[] list, int len);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_applydisintegrative(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_applydisintegrativechildren(IntPtr doc, int[] list, int len);

        /// <summary>
        /// String fields such as the comment come back as IntPtr and are turned into managed
        /// strings by new_str, which maps a zero pointer to "".
        /// </summary>
        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr doc_comment(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr doc_commentchildren(IntPtr doc, int[] list, int len);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_delay_days(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_delay_days_children(IntPtr doc, int[] list, int len);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_delay_hours(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_delay_hours_children(IntPtr doc, int[] list, int len);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_delay_minutes(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_delay_minutes_children(IntPtr doc, int[] list, int len);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern double doc_duty(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern double doc_dutychildren(IntPtr doc, int[] list, int len);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern double doc_duplicate_tolerance(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern double doc_duplicate_tolerance_children(IntPtr doc, int[] list, int len);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern double doc_dwellmultiplier(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern double doc_dwellmultiplierchildren(IntPtr doc, int[] list, int len);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_freqmax1(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_freqmax1children(IntPtr doc, int[] list, int len);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_freqmax2(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_freqmax2children(IntPtr doc, int[] list, int len);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_freqmin1(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_freqmin1children(IntPtr doc, int[] list, int len);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_freqmin2(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_freqmin2children(IntPtr doc, int[] list, int len);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern double doc_frequencymultiplier(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern double doc_frequencymultiplierchildren(IntPtr doc, int[] list, int len);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_modulate(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_modulatechildren(IntPtr doc, int[] list, int len);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern double doc_gate(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern double doc_gatechildren(IntPtr doc, int[] list, int len);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_gate_on_off(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_gate_on_off_children(IntPtr doc, int[] list, int len);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_gate1(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_gate1children(IntPtr doc, int[] list, int len);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_gate2(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_gate2children(IntPtr doc, int[] list, int len);

        /// <summary>
        /// Harmonic type is a string field returned as a native pointer, shown on the form through
        /// new_str.
        /// </summary>
        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr doc_harmonictype(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr doc_harmonictypechildren(IntPtr doc, int[] list, int len);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_lock(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_lockchildren(IntPtr doc, int[] list, int len);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_gate_hz(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_gate_hz_children(IntPtr doc, int[] list, int len);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern double doc_gate_ms_off(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern double doc_gate_ms_off_children(IntPtr doc, int[] list, int len);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern double doc_gate_ms_on(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern double doc_gate_ms_on_children(IntPtr doc, int[] list, int len);

        /// <summary>
        /// The name getter returns a native string pointer; selectionChanged fills the form's name
        /// field from it.
        /// </summary>
        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr doc_name(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr doc_namechildren(IntPtr doc, int[] list, int len);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_offset1(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_offset1children(IntPtr doc, int[] list, int len);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_offset2(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_offset2children(IntPtr doc, int[] list, int len);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_out1fixed(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_out1fixedchildren(IntPtr doc, int[] list, int len);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern double doc_out1fixedhz(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern double doc_out1fixedhzchildren(IntPtr doc, int[] list, int len);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern double doc_out2constant(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern double doc_out2constantchildren(IntPtr doc, int[] list, int len);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern double doc_out2factor(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern double doc_out2factorchildren(IntPtr doc, int[] list, int len);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_out2follow(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_out2followchildren(IntPtr doc, int[] list, int len);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_out2_program(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_out2_program_children(IntPtr doc, int[] list, int len);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_out2_2nd_freq(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_out2_2nd_freq_children(IntPtr doc, int[] list, int len);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_out2subtract(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_out2subtractchildren(IntPtr doc, int[] list, int len);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern double doc_phase1(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern double doc_phase1children(IntPtr doc, int[] list, int len);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern double doc_ramp(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern double doc_rampchildren(IntPtr doc, int[] list, int len);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_ramp1(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_ramp1children(IntPtr doc, int[] list, int len);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_ramp2(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_ramp2children(IntPtr doc, int[] list, int len);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern double doc_ramp_down_rate(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern double doc_ramp_down_rate_children(IntPtr doc, int[] list, int len);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern double doc_ramp_up_rate(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern double doc_ramp_up_rate_children(IntPtr doc, int[] list, int len);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_reduce(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_reducechildren(IntPtr doc, int[] list, int len);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_reducelimit(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_reducelimitchildren(IntPtr doc, int[] list, int len);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_removeduplicate(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_removeduplicatechildren(IntPtr doc, int[] list, int len);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_repeatsequence(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_repeatsequencechildren(IntPtr doc, int[] list, int len);

        /// <summary>
        /// Unlike the other phase2 getters this one takes a single index i rather than an index
        /// list.
        /// </summary>
        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern double doc_phase2at(IntPtr doc, int i);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern double doc_phase2children(IntPtr doc, int[] list, int len);

        /// <summary>
        /// Takes a single index i, whereas doc_runforchildren takes the selection list.
        /// </summary>
        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern double doc_runforat(IntPtr doc, int i);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern double doc_runforchildren(IntPtr doc, int[] list, int len);

        /// <summary>
        /// Run-from is a string field returned as a native pointer, read through new_str.
        /// </summary>
        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr doc_runfrom(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr doc_runfromchildren(IntPtr doc, int[] list, int len);

        /// <summary>
        /// Run-to is a string field returned as a native pointer, read through new_str.
        /// </summary>
        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr doc_runto(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr doc_runtochildren(IntPtr doc, int[] list, int len);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern double doc_shadowconstant(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern double doc_shadowconstantchildren(IntPtr doc, int[] list, int len);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern double doc_shadowfactor(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern double doc_shadowfactorchildren(IntPtr doc, int[] list, int len);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_shadowgen(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_shadowgenchildren(IntPtr doc, int[] list, int len);

        /// <summary>
        /// Sort-frequencies is returned as a string pointer rather than a number.
        /// </summary>
        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr doc_sortfrequencies(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr doc_sortfrequencieschildren(IntPtr doc, int[] list, int len);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_spacercheck(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_spacercheckchildren(IntPtr doc, int[] list, int len);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern double doc_spacerdwell(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern double doc_spacerdwellchildren(IntPtr doc, int[] list, int len);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_stopwhencomplete(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_stopwhencompletechildren(IntPtr doc, int[] list, int len);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_swapfreqamp(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_swapfreqampchildren(IntPtr doc, int[] list, int len);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_swapwaveformtime(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_swapwaveformtimechildren(IntPtr doc, int[] list, int len);

        /// <summary>
        /// The time field comes back as a native string, converted with new_str before
        /// form.setTime.
        /// </summary>
        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr doc_time(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr doc_timechildren(IntPtr doc, int[] list, int len);

        /// <summary>
        /// Wobble amplitude is a string field, while its percent and steps companions below are a
        /// double and an int.
        /// </summary>
        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr doc_wobble_amp(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr doc_wobble_ampchildren(IntPtr doc, int[] list, int len);

        /// <summary>
        /// Wobble frequency is a string field; its percent and steps parts have their own numeric
        /// getters.
        /// </summary>
        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr doc_wobble_freq(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr doc_wobble_freqchildren(IntPtr doc, int[] list, int len);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern double doc_wobble_freq_percent(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern double doc_wobble_freq_percentchildren(IntPtr doc, int[] list, int len);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr doc_wobble_harm(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr doc_wobble_harmchildren(IntPtr doc, int[] list, int len);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern double doc_packing_out1(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern double doc_packing_out1_children(IntPtr doc, int[] list, int len);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern double doc_packing_out2(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern double doc_packing_out2_children(IntPtr doc, int[] list, int len);

        /// <summary>
        /// Out1 harmonic is returned as a native string pointer.
        /// </summary>
        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr doc_out1_harmonic(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr doc_out1_harmonic_children(IntPtr doc, int[] list, int len);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr doc_out2_harmonic(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr doc_out2_harmonic_children(IntPtr doc, int[] list, int len);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_repeat_frequency(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_repeat_frequency_children(IntPtr doc, int[] list, int len);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_repeat_program(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_repeat_program_children(IntPtr doc, int[] list, int len);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_mw_tissue(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_mw_tissue_children(IntPtr doc, int[] list, int len);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_dna_tissue(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_dna_tissue_children(IntPtr doc, int[] list, int len);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern double doc_spacerfreq(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern double doc_spacerfreqchildren(IntPtr doc, int[] list, int len);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern double doc_wobble_amp_percent(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern double doc_wobble_amp_percentchildren(IntPtr doc, int[] list, int len);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_wobble_amp_steps(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_wobble_amp_stepschildren(IntPtr doc, int[] list, int len);

        /// <summary>
        /// Header-level phase2 getter; the children variant is doc_phase2children above.
        /// </summary>
        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern double doc_phase2(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_wobble_freq_steps(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_wobble_freq_stepschildren(IntPtr doc, int[] list, int len);

        /// <summary>
        /// Header-level run-for getter used when the model has no children; the children variant is
        /// doc_runforchildren.
        /// </summary>
        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern double doc_runfor(IntPtr doc);

        /// <summary>
        /// files is marshalled as an array of ANSI strings; pos is the insertion row (-1 with
        /// nothing selected), before is 1 or 0, and added receives how many presets were inserted,
        /// even when the call returns zero.
        /// </summary>
        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_importfiles(IntPtr doc, [In] string[] files, int filelen, int pos,
            byte[] err, int errlen, [MarshalAs(UnmanagedType.LPArray)]int[] list, int len, int before, out int added);

        /// <summary>
        /// Inserts presets parsed from preset_text at pos; paste treats zero as failure and
        /// otherwise uses the returned value as the row shift when inserting before the selection.
        /// </summary>
        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_paste(IntPtr doc, String preset_text, int pos, byte[] err, int errlen,
            Int32[] list, int listlen);

        /// <summary>
        /// Saves with the current selection passed along; a zero result means err holds the message
        /// to show.
        /// </summary>
        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_save(IntPtr doc, byte[] err, int erlen,
            [MarshalAs(UnmanagedType.LPArray)]int[] list, int len);

        /// <summary>
        /// Returns the document's current file name as a native string; filename() and save read it
        /// through new_str.
        /// </summary>
        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr doc_filename(IntPtr doc);

        /// <summary>
        /// Saves under the given filename; zero means failure with the message in err.
        /// </summary>
        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_saveas(IntPtr doc, String filename, byte[] err, int errlen, int[] list, int len);

        /// <summary>
        /// undo calls this first so it can report "Nothing to undo" without calling doc_undo.
        /// </summary>
        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_canundo(IntPtr doc);

        /// <summary>
        /// Undo receives the current selection; on success undo reads the resulting selection back
        /// through appstate.
        /// </summary>
        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_undo(IntPtr doc, int[] list, int len);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_redo(IntPtr doc);

        /// <summary>
        /// redo checks this before calling doc_redo.
        /// </summary>
        [DllImport("doc.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int doc_canredo(IntPtr doc);


        /// <summary>
        /// Number of child presets; zero makes selectionChanged read header fields, and the count
        /// also sizes restoreSelection's clamping and the form's preset count.
        /// </summary>
        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_childrencount(IntPtr doc);

        /// <summary>
        /// Loads a file into the model, writing any error into the buffer e; openFile passes the
        /// instance errbuf and treats zero as failure.
        /// </summary>
        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_openfile(IntPtr doc, [MarshalAs(UnmanagedType.LPStr)] string file,
            Byte[] e, int errlen, [MarshalAs(UnmanagedType.LPArray)]int[] indices, int length);

        /// <summary>
        /// Start of the setter block: each takes the new value, the selected indices and their
        /// count, and its int result is returned through setDouble, setInt and the public setters.
        /// </summary>
        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_setamplitude(IntPtr doc, Double val,
            [MarshalAs(UnmanagedType.LPArray)]Int32[] indices, int length);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_setamplitude2(IntPtr doc, Double val,
            [MarshalAs(UnmanagedType.LPArray)]Int32[] indices, int length);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_setapplydisintegrative(IntPtr doc, Int32 val,
            [MarshalAs(UnmanagedType.LPArray)]Int32[] indices, int length);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_set_delay_days(IntPtr doc, Int32 val,
            [MarshalAs(UnmanagedType.LPArray)]Int32[] indices, int length);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_set_delay_hours(IntPtr doc, Int32 val,
            [MarshalAs(UnmanagedType.LPArray)]Int32[] indices, int length);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_set_delay_minutes(IntPtr doc, Int32 val,
            [MarshalAs(UnmanagedType.LPArray)]Int32[] indices, int length);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_setduty(IntPtr doc, Double val,
            [MarshalAs(UnmanagedType.LPArray)]Int32[] indices, int length);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_setduplicate_tolerance(IntPtr doc, Double val,
            [MarshalAs(UnmanagedType.LPArray)]Int32[] indices, int length);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_setdwellmultiplier(IntPtr doc, Double val,
            [MarshalAs(UnmanagedType.LPArray)]Int32[] indices, int length);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_setfreqmax1(IntPtr doc, Int32 val,
            [MarshalAs(UnmanagedType.LPArray)]Int32[] indices, int length);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_setfreqmax2(IntPtr doc, Int32 val,
            [MarshalAs(UnmanagedType.LPArray)]Int32[] indices, int length);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_setfreqmin1(IntPtr doc, int val, [MarshalAs(UnmanagedType.LPArray)]int[] indices,
            int length);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_setfreqmin2(IntPtr doc, int val, [MarshalAs(UnmanagedType.LPArray)]int[] indices,
            int length);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_setfrequencymultiplier(IntPtr doc, double val,
            [MarshalAs(UnmanagedType.LPArray)]int[] indices, int length);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_setgate(IntPtr doc, double val, [MarshalAs(UnmanagedType.LPArray)]int[] indices,
            int length);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_set_gate_hz(IntPtr doc, int val, [MarshalAs(UnmanagedType.LPArray)]int[] indices,
            int length);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_set_gate_ms_off(IntPtr doc, double val,
            [MarshalAs(UnmanagedType.LPArray)]int[] indices, int length);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_set_gate_ms_on(IntPtr doc, double val,
            [MarshalAs(UnmanagedType.LPArray)]int[] indices, int length);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_set_gate_on_off(IntPtr doc, int val, [MarshalAs(UnmanagedType.LPArray)]int[] indices,
            int length);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_setgate1(IntPtr doc, int val, [MarshalAs(UnmanagedType.LPArray)]int[] indices,
            int length);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_setgate2(IntPtr doc, int val, [MarshalAs(UnmanagedType.LPArray)]int[] indices,
            int length);

        /// <summary>
        /// Harmonic type is set from a managed string marshalled as an ANSI C string.
        /// </summary>
        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_setharmonictype(IntPtr doc, [MarshalAs(UnmanagedType.LPStr)]string val,
            [MarshalAs(UnmanagedType.LPArray)]int[] indices, int length);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_setlock(IntPtr doc, int val, [MarshalAs(UnmanagedType.LPArray)]int[] indices,
            int length);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_setmodulate(IntPtr doc, int val, [MarshalAs(UnmanagedType.LPArray)]int[] indices,
            int length);

        /// <summary>
        /// Sets the notes text; setNotes calls it through setStr with reload enabled.
        /// </summary>
        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_setcomment(IntPtr doc, [MarshalAs(UnmanagedType.LPStr)]string val,
            [MarshalAs(UnmanagedType.LPArray)]int[] indices, int length);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_setoffset1(IntPtr doc, int val, [MarshalAs(UnmanagedType.LPArray)]int[] indices,
            int length);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_setoffset2(IntPtr doc, int val, [MarshalAs(UnmanagedType.LPArray)]int[] indices,
            int length);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_setout1fixed(IntPtr doc, int val, [MarshalAs(UnmanagedType.LPArray)]int[] indices,
            int length);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_setout1fixedhz(IntPtr doc, double val, [MarshalAs(UnmanagedType.LPArray)]int[] indices,
            int length);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_setout2constant(IntPtr doc, double val,
            [MarshalAs(UnmanagedType.LPArray)]int[] indices, int length);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_setout2factor(IntPtr doc, double val, [MarshalAs(UnmanagedType.LPArray)]int[] indices,
            int length);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_setout2follow(IntPtr doc, int val, [MarshalAs(UnmanagedType.LPArray)]int[] indices,
            int length);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_set_out2_program(IntPtr doc, int val, [MarshalAs(UnmanagedType.LPArray)]int[] indices,
            int length);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_set_out2_2nd_freq(IntPtr doc, int val,
            [MarshalAs(UnmanagedType.LPArray)]int[] indices, int length);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_setout2subtract(IntPtr doc, int val, [MarshalAs(UnmanagedType.LPArray)]int[] indices, int length);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_setphase1(IntPtr doc, double val, [MarshalAs(UnmanagedType.LPArray)]int[] indices,
            int length);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_setphase2(IntPtr doc, double val, [MarshalAs(UnmanagedType.LPArray)]int[] indices,
            int length);

        /// <summary>
        /// Sets the preset name; setPresetName reloads afterwards because names appear in the
        /// listbox.
        /// </summary>
        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_setname(IntPtr doc, [MarshalAs(UnmanagedType.LPStr)] string val,
            [MarshalAs(UnmanagedType.LPArray)]int[] indices, int length);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_setramp(IntPtr doc, double val, [MarshalAs(UnmanagedType.LPArray)]int[] indices,
            int length);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_setramp1(IntPtr doc, int val, [MarshalAs(UnmanagedType.LPArray)]int[] indices,
            int length);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_setramp2(IntPtr doc, int val, [MarshalAs(UnmanagedType.LPArray)]int[] indices,
            int length);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_set_ramp_down_rate(IntPtr doc, double val,
            [MarshalAs(UnmanagedType.LPArray)]int[] indices, int length);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_set_ramp_up_rate(IntPtr doc, double val,
            [MarshalAs(UnmanagedType.LPArray)]int[] indices, int length);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_setreduce(IntPtr doc, Int32 val, [MarshalAs(UnmanagedType.LPArray)]Int32[] indices,
            int length);


        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_setreducelimit(IntPtr doc, Int32 val,
            [MarshalAs(UnmanagedType.LPArray)]Int32[] indices, int length);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_setremoveduplicate(IntPtr doc, Int32 val, [MarshalAs(UnmanagedType.LPArray)]Int32[] indices, int length);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_setrepeatchain(IntPtr doc, Int32 val,
            [MarshalAs(UnmanagedType.LPArray)]Int32[] indices, int length);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_setrunfor(IntPtr doc, Double val, [MarshalAs(UnmanagedType.LPArray)]Int32[] indices,
            int length);

        /// <summary>
        /// Run-from and run-to are set as ANSI strings; their public setters reload the form
        /// afterwards.
        /// </summary>
        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_setrunfrom(IntPtr doc, [MarshalAs(UnmanagedType.LPStr)] String val,
            [MarshalAs(UnmanagedType.LPArray)]Int32[] indices, int length);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_setrunto(IntPtr doc, [MarshalAs(UnmanagedType.LPStr)] String val,
            [MarshalAs(UnmanagedType.LPArray)]Int32[] indices, int length);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_setrepeatsequence(IntPtr doc, Int32 val,
            [MarshalAs(UnmanagedType.LPArray)]Int32[] indices, int length);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_setshadowconstant(IntPtr doc, Double val,
            [MarshalAs(UnmanagedType.LPArray)]Int32[] indices, int length);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_setshadowfactor(IntPtr doc, Double val,
            [MarshalAs(UnmanagedType.LPArray)]Int32[] indices, int length);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_setshadowgen(IntPtr doc, Int32 val,
            [MarshalAs(UnmanagedType.LPArray)]Int32[] indices, int length);

        /// <summary>
        /// Sort-frequencies is set as a string, matching its string getter.
        /// </summary>
        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_setsortfrequencies(IntPtr doc, [MarshalAs(UnmanagedType.LPStr)] String val,
            [MarshalAs(UnmanagedType.LPArray)]Int32[] indices, int length);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_setspacercheck(IntPtr doc, Int32 val,
            [MarshalAs(UnmanagedType.LPArray)]Int32[] indices, int length);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_setspacerfreq(IntPtr doc, Double val,
            [MarshalAs(UnmanagedType.LPArray)]Int32[] indices, int length);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_setspacerdwell(IntPtr doc, Double val,
            [MarshalAs(UnmanagedType.LPArray)]Int32[] indices, int length);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_setstopwhencomplete(IntPtr doc, Int32 val,
            [MarshalAs(UnmanagedType.LPArray)]Int32[] indices, int length);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_setswapfreqamp(IntPtr doc, Int32 val,
            [MarshalAs(UnmanagedType.LPArray)]Int32[] indices, int length);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_setswapwaveformtime(IntPtr doc, Int32 val,
            [MarshalAs(UnmanagedType.LPArray)]Int32[] indices, int length);

        /// <summary>
        /// The wobble amplitude, frequency and harmonic setters take strings, while their percent
        /// and steps settings take numbers.
        /// </summary>
        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_setwobble_amp(IntPtr doc, [MarshalAs(UnmanagedType.LPStr)] string val,
            [MarshalAs(UnmanagedType.LPArray)]Int32[] indices, int length);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_setwobble_amp_percent(IntPtr doc, Double val,
            [MarshalAs(UnmanagedType.LPArray)]Int32[] indices, int length);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_setwobble_amp_steps(IntPtr doc, Int32 val,
            [MarshalAs(UnmanagedType.LPArray)]Int32[] indices, int length);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_setwobble_freq(IntPtr doc, [MarshalAs(UnmanagedType.LPStr)] string val,
            [MarshalAs(UnmanagedType.LPArray)]Int32[] indices, int length);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_setwobble_freq_percent(IntPtr doc, Double val,
            [MarshalAs(UnmanagedType.LPArray)]Int32[] indices, int length);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_setwobble_freq_steps(IntPtr doc, Int32 val,
            [MarshalAs(UnmanagedType.LPArray)]Int32[] indices, int length);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_setwobble_harm(IntPtr doc, [MarshalAs(UnmanagedType.LPStr)] string val,
            [MarshalAs(UnmanagedType.LPArray)]Int32[] indices, int length);

        /// <summary>
        /// The out1 and out2 harmonic setters take strings and are called with reload enabled.
        /// </summary>
        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_set_out1_harmonic(IntPtr doc, [MarshalAs(UnmanagedType.LPStr)] String val,
            [MarshalAs(UnmanagedType.LPArray)]Int32[] indices, int length);
        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_set_out2_harmonic(IntPtr doc, [MarshalAs(UnmanagedType.LPStr)] String val,
            [MarshalAs(UnmanagedType.LPArray)]Int32[] indices, int length);
        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_set_repeat_frequency(IntPtr doc, int val,
            [MarshalAs(UnmanagedType.LPArray)]Int32[] indices, int length);
        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_set_repeat_program(IntPtr doc, int val,
            [MarshalAs(UnmanagedType.LPArray)]Int32[] indices, int length);
        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_set_mw_tissue(IntPtr doc, int val,
            [MarshalAs(UnmanagedType.LPArray)]Int32[] indices, int length);
        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_set_dna_tissue(IntPtr doc, int val,
            [MarshalAs(UnmanagedType.LPArray)]Int32[] indices, int length);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_set_packing_out1(IntPtr doc, Double val,
            [MarshalAs(UnmanagedType.LPArray)]Int32[] indices, int length);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int doc_set_packing_out2(IntPtr doc, Double val,
            [MarshalAs(UnmanagedType.LPArray)]Int32[] indices, int length);

        /// <summary>
        /// Native handle from doc_new; Dispose and windowclosed set it to IntPtr.Zero after
        /// doc_free, which is how the second of them knows to skip the free.
        /// </summary>
        public IntPtr doc;
        /// <summary>
        /// Scratch buffer passed to doc_runtimestr on every runtime() call.
        /// </summary>
        private byte[] buf = new byte[1024];
        /// <summary>
        /// Error buffer used only by openFile; the other file operations use the static err.
        /// </summary>
        private byte[] errbuf = new byte[1024];
        /// <summary>
        /// The editor window that every display update goes to: field values, messages, names,
        /// counts and run time.
        /// </summary>
        private ChainEditor form;
        /// <summary>
        /// The directory passed to doc_new, kept with the handle.
        /// </summary>
        private String basedir;

        /// <summary>
        /// Holds the documents taking part in a copy, indexed by the id passed to the native copy
        /// call, and is only changed while copyLock is held.
        /// </summary>
        private List<Document> docs = new List<Document>();

        /// <summary>
        /// Builds the native document first, then records the form and directory; the handle is not
        /// checked here.
        /// </summary>
        public Document(ChainEditor editor, string dir)
        {
            // Every other method relies on this handle, so the object is only usable after this
            // call.
            doc = doc_new(dir);
            form = editor;
            basedir = dir;
        }

        /// <summary>
        /// Standard dispose pattern; suppressing finalization tells the runtime there is nothing
        /// left to finalize for this object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        // dispose of resources if the caller already didn't do that
        protected virtual void Dispose(bool disposing)
        {
            // The disposed flag makes a second Dispose call a no-op.
            if (disposed) return;
            if (disposing)
            {
                // windowclosed may already have freed the handle and set it to zero; this check
                // then keeps doc_free from running a second time.
                if (doc != IntPtr.Zero)
                    doc_free(doc);
                doc = IntPtr.Zero;
            }
            // Set even when disposing is false, so a later Dispose(true) will not free the handle.
            disposed = true;
        }

        /// <summary>get a list of the indices of the selected items</summary>

        private static int[] convertSelection(ListBox.SelectedIndexCollection list)
        {
            // Copies the listbox's selected indices into a plain int array the native calls can
            // marshal; restoreSelection treats position i as the i-th selected row from the top.
            int i;
            int len = list.Count;

            // Returns the shared static empty_array instead of allocating, so callers must never
            // write into a zero-length result; restoreSelection writes only up to len, which is
            // then 0.
            if (len == 0)
                return empty_array;
            var result = new int[len];
            for (i = 0; i < len; ++i)
                result[i] = list[i];
            return result;
        }

        /// <summary>set the selection based on the change after moveing up/down or a deletion</summary>

        private static void restoreSelection(ListBox listbox, ref int[] val, int len, int offset, int total)
        {
            // Rebuilds the listbox selection from val after the model changes, rewriting val in
            // place when offset is nonzero; len 0 simply clears the selection, which is what
            // deleteSelection uses.
            ListBox.SelectedIndexCollection list = listbox.SelectedIndices;

            // BeginUpdate/EndUpdate keep the listbox from redrawing for each Clear and Add below.
            listbox.BeginUpdate();
            list.Clear();

            // With offset 0 the old indices are reselected unchanged, as setStr does after a
            // reload.
            if (offset != 0)
            {
                for (int i = 0; i < len; ++i)
                {
                    int j = val[i];

                    // Moving up: a row whose index equals its rank i is already packed at the top
                    // and could not move, so it stays at i; any other row shifts by offset.
                    // Example: {0,1,4} becomes {0,1,3}.
                    if (offset < 0)
                    {
                        // Indices are distinct and ascending, so j is never below i; j <= i
                        // therefore means j == i.
                        if (j <= i)
                            val[i] = i;
                        else
                            val[i] = j + offset;
                    }
                    else
                    {
                        // move down
                        var k = len - (i + 1);
                        // Walking from the last selected row k, lastRow is the lowest position
                        // that row can occupy while later selected rows sit below it. Example:
                        // total 6, {1,4,5} gives k=2→5, k=1→4, k=0→1+1=2, so {2,4,5}.
                        var lastRow = total - (i + 1);
                        j = val[k];
                        // Clamping to lastRow keeps rows already packed at the bottom in place;
                        // with a larger offset from import or paste, e.g. total 7, {2,3} and
                        // offset 2, the result is {4,5}.
                        if (j >= lastRow)
                            val[k] = lastRow;
                        else
                            val[k] = j + offset;
                    }
                }
            }
            // Adds the rewritten indices back; this also runs with offset 0, so setStr's reload
            // reselects the same rows.
            for (int i = 0; i < len; ++i)
                list.Add(val[i]);
            listbox.EndUpdate();
        }

        /// <summary>Get the run time string, which is the total time to
        /// compute all the frequencies in a sequence, including repeats.</summary>

        public String runtime()
        {
            // Asks the model to compute the run-time text each time; nothing is cached, so callers
            // call it again after edits that can change it.
            return Marshal.PtrToStringAnsi(doc_runtimestr(doc, buf));
        }

        public void reloadall()
        {
            // Reloads without changing the document name; only the edited flag on the form is
            // updated.
            reloadall("", false);
        }

        public void reloadall(string docName)
        {
            // Reloads and also shows docName, as openFile does after a successful load.
            reloadall(docName, true);
        }

        /// <summary>this is a private instance method used to find out the state of the last edit/selection</summary>

        private int[] appstate(out int edited, out int selcount, out int undo, out int redo)
        {
            // The out parameters are filled by the native call; the returned pointer is only read
            // when selcount is positive.
            IntPtr items = doc_appstate(doc, out edited, out selcount, out undo, out redo);

            // A zero pointer or zero count gives the shared empty array, so callers get an empty
            // selection rather than null.
            if (items == IntPtr.Zero || selcount == 0)
                return empty_array;
            int[] selected = new int[selcount];
            // Copies the native ints into managed memory, so the result stays valid whatever the
            // model does with its own buffer afterwards.
            Marshal.Copy(items, selected, 0, selcount);
            return selected;
        }

        /// <summary>reload the rhs and information from the model</summary>

        public void reloadall(String docName, bool setname)
        {
            // Runs after every structural change: reads state, refreshes counts and the list, then
            // name or edited flag, run time and repeat count, in that order.
            int repeatchain;
            int selcount, edited, undo, redo;

            // Only the edited flag is used here; the selection that appstate returns is ignored.
            appstate(out edited, out selcount, out undo, out redo);
            bool e = edited != 0;
            // Sets the preset count before form.Reload so the form has the new count when it
            // rebuilds.
            updateForm(form, doc);
            form.Reload();
            // setDocName also receives the edited flag, so the title state stays consistent when
            // the name changes.
            if (setname)
                form.setDocName(docName, e);
            else
                form.setEdited(e);
            form.setRuntime(runtime());
            repeatchain = doc_repeatchain(doc);
            form.setRepeatChain(repeatchain);
        }

        /// <summary>delete the selection in listbox.
        ///   If the nothing in the list is selected
        ///   that is considered an error,
        ///   and a delete isn't attempted.
        ///   After the deletion the model is reloaded.
        ///   the return value indicates whether a deletion
        ///   actually occured.   A deletion won't occur if the caller
        ///   doesn't have presets selected, or otherwise have made the 
        ///   model unhappy.
        /// </summary>

        public bool deleteSelection(ListBox listbox)
        {
            // An empty selection yields the shared empty array, and the && below then skips the
            // native call entirely.
            int[] list = convertSelection(listbox.SelectedIndices);
            if (list.Length != 0 && doc_deletechildren(doc, list, list.Length) != 0)
            {
                reloadall();
                // len 0 means the selection is only cleared; the deleted rows have no counterpart
                // to reselect.
                restoreSelection(listbox, ref list, 0, 0, 0);
                return true;
            }
            // Shown both when nothing was selected and when the model refused a deletion of a
            // non-empty selection.
            form.set_msg("Nothing selected");
            return false;
        }

        /// <summary>
        /// Move a preset towards the start of the chain.
        /// </summary>

        public void moveUpSelection(ListBox listbox)
        {
            // Indices are taken before the move so restoreSelection can shift the same rows
            // afterwards.
            int[] list = convertSelection(listbox.SelectedIndices);

            if (list.Length == 0)
            {
                form.set_msg("Nothing selected");
            }
            else
            {
                // Nothing is reloaded and no message is shown when the model refuses the move.
                if (doc_move_up(doc, list, list.Length) != 0)
                {
                    reloadall();
                    // The count is read after reloadall, from the changed model.
                    restoreSelection(listbox, ref list, list.Length, -1, doc_childrencount(doc));
                }
            }
        }

        /// <summary>
        /// Move a preset towards the end of the chain.
        /// </summary>

        public void moveDownSelection(ListBox listbox)
        {
            // Same flow as moveUpSelection with the opposite offset.
            int[] list = convertSelection(listbox.SelectedIndices);

            if (list.Length == 0)
            {
                form.set_msg("Nothing selected");
            }
            else
            {
                if (doc_move_down(doc, list, list.Length) != 0)
                {
                    reloadall();
                    // +1 makes restoreSelection walk from the bottom and clamp each row against
                    // the rows below it.
                    restoreSelection(listbox, ref list, list.Length, +1, doc_childrencount(doc));
                }
            }
        }

        /// <summary>
        /// Copy the selected presets to the clipboard.
        /// </summary>

        private static void saveCopyData(int pos, IntPtr copy_data)
        {
            // Native callback for doc_getcopydata: pos is ignored and the ANSI text at copy_data
            // replaces the clipboard's contents.
            Clipboard.SetText(Marshal.PtrToStringAnsi(copy_data));
        }

        public bool copySelection(ListBox.SelectedIndexCollection list)
        {
            // Stays false for an empty selection or a zero native result; cutSelection depends on
            // this to decide whether to delete.
            bool success = false;
            int[] items = convertSelection(list);

            if (items.Length == 0)
            {
                form.set_msg("Nothing selected");
            }
            else
            {

                // docid is the index this document will take in docs, and it is passed to the
                // native call as its last argument.
                int docid = docs.Count;

                // copyLock is static, so the add, native call and remove form one step across
                // every Document instance.
                copyLock.WaitOne();
                docs.Add(this);

                // The static saveCopyData method is marshalled as a Cdecl function pointer for the
                // duration of this call.
                if (doc_getcopydata(doc, items, items.Length, saveCopyData, docid) != 0)
                    success = true;
                // Removes the entry at the index it was added at, leaving docs as it was before
                // the copy.
                docs.RemoveAt(docid);
                // A Mutex must be released by the thread that acquired it, which holds here
                // because the whole sequence runs in one method.
                copyLock.ReleaseMutex();
            }
            return success;
        }

        /// <summary>
        /// Copy then delete the selected presets.
        /// </summary>

        public bool cutSelection(ListBox listbox)
        {
            // The && short-circuit deletes only after a successful copy; deleteSelection reads the
            // selection from the listbox again.
            return copySelection(listbox.SelectedIndices) && deleteSelection(listbox);
        }

        /// <summary>
        /// Display in _selctionLabel the names of the selected presets.
        /// </summary>

        public void setSelectionLabel(ListBox.SelectedIndexCollection list)
        {
            // Built before the count check, so with no selection this text is discarded and the
            // fixed no-selection message is shown.
            String selText = "Edits above will affect the following "
                + list.Count + " child presets: ";

            if (list.Count == 0)
            {
                form.setSelectionLabel("No child presets selected");
                // Editing fields are disabled when nothing is selected and enabled otherwise.
                form.setFieldEnabled(false);
            }
            else
            {
                // Joins the form's item text for each selected row with ", ", e.g. for rows 0 and
                // 2: item_at(0) + ", " + item_at(2).
                for (int i = 0; i < list.Count; ++i)
                {
                    if (i > 0)
                        selText += ", ";
                    selText += form.item_at(list[i]);
                }
                form.setSelectionLabel(selText);
                form.setFieldEnabled(true);
            }
        }

        /// <summary>
        /// convert a reference to a string int the managed heap  ("" for null)
        /// </summary>

        private String new_str(IntPtr s)
        {
            // Native string getters may return zero; mapping that to "" means the form setters
            // never receive null.
            if (s == IntPtr.Zero)
                return "";
            else
                return Marshal.PtrToStringAnsi(s);
        }

        /// <summary>
        /// set the rhs when the selection has changed.
        /// </summary>

        public void selectionChanged(ListBox.SelectedIndexCollection list)
        {
            // The counter stops a nested call, triggered while this method is filling the form,
            // from starting another refresh.
            if (suspendupdates != 0)
                return;
            suspendupdates++;

            int[] items = convertSelection(list);

            // The form's own counter is raised for the whole refresh and lowered again at the end,
            // bracketing every form.set call below.
            form.suspendupdates++;
            // Clears any earlier status message whenever the selection changes.
            form.set_msg("");

            if (items.Length == 0)
            {
                // With no preset selected, the run-for field gets double.NaN and the
                // repeat-sequence field Int32.MinValue, their no-value markers, so both are blank.
                form.setRunFor(double.NaN);
                // Repeat chain is a chain-level value, so it is shown even with no preset
                // selected.
                form.setRepeatChain(doc_repeatchain(doc));
                form.setRepeatSequence(Int32.MinValue);
                form.setName("");
                form.setNotes("");
                setSelectionLabel(list);
            }
            else
            {
                // One local per field, so both branches fill the same set and the form is updated
                // in one place afterwards; IntPtr locals hold native strings that go through
                // new_str.
                double Amplitude;
                double Amplitude2;
                Int32 ApplyDisintegrative;
                IntPtr Comment;
                Int32 Delay_Days;
                Int32 Delay_Hours;
                Int32 Delay_Minutes;
                double Duty;
                double DwellMultiplier;
                double DuplicateTolerance;
                Int32 FreqMax1;
                Int32 FreqMax2;
                Int32 FreqMin1;
                Int32 FreqMin2;
                double FrequencyMultiplier;
                double Gate;
                Int32 GateHz;
                Double GateMsOff;
                Double GateMsOn;
                Int32 GateOnOff;
                Int32 Gate1;
                Int32 Gate2;
                IntPtr Harmonictype;
                Int32 Lock;
                Int32 Modulate;
                IntPtr Name;
                Int32 Offset1;
                Int32 Offset2;
                Int32 Out1Fixed;
                Double Out1FixedHz;
                Double Out2Constant;
                Double Out2Factor;
                Int32 Out2Follow;
                Int32 Out2Program;
                Int32 Out22ndFreq;
                Int32 Out2Subtract;
                double Phase1;
                double Phase2;
                double RampDownRate;
                double RampUpRate;
                Int32 Ramp1;
                Int32 Ramp2;
                Int32 Reduce;
                Int32 ReduceLimit;
                Int32 RemoveDuplicate;
                Int32 RepeatFrequency;
                Int32 RepeatProgram;
                double RunFor;
                IntPtr RunFrom;
                IntPtr RunTo;
                Int32 RepeatChain;
                Int32 RepeatSequence;
                double ShadowConstant;
                double ShadowFactor;
                Int32 ShadowGen;
                IntPtr SortFrequencies;
                Int32 SpacerCheck;
                double SpacerFreq;
                double SpacerDwell;
                Int32 StopWhenComplete;
                Int32 SwapFrequencyAmplitude;
                Int32 SwapWaveformTime;
                IntPtr Time;
                IntPtr WobbleAmplitude;
                double WobbleAmplitudePercent;
                Int32 WobbleAmplitudeSteps;
                IntPtr WobbleFrequency;
                double WobbleFrequencyPercent;
                Int32 WobbleFrequencySteps;
                IntPtr WobbleHarmonic;
                IntPtr Out1Harmonic;
                IntPtr Out2Harmonic;
                double PackingOut1;
                double PackingOut2;
                Int32 Mw_tissue;
                Int32 DNA_tissue;

                // The count of children, not the size of the selection, chooses between the
                // children getters and the header getters.
                if (doc_childrencount(doc) > 0)
                {
                    // there is a header node, get info
                    // from the selected children

                    Amplitude = doc_amplitudechildren(doc, items, items.Length);
                    // Every children getter receives the same index array and count, so all fields
                    // describe the same set of rows.
                    Amplitude2 = doc_amplitude2children(doc, items, items.Length);
                    ApplyDisintegrative = doc_applydisintegrativechildren(doc, items, items.Length);
                    Comment = doc_commentchildren(doc, items, items.Length);
                    Delay_Days = doc_delay_days_children(doc, items, items.Length);
                    Delay_Hours = doc_delay_hours_children(doc, items, items.Length);
                    Delay_Minutes = doc_delay_minutes_children(doc, items, items.Length);
                    Duty = doc_dutychildren(doc, items, items.Length);
                    DwellMultiplier = doc_dwellmultiplierchildren(doc, items, items.Length);
                    DuplicateTolerance = doc_duplicate_tolerance_children(doc, items, items.Length);
                    FreqMax1 = doc_freqmax1children(doc, items, items.Length);
                    FreqMax2 = doc_freqmax2children(doc, items, items.Length);
                    FreqMin1 = doc_freqmin1children(doc, items, items.Length);
                    FreqMin2 = doc_freqmin2children(doc, items, items.Length);
                    FrequencyMultiplier = doc_frequencymultiplierchildren(doc, items, items.Length);
                    Gate = doc_gatechildren(doc, items, items.Length);
                    GateHz = doc_gate_hz_children(doc, items, items.Length);
                    GateMsOff = doc_gate_ms_off_children(doc, items, items.Length);
                    GateMsOn = doc_gate_ms_on_children(doc, items, items.Length);
                    GateOnOff = doc_gate_on_off_children(doc, items, items.Length);
                    Gate1 = doc_gate1children(doc, items, items.Length);
                    Gate2 = doc_gate2children(doc, items, items.Length);
                    Harmonictype = doc_harmonictypechildren(doc, items, items.Length);
                    Lock = doc_lockchildren(doc, items, items.Length);
                    Modulate = doc_modulatechildren(doc, items, items.Length);
                    Name = doc_namechildren(doc, items, items.Length);
                    Offset1 = doc_offset1children(doc, items, items.Length);
                    Offset2 = doc_offset2children(doc, items, items.Length);
                    Out1Fixed = doc_out1fixedchildren(doc, items, items.Length);
                    Out1FixedHz = doc_out1fixedhzchildren(doc, items, items.Length);
                    Out2Constant = doc_out2constantchildren(doc, items, items.Length);
                    Out2Factor = doc_out2factorchildren(doc, items, items.Length);
                    Out2Follow = doc_out2followchildren(doc, items, items.Length);
                    Out2Program = doc_out2_program_children(doc, items, items.Length);
                    Out22ndFreq = doc_out2_2nd_freq_children(doc, items, items.Length);
                    Out2Subtract = doc_out2subtractchildren(doc, items, items.Length);
                    Phase1 = doc_phase1children(doc, items, items.Length);
                    Phase2 = doc_phase2children(doc, items, items.Length);
                    Ramp1 = doc_ramp1children(doc, items, items.Length);
                    Ramp2 = doc_ramp2children(doc, items, items.Length);
                    RampDownRate = doc_ramp_down_rate_children(doc, items, items.Length);
                    RampUpRate = doc_ramp_up_rate_children(doc, items, items.Length);
                    Reduce = doc_reducechildren(doc, items, items.Length);
                    ReduceLimit = doc_reducelimitchildren(doc, items, items.Length);
                    RemoveDuplicate = doc_removeduplicatechildren(doc, items, items.Length);
                    // Read from the document as a whole, since no per-child repeat-chain getter
                    // exists.
                    RepeatChain = doc_repeatchain(doc);
                    RepeatSequence = doc_repeatsequencechildren(doc, items, items.Length);
                    // Run-for uses the list-based getter here and doc_runfor in the header branch.
                    RunFor = doc_runforchildren(doc, items, items.Length);
                    RunFrom = doc_runfromchildren(doc, items, items.Length);
                    RunTo = doc_runtochildren(doc, items, items.Length);
                    ShadowConstant = doc_shadowconstantchildren(doc, items, items.Length);
                    ShadowFactor = doc_shadowfactorchildren(doc, items, items.Length);
                    ShadowGen = doc_shadowgenchildren(doc, items, items.Length);
                    SortFrequencies = doc_sortfrequencieschildren(doc, items, items.Length);
                    SpacerCheck = doc_spacercheckchildren(doc, items, items.Length);
                    SpacerFreq = doc_spacerfreqchildren(doc, items, items.Length);
                    SpacerDwell = doc_spacerdwellchildren(doc, items, items.Length);
                    StopWhenComplete = doc_stopwhencompletechildren(doc, items, items.Length);
                    SwapFrequencyAmplitude = doc_swapfreqampchildren(doc, items, items.Length);
                    SwapWaveformTime = doc_swapwaveformtimechildren(doc, items, items.Length);
                    Time = doc_timechildren(doc, items, items.Length);
                    WobbleAmplitude = doc_wobble_ampchildren(doc, items, items.Length);
                    WobbleAmplitudePercent = doc_wobble_amp_percentchildren(doc, items, items.Length);
                    WobbleAmplitudeSteps = doc_wobble_amp_stepschildren(doc, items, items.Length);
                    WobbleFrequency = doc_wobble_freqchildren(doc, items, items.Length);
                    WobbleFrequencyPercent = doc_wobble_freq_percentchildren(doc, items, items.Length);
                    WobbleFrequencySteps = doc_wobble_freq_stepschildren(doc, items, items.Length);
                    WobbleHarmonic = doc_wobble_harmchildren(doc, items, items.Length);
                    Out1Harmonic = doc_out1_harmonic_children(doc, items, items.Length);
                    Out2Harmonic = doc_out2_harmonic_children(doc, items, items.Length);

                    // The packing, repeat and tissue fields have children getters like the fields
                    // above and are read the same way.
                    PackingOut1 = doc_packing_out1_children(doc, items, items.Length);
                    PackingOut2 = doc_packing_out2_children(doc, items, items.Length);
                    RepeatFrequency = doc_repeat_frequency_children(doc, items, items.Length);
                    RepeatProgram = doc_repeat_program_children(doc, items, items.Length);
                    Mw_tissue = doc_mw_tissue_children(doc, items, items.Length);
                    DNA_tissue = doc_dna_tissue_children(doc, items, items.Length);
                }
                else
                {
                    // header is selected
                    Amplitude = doc_amplitude(doc);
                    // Header branch: each getter takes only the handle, and the selected indices
                    // are not used.
                    Amplitude2 = doc_amplitude2(doc);
                    ApplyDisintegrative = doc_applydisintegrative(doc);
                    Comment = doc_comment(doc);
                    Delay_Days = doc_delay_days(doc);
                    Delay_Hours = doc_delay_hours(doc);
                    Delay_Minutes = doc_delay_minutes(doc);
                    Duty = doc_duty(doc);
                    DwellMultiplier = doc_dwellmultiplier(doc);
                    DuplicateTolerance = doc_duplicate_tolerance(doc);
                    FreqMax1 = doc_freqmax1(doc);
                    FreqMax2 = doc_freqmax2(doc);
                    FreqMin1 = doc_freqmin1(doc);
                    FreqMin2 = doc_freqmin2(doc);
                    FrequencyMultiplier = doc_frequencymultiplier(doc);
                    Gate = doc_gate(doc);
                    GateHz = doc_gate_hz(doc);
                    GateMsOff = doc_gate_ms_off(doc);
                    GateMsOn = doc_gate_ms_on(doc);
                    GateOnOff = doc_gate_on_off(doc);
                    Gate1 = doc_gate1(doc);
                    Gate2 = doc_gate2(doc);
                    Harmonictype = doc_harmonictype(doc);
                    Lock = doc_lock(doc);
                    Modulate = doc_modulate(doc);
                    Name = doc_name(doc);
                    Offset1 = doc_offset1(doc);
                    Offset2 = doc_offset2(doc);
                    Out1Fixed = doc_out1fixed(doc);
                    Out1FixedHz = doc_out1fixedhz(doc);
                    Out2Constant = doc_out2constant(doc);
                    Out2Factor = doc_out2factor(doc);
                    Out2Follow = doc_out2follow(doc);
                    Out2Program = doc_out2_program(doc);
                    Out22ndFreq = doc_out2_2nd_freq(doc);
                    Out2Subtract = doc_out2subtract(doc);
                    Phase1 = doc_phase1(doc);
                    Phase2 = doc_phase2(doc);
                    Ramp1 = doc_ramp1(doc);
                    Ramp2 = doc_ramp2(doc);
                    RampDownRate = doc_ramp_down_rate(doc);
                    RampUpRate = doc_ramp_up_rate(doc);
                    Reduce = doc_reduce(doc);
                    ReduceLimit = doc_reducelimit(doc);
                    // Run-for, run-from and run-to are read before remove-duplicate here, a
                    // different order from the children branch; each getter is independent, so the
                    // order does not change the values.
                    RunFor = doc_runfor(doc);
                    RunFrom = doc_runfrom(doc);
                    RunTo = doc_runto(doc);
                    RemoveDuplicate = doc_removeduplicate(doc);
                    RepeatChain = doc_repeatchain(doc);
                    RepeatSequence = doc_repeatsequence(doc);
                    ShadowConstant = doc_shadowconstant(doc);
                    ShadowFactor = doc_shadowfactor(doc);
                    ShadowGen = doc_shadowgen(doc);
                    SortFrequencies = doc_sortfrequencies(doc);
                    SpacerCheck = doc_spacercheck(doc);
                    SpacerFreq = doc_spacerfreq(doc);
                    SpacerDwell = doc_spacerdwell(doc);
                    StopWhenComplete = doc_stopwhencomplete(doc);
                    SwapFrequencyAmplitude = doc_swapfreqamp(doc);
                    SwapWaveformTime = doc_swapwaveformtime(doc);
                    Time = doc_time(doc);
                    WobbleAmplitude = doc_wobble_amp(doc);
                    WobbleAmplitudePercent = doc_wobble_amp_percent(doc);
                    WobbleAmplitudeSteps = doc_wobble_amp_steps(doc);
                    WobbleFrequency = doc_wobble_freq(doc);
                    WobbleFrequencyPercent = doc_wobble_freq_percent(doc);
                    WobbleFrequencySteps = doc_wobble_freq_steps(doc);
                    WobbleHarmonic = doc_wobble_harm(doc);
                    Out1Harmonic = doc_out1_harmonic(doc);
                    Out2Harmonic = doc_out2_harmonic(doc);
                    PackingOut1 = doc_packing_out1(doc);
                    PackingOut2 = doc_packing_out2(doc);
                    RepeatFrequency = doc_repeat_frequency(doc);
                    RepeatProgram = doc_repeat_program(doc);
                    Mw_tissue = doc_mw_tissue(doc);
                    DNA_tissue = doc_dna_tissue(doc);
                }
                // From here on, the values from whichever branch ran are pushed to the form in one
                // sequence.
                form.setAmplitude(Amplitude);
                form.setAmplitude2(Amplitude2);
                form.setApplyDisintegrative(ApplyDisintegrative);
                form.setDelayDays(Delay_Days);
                form.setDelayHours(Delay_Hours);
                form.setDelayMinutes(Delay_Minutes);
                form.setDuty(Duty);
                form.setDwellMultiplier(DwellMultiplier);
                form.setDuplicateTolerance(DuplicateTolerance);
                form.setFreqMax1(FreqMax1);
                form.setFreqMax2(FreqMax2);
                form.setFreqMin1(FreqMin1);
                form.setFreqMin2(FreqMin2);
                form.setFrequencyMultiplier(FrequencyMultiplier);
                form.setGate(Gate);
                form.setGateHz(GateHz);
                form.setGateMsOff(GateMsOff);
                form.setGateMsOn(GateMsOn);
                form.setGateOnOff(GateOnOff);
                form.setGate1(Gate1);
                form.setGate2(Gate2);
                // String fields are converted with new_str here, so a zero pointer from the model
                // shows as an empty field.
                form.setHarmonicType(new_str(Harmonictype));
                form.setLock(Lock);
                form.setModulate(Modulate);
                form.setName(new_str(Name));
                // The model's comment field is shown in the form's notes box.
                form.setNotes(new_str(Comment));
                form.setOffset1(Offset1);
                form.setOffset2(Offset2);
                form.setOut1Fixed(Out1Fixed);
                form.setOut1FixedHz(Out1FixedHz);
                form.setOut2Constant(Out2Constant);
                form.setOut2Factor(Out2Factor);
                form.setOut2Follow(Out2Follow);
                form.setOut2Program(Out2Program);
                form.setOut22ndFreq(Out22ndFreq);
                form.setOut2Subtract(Out2Subtract);
                form.setPhase1(Phase1);
                form.setPhase2(Phase2);
                form.setRampDownRate(RampDownRate);
                form.setRampUpRate(RampUpRate);
                form.setRamp1(Ramp1);
                form.setRamp2(Ramp2);
                form.setRampDownRate(RampDownRate);
                form.setRampUpRate(RampUpRate);
                form.setReduce(Reduce);
                form.setReduceLimit(ReduceLimit);
                form.setRemoveDuplicate(RemoveDuplicate);
                // Run-for is set here from the model value; in the no-selection branch it gets NaN
                // instead.
                form.setRunFor(RunFor);
                form.setRunFrom(new_str(RunFrom));
                form.setRunTo(new_str(RunTo));
                form.setRepeatChain(RepeatChain);
                form.setRepeatSequence(RepeatSequence);
                form.setShadowConstant(ShadowConstant);
                form.setShadowFactor(ShadowFactor);
                form.setShadowGen(ShadowGen);
                form.setSortFrequencies(new_str(SortFrequencies));
                form.setSpacerCheck(SpacerCheck);
                form.setSpacerFreq(SpacerFreq);
                form.setSpacerDwell(SpacerDwell);
                form.setStopWhenComplete(StopWhenComplete);
                form.setSwapFrequencyAmplitude(SwapFrequencyAmplitude);
                form.setSwapWaveformTime(SwapWaveformTime);
                form.setTime(new_str(Time));
                form.setWobbleAmplitude(new_str(WobbleAmplitude));
                form.setWobbleAmplitudePercent(WobbleAmplitudePercent);
                form.setWobbleAmplitudeSteps(WobbleAmplitudeSteps);
                form.setWobbleFrequency(new_str(WobbleFrequency));
                form.setWobbleFrequencyPercent(WobbleFrequencyPercent);
                form.setWobbleFrequencySteps(WobbleFrequencySteps);
                form.setWobbleHarmonic(new_str(WobbleHarmonic));
                form.setOut1Harmonic(new_str(Out1Harmonic));
                form.setOut2Harmonic(new_str(Out2Harmonic));
                form.setPackingOut1(PackingOut1);
                form.setPackingOut2(PackingOut2);
                form.setRepeatFrequency(RepeatFrequency);
                form.setRepeatProgram(RepeatProgram);
                form.setMwTissue(Mw_tissue);
                form.setDnaTissue(DNA_tissue);


                // Updated last, after the field values, so the label matches the selection the
                // fields were read from.
                setSelectionLabel(list);
            }
            // Both counters are lowered in the reverse order they were raised, reopening the form
            // and this method to updates.
            form.suspendupdates--;
            suspendupdates--;
        }

        /// <summary>
        /// Insert the presets named in filenames before or after the selected presets.
        /// </summary>

        public int importPresets(string[] FileNames, ListBox listbox, bool before)
        {
            // -1 is the insertion position passed when nothing is selected.
            int pos = -1;
            int[] items;
            int res = 0;
            int otherpos = 0;
            int added = 0;

            ListBox.SelectedIndexCollection list = listbox.SelectedIndices;

            // Before inserts at the first selected row; after inserts just past the last one.
            // Example: selection {2,5} gives pos 2 before, or 6 after.
            if (list.Count > 0)
            {
                if (before)
                    pos = list[0];
                else
                    pos = list[list.Count - 1] + 1;
            }
            // Taken before the native call so the same rows can be reselected after the insertion
            // shifts them.
            items = convertSelection(list);
            // An empty file list returns 0 with no message and no native call.
            if (FileNames.Length == 0)
                return 0;
            // The reload below still runs whenever added is positive, so a partly successful import
            // is shown as well; the error text is printed after it, since reselecting clears it.
            res = doc_importfiles(doc, FileNames, FileNames.Length, pos, err, err.Length,
                items, items.Length, before ? 1 : 0, out added);
            if (added > 0)
            {
                reloadall();
                // When inserting before, the selected presets are shifted down by one row per preset
                // added, so the selection moves by added; files that failed add no row.
                if (before)
                    otherpos = added;
                // When inserting after the selection, otherpos stays 0 and the selected rows keep
                // their indices.
                restoreSelection(listbox, ref items, items.Length, otherpos, doc_childrencount(doc));
            }
            // Zero from the native call means at least one file failed; its text in err is shown
            // even after a partly successful import.
            if (res == 0)
                form.set_msg(ascii.GetString(err));
            // Returns the native result, not the number added.
            return res;
        }

        /// <summary>
        /// Insert the presets from the clipboard before or after the selected presets.
        /// </summary>

        public int paste(ListBox listbox, bool before)
        {
            int[] items;
            int res;
            int otherpos = 0;
            int pos = -1;
            String str;

            ListBox.SelectedIndexCollection list = listbox.SelectedIndices;
            // Non-text clipboard content is refused before any native call.
            if (!Clipboard.ContainsText())
            {
                form.set_msg("Nothing in ClipBoard");
                return 0;
            }
            str = Clipboard.GetText();
            // Same insertion-position rule as importPresets: first selected row before, one past
            // the last selected row after, -1 with no selection.
            if (list.Count > 0)
            {
                if (before)
                    pos = list[0];
                else
                    pos = list[list.Count - 1] + 1;
            }
            items = convertSelection(list);
            // The whole clipboard text is handed to the model, which reports errors through err.
            res = doc_paste(doc, str, pos, err, err.Length, items, items.Length);
            if (res == 0)
            {
                form.set_msg(ascii.GetString(err));
                return 0;
            }
            reloadall();
            // The native result is used as the number of rows inserted above the selection, so it
            // becomes the shift for restoreSelection.
            if (before)
                otherpos = res;
            restoreSelection(listbox, ref items, items.Length, otherpos, doc_childrencount(doc));
            // Returns 1 for any successful paste, whatever number the model returned.
            return 1;
        }

        /// <summary>
        /// Save the document.
        /// </summary>

        public int save(ListBox.SelectedIndexCollection list)
        {

            // The current selection is passed along with the save request.
            int[] items = convertSelection(list);
            if (doc_save(doc, err, err.Length, items, items.Length) == 0)
            {
                form.set_msg(ascii.GetString(err));
                return 0;
            }
            else
            {
                // The name comes from the model after the save, since this method takes no file
                // name.
                IntPtr filename = doc_filename(doc);
                form.set_msg("Saved " + new_str(filename));
                // Clears the edited mark only after the model reports success.
                form.setEdited(false);

            }
            return 1;
        }

        /// <summary>
        /// Save the document as dest.
        /// </summary>

        public int saveAs(String dest, ListBox.SelectedIndexCollection list)
        {
            // res starts at 1 and drops to 0 only when the native save fails.
            int[] items = convertSelection(list);
            int res = 1;

            if (doc_saveas(doc, dest, err, err.Length, items, items.Length) == 0)
            {
                form.set_msg(ascii.GetString(err));
                res = 0;
            }
            else
            {
                form.set_msg("Saved " + dest);
                // After a successful save-as, the form shows dest as the document name with the
                // edited flag cleared.
                form.setDocName(dest, false);
            }
            return res;
        }

        public String filename()
        {
            // new_str turns a missing file name into "".
            return new_str(doc_filename(doc));
        }

        /// <summary>
        /// Undo the last edit.
        /// </summary>

        public int undo(ListBox.SelectedIndexCollection list)
        {
            int[] selected;
            int res;
            int edited, undo, redo;
            int selcount;
            int[] items;
            String docname;

            // Asks the model first so an empty undo history gives a message rather than a failed
            // call.
            if (doc_canundo(doc) == 0)
            {
                form.set_msg("Nothing to undo");
                return 0;
            }
            selected = convertSelection(list);

            // The current selection goes to the model along with the undo request.
            if ((res = doc_undo(doc, selected, selected.Length)) == 0)
            {
                form.set_msg("Undo failed");
                return res;
            }

            // The selection the model reports after undoing is passed to form.restoreState
            // together with the edited flag.
            items = appstate(out edited, out selcount, out undo, out redo);
            docname = filename();
            form.restoreState(edited, items);
            // The file name is read again because the undone step may have changed it.
            form.setDocName(docname);
            // The preset count is refreshed because an undone insert or delete changes it.
            form.setPresetCount(doc_childrencount(doc));
            return res;
        }

        /// <summary>
        /// Redo the last undo.
        /// </summary>

        public int redo()
        {
            int res;
            int selcount, edited, undo, redo;
            int[] selitems;
            String docname;

            if (doc_canredo(doc) == 0)
            {
                form.set_msg("Nothing to redo");
                return 0;
            }

            // No selection is passed, unlike doc_undo.
            if ((res = doc_redo(doc)) == 0)
            {
                form.set_msg("Redo failed");
                return res;
            }
            // Same refresh as undo: the model's selection and edited flag, then the name and
            // preset count.
            selitems = appstate(out edited, out selcount, out undo, out redo);
            docname = filename();
            form.restoreState(edited, selitems);
            form.setDocName(docname);
            form.setPresetCount(doc_childrencount(doc));
            return res;
        }

        public Int32 repeatChain()
        {
            // Direct read of the chain-level repeat count from the model.
            return doc_repeatchain(doc);
        }

        /// <summary>
        /// update the form with information that isn't affected by the
        /// selection.
        /// </summary>
        private static void updateForm(ChainEditor f, IntPtr doc)
        {
            // set number of children
            f.setPresetCount(doc_childrencount(doc));
        }

        public int openFile(String filename, ListBox.SelectedIndexCollection list)
        {
            // The current selection is passed to doc_openfile along with the file name.
            var selitems = convertSelection(list);
            // load the model, load both textboxes and the listbox.
            if (doc_openfile(doc, filename, errbuf, errbuf.Length, selitems, selitems.Length) == 0)
            {
                // Open errors go through errbuf, and form.hadError is set for the form to read.
                form.set_msg(ascii.GetString(errbuf));
                form.hadError = true;
                return 0;
            }
            // reloadall(filename) shows the new name and the edited flag read from the model.
            reloadall(filename);
            return 1;
        }

        /// <summary>
        /// enumurate the names of the presets
        /// </summary>

        public Enumerator enumNames()
        {
            // Returns a new Enumerator built from this document on each call.
            return new Enumerator(this);
        }

        /// <summary>
        /// Set the amplitude of the selected presets to parameter val.
        /// </summary>

        public int setAmplitude(Double val, ListBox.SelectedIndexCollection list)
        {
            // Typical double setter: setDouble checks the selection and calls setamplitude, which
            // forwards value, indices and count to the native setter.
            return setDouble(val, list, setamplitude);
        }

        private int setamplitude(Double val, int[] list)
        {
            // list.Length is always the count of the array passed, so count and indices cannot
            // disagree.
            return doc_setamplitude(doc, val, list, list.Length);
        }
        /// <summary>
        /// Set the amplitude of the selected presets to parameter val.
        /// </summary>
        public int setAmplitude2(Double val, ListBox.SelectedIndexCollection list)
        {
            // Same flow as setAmplitude, for the second amplitude.
            return setDouble(val, list, setamplitude2);
        }
        private int setamplitude2(Double val, int[] list)
        {
            return doc_setamplitude2(doc, val, list, list.Length);
        }
        /// <summary>
        /// Set applyDisintegrative of selected presets.
        /// </summary>

        public int setApplyDisintegrative(Int32 val, ListBox.SelectedIndexCollection list)
        {
            // Typical int setter: setInt returns 0 and shows "No items selected" when the
            // selection is empty.
            return setInt(val, list, setapplydisintegrative);
        }

        private int setapplydisintegrative(Int32 val, int[] list)
        {
            return doc_setapplydisintegrative(doc, val, list, list.Length);
        }

        /// <summary>set the delay value in days from now to wherever the sequence is played</summary>

        public int setDelayDays(Int32 val, ListBox.SelectedIndexCollection list)
        {
            // Days, hours and minutes are three separate int fields, each with its own native
            // setter.
            return setInt(val, list, set_delay_days);
        }

        private int set_delay_days(Int32 val, int[] list)
        {
            return doc_set_delay_days(doc, val, list, list.Length);
        }

        /// <summary>set the delay hours</summary>

        public int setDelayHours(Int32 val, ListBox.SelectedIndexCollection list)
        {
            return setInt(val, list, set_delay_hours);
        }

        private int set_delay_hours(Int32 val, int[] list)
        {
            return doc_set_delay_hours(doc, val, list, list.Length);
        }

        /// <summary>set the delay minutes</summary>

        public int setDelayMinutes(Int32 val, ListBox.SelectedIndexCollection list)
        {
            return setInt(val, list, set_delay_minutes);
        }

        private int set_delay_minutes(Int32 val, int[] list)
        {
            return doc_set_delay_minutes(doc, val, list, list.Length);
        }

        /// <summary>
        /// Set duty of selected presets.
        /// </summary>

        public int setDuty(Double val, ListBox.SelectedIndexCollection list)
        {
            // Duty goes through setDouble with no run-time refresh.
            return setDouble(val, list, setduty);
        }

        private int setduty(Double val, int[] list)
        {
            return doc_setduty(doc, val, list, list.Length);
        }

        /// <summary>
        /// Set duplicateTolerance of selected presets.
        /// </summary>

        public int setDuplicateTolerance(Double val, ListBox.SelectedIndexCollection list)
        {
            // Run time is recomputed only on a nonzero result, so an empty selection or a refused
            // value leaves the display as it was.
            int r = setDouble(val, list, setduplicatetolerance);
            if (r != 0)
                form.setRuntime(runtime());
            return r;
        }

        private int setduplicatetolerance(Double val, int[] list)
        {
            return doc_setduplicate_tolerance(doc, val, list, list.Length);
        }

        /// <summary>
        /// Set dwellMultiplier of selected presets.
        /// </summary>

        public int setDwellMultiplier(Double val, ListBox.SelectedIndexCollection list)
        {
            // Dwell multiplier also refreshes the run time after a successful change.
            int r = setDouble(val, list, setdwellmultiplier);
            if (r != 0)
                form.setRuntime(runtime());
            return r;
        }

        private int setdwellmultiplier(Double val, int[] list)
        {
            return doc_setdwellmultiplier(doc, val, list, list.Length);
        }

        /// <summary>
        /// Set freqmax1 of selected presets.
        /// </summary>

        public int setFreqMax1(Int32 val, ListBox.SelectedIndexCollection list)
        {
            // The frequency limits are plain int fields set through setInt.
            return setInt(val, list, setfreqmax1);
        }

        private int setfreqmax1(Int32 val, int[] list)
        {
            return doc_setfreqmax1(doc, val, list, list.Length);
        }

        /// <summary>
        /// Set freqmax2 of selected presets.
        /// </summary>

        public int setFreqMax2(Int32 val, ListBox.SelectedIndexCollection list)
        {
            return setInt(val, list, setfreqmax2);
        }

        private int setfreqmax2(Int32 val, int[] list)
        {
            return doc_setfreqmax2(doc, val, list, list.Length);
        }

        /// <summary>
        /// Set freqmin1 of selected presets.
        /// </summary>

        public int setFreqMin1(int val, ListBox.SelectedIndexCollection list)
        {
            return setInt(val, list, setfreqmin1);
        }

        private int setfreqmin1(int val, int[] list)
        {
            return doc_setfreqmin1(doc, val, list, list.Length);
        }

        /// <summary>
        /// Set freqmin2 of selected presets.
        /// </summary>

        public int setFreqMin2(int val, ListBox.SelectedIndexCollection list)
        {
            return setInt(val, list, setfreqmin2);
        }

        private int setfreqmin2(int val, int[] list)
        {
            return doc_setfreqmin2(doc, val, list, list.Length);
        }

        /// <summary>
        /// Set frequencyMultiplier of selected presets.
        /// </summary>

        public int setFrequencyMultiplier(double val, ListBox.SelectedIndexCollection list)
        {
            // Frequency multiplier is set without a run-time refresh.
            return setDouble(val, list, setfrequencymultiplier);
        }

        private int setfrequencymultiplier(double val, int[] list)
        {
            return doc_setfrequencymultiplier(doc, val, list, list.Length);
        }

        /// <summary>
        /// Set gate of selected presets.
        /// </summary>

        public int setGate(double val, ListBox.SelectedIndexCollection list)
        {
            // Gate is a double field; gate1 and gate2 further down are ints.
            return setDouble(val, list, setgate);
        }

        private int setgate(double val, int[] list)
        {
            return doc_setgate(doc, val, list, list.Length);
        }

        public int setGateHz(Int32 val, ListBox.SelectedIndexCollection list)
        {
            // Gate Hz is an int, unlike the double gate on/off durations below.
            return setInt(val, list, set_gate_hz);
        }

        private int set_gate_hz(Int32 val, int[] list)
        {
            return doc_set_gate_hz(doc, val, list, list.Length);
        }

        /// <summary>
        /// Set gate ms off of selected presets.
        /// </summary>

        public int setGateMsOff(double val, ListBox.SelectedIndexCollection list)
        {
            // The gate off and on durations are doubles.
            return setDouble(val, list, set_gate_ms_off);
        }

        private int set_gate_ms_off(double val, int[] list)
        {
            return doc_set_gate_ms_off(doc, val, list, list.Length);
        }

        /// <summary>
        /// Set gate ms on of selected presets.
        /// </summary>

        public int setGateMsOn(double val, ListBox.SelectedIndexCollection list)
        {
            return setDouble(val, list, set_gate_ms_on);
        }

        private int set_gate_ms_on(double val, int[] list)
        {
            return doc_set_gate_ms_on(doc, val, list, list.Length);
        }

        /// <summary>
        /// Set gate on/off of selected presets.
        /// </summary>

        public int setGateOnOff(Int32 val, ListBox.SelectedIndexCollection list)
        {
            // Gate on/off is an int field set through setInt.
            return setInt(val, list, set_gate_on_off);
        }

        private int set_gate_on_off(Int32 val, int[] list)
        {
            return doc_set_gate_on_off(doc, val, list, list.Length);
        }

        /// <summary>
        /// Set gate1 of selected presets.
        /// </summary>
        public int setGate1(int val, ListBox.SelectedIndexCollection list)
        {
            return setInt(val, list, setgate1);
        }

        private int setgate1(int val, int[] list)
        {
            return doc_setgate1(doc, val, list, list.Length);
        }

        /// <summary>
        /// Set gate2 of selected presets.
        /// </summary>

        public int setGate2(int val, ListBox.SelectedIndexCollection list)
        {
            return setInt(val, list, setgate2);
        }

        private int setgate2(int val, int[] list)
        {
            return doc_setgate2(doc, val, list, list.Length);
        }

        /// <summary>
        /// Set harmonicType for selected presets.
        /// </summary>

        public int setHarmonicType(String str, ListBox listbox)
        {
            // reload=false: only the field changes, and the listbox is neither reloaded nor
            // reselected.
            return setStr(str, listbox, false, setharmonictype);
        }

        private int setharmonictype(String val, int[] list)
        {
            return doc_setharmonictype(doc, val, list, list.Length);
        }

        /// <summary>
        /// Lock selected presets.
        /// </summary>

        public int setLock(int val, ListBox.SelectedIndexCollection list)
        {
            // Lock is an int field set through setInt.
            return setInt(val, list, setlock);
        }

        private int setlock(Int32 val, int[] list)
        {
            return doc_setlock(doc, val, list, list.Length);
        }

        /// <summary>
        /// Modulate selected presets.
        /// </summary>

        public int setModulate(int val, ListBox.SelectedIndexCollection list)
        {
            return setInt(val, list, setmodulate);
        }

        private int setmodulate(Int32 val, int[] list)
        {
            return doc_setmodulate(doc, val, list, list.Length);
        }

        /// <summary>
        /// Set notes for selected presets.
        /// </summary>

        public int setNotes(String str, ListBox listbox)
        {
            // reload=true: setStr calls reloadall and then reselects the same rows.
            return setStr(str, listbox, true, setcomment);
        }

        private int setcomment(String val, int[] list)
        {
            return doc_setcomment(doc, val, list, list.Length);
        }

        /// <summary>
        /// Set offset1 of selected presets.
        /// </summary>

        public int setOffset1(int offset, ListBox.SelectedIndexCollection list)
        {
            // The parameter is named offset, but it is only the new value for the offset1 field;
            // it plays no part in any selection shift.
            return setInt(offset, list, setoffset1);
        }

        private int setoffset1(Int32 val, int[] list)
        {
            return doc_setoffset1(doc, val, list, list.Length);
        }

        /// <summary>
        /// Set offset2 of selected presets.
        /// </summary>

        public int setOffset2(Int32 offset, ListBox.SelectedIndexCollection list)
        {
            return setInt(offset, list, setoffset2);
        }

        private int setoffset2(Int32 val, int[] list)
        {
            return doc_setoffset2(doc, val, list, list.Length);
        }

        /// <summary>
        /// Set out1Fixed of selected presets.
        /// </summary>

        public int setOut1Fixed(Int32 val, ListBox.SelectedIndexCollection list)
        {
            // Out1 fixed is an int field; its Hz value is a separate double.
            return setInt(val, list, setout1fixed);
        }

        private int setout1fixed(Int32 val, int[] list)
        {
            return doc_setout1fixed(doc, val, list, list.Length);
        }

        /// <summary>
        /// Set out1FixedHz of selected presets.
        /// </summary>
        public int setOut1FixedHz(Double val, ListBox.SelectedIndexCollection list)
        {
            return setDouble(val, list, setout1fixedhz);
        }

        private int setout1fixedhz(Double val, int[] list)
        {
            return doc_setout1fixedhz(doc, val, list, list.Length);
        }

        /// <summary>
        /// Set out2Constant of selected presets.
        /// </summary>

        public int setOut2Constant(Double val, ListBox.SelectedIndexCollection list)
        {
            return setDouble(val, list, setout2constant);
        }

        private int setout2constant(Double val, int[] list)
        {
            return doc_setout2constant(doc, val, list, list.Length);
        }

        /// <summary>
        /// Set out2Factor of selected presets.
        /// </summary>

        public int setOut2Factor(Double val, ListBox.SelectedIndexCollection list)
        {
            return setDouble(val, list, setout2factor);
        }

        private int setout2factor(Double val, int[] list)
        {
            return doc_setout2factor(doc, val, list, list.Length);
        }

        /// <summary>
        /// Set out2Follow of selected presets.
        /// </summary>

        public int setOut2Follow(Int32 val, ListBox.SelectedIndexCollection list)
        {
            return setInt(val, list, setout2follow);
        }

        private int setout2follow(Int32 val, int[] list)
        {
            return doc_setout2follow(doc, val, list, list.Length);
        }

        /// <summary>
        /// Set out2Program of selected presets.
        /// </summary>

        public int setOut2Program(Int32 val, ListBox.SelectedIndexCollection list)
        {
            return setInt(val, list, set_out2_program);
        }

        private int set_out2_program(Int32 val, int[] list)
        {
            return doc_set_out2_program(doc, val, list, list.Length);
        }

        /// <summary>
        /// Set out22ndFreq of selected presets.
        /// </summary>

        public int setOut22ndFreq(Int32 val, ListBox.SelectedIndexCollection list)
        {
            // Second-frequency changes refresh the run time on a nonzero result.
            int r = setInt(val, list, set_out2_2nd_freq);
            if (r != 0)
                form.setRuntime(runtime());
            return r;
        }

        private int set_out2_2nd_freq(Int32 val, int[] list)
        {
            return doc_set_out2_2nd_freq(doc, val, list, list.Length);
        }

        /// <summary>
        /// Set Out2Subtract of selected presets.
        /// </summary>

        public int setOut2Subtract(Int32 val, ListBox.SelectedIndexCollection list)
        {
            return setInt(val, list, setout2subtract);
        }

        private int setout2subtract(Int32 val, int[] list)
        {
            return doc_setout2subtract(doc, val, list, list.Length);
        }

        /// <summary>
        /// Set phase1 of selected presets.
        /// </summary>

        public int setPhase1(Double val, ListBox.SelectedIndexCollection list)
        {
            // Phase1 and phase2 are double fields set through setDouble.
            return setDouble(val, list, setphase1);
        }

        private int setphase1(Double val, int[] list)
        {
            return doc_setphase1(doc, val, list, list.Length);
        }

        /// <summary>
        /// Set phase2 of selected presets.
        /// </summary>

        public int setPhase2(Double val, ListBox.SelectedIndexCollection list)
        {
            return setDouble(val, list, setphase2);
        }

        private int setphase2(double val, int[] list)
        {
            return doc_setphase2(doc, val, list, list.Length);
        }

        /// <summary>
        /// Used by the methods of this class that set the value of a string field
        /// in the selected presets.
        /// </summary>

        private int setStr(String str, ListBox listbox, bool reload, DocSetStr proc)
        {
            // The native setter's return value is ignored, so setStr returns 0 on both success and
            // no selection.
            int[] list = convertSelection(listbox.SelectedIndices);

            // Clears the message before the selection check, so only the current outcome is shown.
            form.set_msg("");
            // An empty selection returns before any native call.
            if (list.Length == 0)
            {
                form.set_msg("No items selected");
                return 0;
            }
            proc(str, list);
            // Reloading rebuilds the list, so restoreSelection with offset 0 reselects the rows
            // that were edited.
            if (reload)
            {
                reloadall();
                restoreSelection(listbox, ref list, list.Length, 0, 0);
            }
            return 0;
        }

        /// <summary>
        /// Private name setter; the public entry point is setPresetName.
        /// </summary>
        private int setname(String val, int[] list)
        {
            return doc_setname(doc, val, list, list.Length);
        }

        public int setPresetName(String str, ListBox listbox)
        {
            // reload=true because the new name must appear in the listbox.
            return setStr(str, listbox, true, setname);
        }

        /// <summary>
        /// Set Ramp of selected presets.
        /// </summary>

        public int setRamp(Double val, ListBox.SelectedIndexCollection list)
        {
            // Ramp is a double field; ramp1 and ramp2 below are ints.
            return setDouble(val, list, setramp);
        }

        private int setramp(Double val, int[] list)
        {
            return doc_setramp(doc, val, list, list.Length);
        }

        /// <summary>
        /// Set Ramp of selected presets.
        /// </summary>

        public int setRamp1(Int32 val, ListBox.SelectedIndexCollection list)
        {
            return setInt(val, list, setramp1);
        }

        private int setramp1(Int32 val, int[] list)
        {
            return doc_setramp1(doc, val, list, list.Length);
        }

        /// <summary>
        /// Set Ramp of selected presets.
        /// </summary>

        public int setRamp2(Int32 val, ListBox.SelectedIndexCollection list)
        {
            return setInt(val, list, setramp2);
        }

        private int setramp2(Int32 val, int[] list)
        {
            return doc_setramp2(doc, val, list, list.Length);
        }

        public int setRampDownRate(Double val, ListBox.SelectedIndexCollection list)
        {
            // The ramp down and up rates are doubles with no run-time refresh.
            return setDouble(val, list, set_ramp_down_rate);
        }

        private int set_ramp_down_rate(Double val, int[] list)
        {
            return doc_set_ramp_down_rate(doc, val, list, list.Length);
        }

        public int setRampUpRate(Double val, ListBox.SelectedIndexCollection list)
        {
            return setDouble(val, list, set_ramp_up_rate);
        }

        private int set_ramp_up_rate(Double val, int[] list)
        {
            return doc_set_ramp_up_rate(doc, val, list, list.Length);
        }

        /// <summary>
        /// Set reduce of selected presets.
        /// </summary>

        public int setReduce(Int32 val, ListBox.SelectedIndexCollection list)
        {
            // Reduce and reduce limit are int fields set through setInt.
            return setInt(val, list, setreduce);
        }

        private int setreduce(Int32 val, int[] list)
        {
            return doc_setreduce(doc, val, list, list.Length);
        }

        /// <summary>
        /// Set reduceLimit of selected presets.
        /// </summary>

        public int setReduceLimit(Int32 val, ListBox.SelectedIndexCollection list)
        {
            return setInt(val, list, setreducelimit);
        }

        private int setreducelimit(Int32 val, int[] list)
        {
            return doc_setreducelimit(doc, val, list, list.Length);
        }

        /// <summary>
        /// Set removeDuplicate of selected presets.
        /// </summary>

        public int setRemoveDuplicate(Int32 val, ListBox.SelectedIndexCollection list)
        {
            // Remove-duplicate is an int field set through setInt.
            return setInt(val, list, setremoveduplicate);
        }

        private int setremoveduplicate(Int32 val, int[] list)
        {
            return doc_setremoveduplicate(doc, val, list, list.Length);
        }
        /// <summary>
        /// Set repeatChain for selected presets.
        /// </summary>

        public int setRepeatChain(Int32 repeatchain, ListBox.SelectedIndexCollection list)
        {
            int r;

            // A nonzero result triggers a fresh run-time string, since the repeat count is passed
            // on to the model.
            r = setInt(repeatchain, list, setrepeatchain);
            if (r != 0)
                form.setRuntime(runtime());
            return r;
        }

        private int setrepeatchain(Int32 val, int[] list)
        {
            return doc_setrepeatchain(doc, val, list, list.Length);
        }

        /// <summary>
        /// Set runfor for selected presets.
        /// </summary>

        public int setRunFor(Double runfor, ListBox.SelectedIndexCollection list)
        {
            int r;

            // Run-for changes refresh the run time only when setDouble returns nonzero.
            r = setDouble(runfor, list, setrunfor);
            if (r != 0)
                form.setRuntime(runtime());
            return r;
        }

        private int setrunfor(Double val, int[] list)
        {
            return doc_setrunfor(doc, val, list, list.Length);
        }

        /// <summary>
        /// Set runFrom for selected presets.
        /// </summary>

        public int setRunFrom(String str, ListBox listbox)
        {
            // reload=true, like the other run-from and run-to setters.
            return setStr(str, listbox, true, setrunfrom);
        }

        private int setrunfrom(String val, int[] list)
        {
            return doc_setrunfrom(doc, val, list, list.Length);
        }

        /// <summary>
        /// Set runTo for selected presets.
        /// </summary>

        public int setRunTo(String str, ListBox listbox)
        {
            // reload=true, so the listbox is rebuilt and the rows reselected.
            return setStr(str, listbox, true, setrunto);
        }

        private int setrunto(String val, int[] list)
        {
            return doc_setrunto(doc, val, list, list.Length);
        }

        /// <summary>
        /// Set repeatSequence for selected presets.
        /// </summary>


        public int setSequence(int val, ListBox.SelectedIndexCollection list)
        {
            int r;

            // The public name is setSequence, but it sets the repeat-sequence field, and a nonzero
            // result refreshes the run time.
            r = setInt(val, list, setrepeatsequence);
            if (r != 0)
                form.setRuntime(runtime());
            return r;

        }

        private int setrepeatsequence(Int32 val, int[] list)
        {
            return doc_setrepeatsequence(doc, val, list, list.Length);
        }

        /// <summary>
        /// Set shadowConstant of selected presets.
        /// </summary>

        public int setShadowConstant(double val, ListBox.SelectedIndexCollection list)
        {
            // Shadow constant and factor are doubles; shadow gen is an int.
            return setDouble(val, list, setshadowconstant);
        }

        private int setshadowconstant(Double val, int[] list)
        {
            return doc_setshadowconstant(doc, val, list, list.Length);
        }

        /// <summary>
        /// Set shadowFactor of selected presets.
        /// </summary>

        public int setShadowFactor(Double val, ListBox.SelectedIndexCollection list)
        {
            return setDouble(val, list, setshadowfactor);
        }

        private int setshadowfactor(Double val, int[] list)
        {
            return doc_setshadowfactor(doc, val, list, list.Length);
        }

        /// <summary>
        /// Set shadowGen of selected presets.
        /// </summary>

        public int setShadowGen(Int32 val, ListBox.SelectedIndexCollection list)
        {
            return setInt(val, list, setshadowgen);
        }

        private int setshadowgen(Int32 val, int[] list)
        {
            return doc_setshadowgen(doc, val, list, list.Length);
        }

        /// <summary>
        /// Set sortFrequencies for selected presets.
        /// </summary>

        public int setSortFrequencies(String str, ListBox listbox)
        {
            // reload=false: the model changes but the list is not rebuilt.
            return setStr(str, listbox, false, setsortfrequencies);
        }

        private int setsortfrequencies(String val, int[] list)
        {
            return doc_setsortfrequencies(doc, val, list, list.Length);
        }

        /// <summary>
        /// Set spacerCheck of selected presets.
        /// </summary>

        public int setSpacerCheck(Int32 val, ListBox.SelectedIndexCollection list)
        {
            int r;

            // Spacer check changes refresh the run time on a nonzero result.
            r = setInt(val, list, setspacercheck);
            if (r != 0)
                form.setRuntime(runtime());
            return r;

        }

        private int setspacercheck(Int32 val, int[] list)
        {
            return doc_setspacercheck(doc, val, list, list.Length);
        }

        /// <summary>
        /// Set spacerFreq of selected presets.
        /// </summary>

        public int setSpacerFreq(double val, ListBox.SelectedIndexCollection list)
        {
            // Spacer frequency is set without a run-time refresh.
            return setDouble(val, list, setspacerfreq);
        }

        private int setspacerfreq(Double val, int[] list)
        {
            return doc_setspacerfreq(doc, val, list, list.Length);
        }

        /// <summary>
        /// Set spacerDwell of selected presets.
        /// </summary>
        public int setSpacerDwell(double val, ListBox.SelectedIndexCollection list)
        {
            int r;

            // Spacer dwell changes refresh the run time on a nonzero result.
            r = setDouble(val, list, setspacerdwell);
            if (r != 0)
                form.setRuntime(runtime());
            return r;
        }

        private int setspacerdwell(Double val, int[] list)
        {
            return doc_setspacerdwell(doc, val, list, list.Length);
        }

        /// <summary>
        ///  Set stopWhenComplete of selected presets.
        /// </summary>
        public int setStopWhenComplete(Int32 val, ListBox.SelectedIndexCollection list)
        {
            // Stop-when-complete is an int field set through setInt.
            return setInt(val, list, setstopwhencomplete);
        }

        private int setstopwhencomplete(Int32 val, int[] list)
        {
            return doc_setstopwhencomplete(doc, val, list, list.Length);
        }

        /// <summary>
        ///  Set swapFreqAmp of selected presets.
        /// </summary>

        public int setSwapFrequencyAmplitude(Int32 val, ListBox.SelectedIndexCollection list)
        {
            // The two swap settings are int fields set through setInt.
            return setInt(val, list, setswapfreqamp);
        }

        private int setswapfreqamp(Int32 val, int[] list)
        {
            return doc_setswapfreqamp(doc, val, list, list.Length);
        }

        /// <summary>
        ///  Set swapWaveformTime of selected presets.
        /// </summary>
        public int setSwapWaveformTime(Int32 val, ListBox.SelectedIndexCollection list)
        {
            return setInt(val, list, setswapwaveformtime);
        }

        private int setswapwaveformtime(Int32 val, int[] list)
        {
            return doc_setswapwaveformtime(doc, val, list, list.Length);
        }

        /// <summary>
        ///  Set wobbleAmplitude of selected presets.
        /// </summary>

        public int setWobbleAmplitude(String str, ListBox listbox)
        {
            // The wobble string setters pass reload=false, so the list is left as it is.
            return setStr(str, listbox, false, setwobble_amp);
        }

        private int setwobble_amp(String val, int[] list)
        {
            return doc_setwobble_amp(doc, val, list, list.Length);
        }

        /// <summary>
        ///  Set wobbleAmplitudePercent of selected presets.
        /// </summary>

        public int setWobbleAmplitudePercent(Double val, ListBox.SelectedIndexCollection list)
        {
            // Wobble percent values are doubles, and the step counts are ints.
            return setDouble(val, list, setwobble_amp_percent);
        }

        private int setwobble_amp_percent(Double val, int[] list)
        {
            return doc_setwobble_amp_percent(doc, val, list, list.Length);
        }

        /// <summary>
        ///  Set wobbleAmplitudeSteps of selected presets.
        /// </summary>
        public int setWobbleAmplitudeSteps(Int32 val, ListBox.SelectedIndexCollection list)
        {
            return setInt(val, list, setwobble_amp_steps);
        }

        private int setwobble_amp_steps(Int32 val, int[] list)
        {
            return doc_setwobble_amp_steps(doc, val, list, list.Length);
        }

        /// <summary>
        ///  Set wobbleFrequency of selected presets.
        /// </summary>
        public int setWobbleFrequency(String str, ListBox listbox)
        {
            // Wobble frequency is a string field, like wobble amplitude, set without a reload.
            return setStr(str, listbox, false, setwobble_freq);
        }

        private int setwobble_freq(String val, int[] list)
        {
            return doc_setwobble_freq(doc, val, list, list.Length);
        }
        /// <summary>
        ///  Set wobbleFrequencyPercent of selected presets.
        /// </summary>
        public int setWobbleFrequencyPercent(Double val, ListBox.SelectedIndexCollection list)
        {
            return setDouble(val, list, setwobble_freq_percent);
        }

        private int setwobble_freq_percent(Double val, int[] list)
        {
            return doc_setwobble_freq_percent(doc, val, list, list.Length);
        }

        /// <summary>
        ///  Set wobbleFrequencySteps of selected presets.
        /// </summary>

        public int setWobbleFrequencySteps(Int32 val, ListBox.SelectedIndexCollection list)
        {
            return setInt(val, list, setwobble_freq_steps);
        }

        private int setwobble_freq_steps(Int32 val, int[] list)
        {
            return doc_setwobble_freq_steps(doc, val, list, list.Length);
        }

        /// <summary>
        ///  Set wobbleHarmonic of selected presets.
        /// </summary>
        public int setWobbleHarmonic(String str, ListBox listbox)
        {
            // Wobble harmonic is a string field set without a reload.
            return setStr(str, listbox, false, setwobble_harm);
        }

        private int setwobble_harm(String val, int[] list)
        {
            return doc_setwobble_harm(doc, val, list, list.Length);
        }


        public void windowclosed()
        {
            // Frees the native document and sets the handle to zero; Dispose called later sees
            // zero and does not free it again.
            if (doc != IntPtr.Zero)
                doc_free(doc);
            doc = IntPtr.Zero;
        }
        /// <summary>
        /// Set Out1Harmonci of selected presets.
        /// </summary>
        public int setOut1Harmonic(String str, ListBox listbox)
        {
            // reload=true, so the listbox is rebuilt and the same rows reselected.
            return setStr(str, listbox, true, set_out1_harmonic);
        }

        private int set_out1_harmonic(String val, int[] list)
        {
            return doc_set_out1_harmonic(doc, val, list, list.Length);
        }

        public int setOut2Harmonic(String str, ListBox listbox)
        {
            // Same flow as setOut1Harmonic for the second output.
            return setStr(str, listbox, true, set_out2_harmonic);
        }

        private int set_out2_harmonic(String val, int[] list)
        {
            return doc_set_out2_harmonic(doc, val, list, list.Length);
        }

        /// <summary>
        /// set_repeat_frequency
        /// </summary>
        public int setRepeatFrequency(Int32 val, ListBox.SelectedIndexCollection list)
        {
            int r;

            // Repeat-frequency changes refresh the run time on a nonzero result.
            r = setInt(val, list, set_repeat_frequency);
            if (r != 0)
                form.setRuntime(runtime());
            return r;
        }

        private int set_repeat_frequency(Int32 val, int[] list)
        {
            return doc_set_repeat_frequency(doc, val, list, list.Length);
        }

        public int setRepeatProgram(Int32 val, ListBox.SelectedIndexCollection list)
        {
            int r;

            // Repeat-program changes refresh the run time on a nonzero result.
            r = setInt(val, list, set_repeat_program);
            if (r != 0)
                form.setRuntime(runtime());
            return r;
        }

        private int set_repeat_program(Int32 val, int[] list)
        {
            return doc_set_repeat_program(doc, val, list, list.Length);
        }

        public int setMwTissue(Int32 val, ListBox.SelectedIndexCollection list)
        {
            // The two tissue settings are int fields set through setInt.
            return setInt(val, list, set_mw_tissue);
        }

        private int set_mw_tissue(Int32 val, int[] list)
        {
            return doc_set_mw_tissue(doc, val, list, list.Length);
        }

        public int setDnaTissue(Int32 val, ListBox.SelectedIndexCollection list)
        {
            return setInt(val, list, set_dna_tissue);
        }

        private int set_dna_tissue(Int32 val, int[] list)
        {
            return doc_set_dna_tissue(doc, val, list, list.Length);
        }

        public int setPackingOut1(double val, ListBox.SelectedIndexCollection list)
        {
            // The packing values are doubles set without a run-time refresh.
            return setDouble(val, list, set_packing_out1);
        }

        private int set_packing_out1(Double val, int[] list)
        {
            return doc_set_packing_out1(doc, val, list, list.Length);
        }

        public int setPackingOut2(double val, ListBox.SelectedIndexCollection list)
        {
            return setDouble(val, list, set_packing_out2);
        }

        private int set_packing_out2(Double val, int[] list)
        {
            return doc_set_packing_out2(doc, val, list, list.Length);
        }

        ///<summary>this a private method used to set the value of
        /// a double field in one or more selected presets.
        /// The proc parameter points to a routine that actually
        /// sets the value.</summary>

        private int setDouble(Double val, ListBox.SelectedIndexCollection list, DocSetDouble proc)
        {
            // Converts the selection, then calls proc only for a non-empty array, so no native
            // setter ever receives a zero-length list from here.
            int[] selitems = convertSelection(list);
            int res = 0;

            if (selitems.Length > 0)
            {
                // Returns proc's result unchanged; callers treat nonzero as a successful change.
                res = proc(val, selitems);
            }
            else
                form.set_msg("No items selected");
            // 0 means either no selection or a refused value; only the first case shows a message.
            return res;
        }

        ///<summary>this a private method used to set the value of
        /// an int field in one or more selected presets.
        /// The proc parameter points to a routine that actually
        /// sets the value.</summary>

        private int setInt(Int32 val, ListBox.SelectedIndexCollection list, DocSetInt proc)
        {
            // Same guard as setDouble: an empty selection shows a message and returns 0.
            int[] items = convertSelection(list);
            int res = 0;

            if (items.Length > 0)
            {
                // The native result passes straight back, and callers such as setRepeatChain check
                // it before refreshing the run time.
                res = proc(val, items);
            }
            else
                form.set_msg("No items selected");
            return res;
        }

        /// <summary>
        /// One shared zero-length array, returned for every empty selection by convertSelection and
        /// appstate.
        /// </summary>
        private static int[] empty_array = new int[0];
        /// <summary>
        /// Unlike DocSetDouble, this shape takes the ListBox selection rather than an int array,
        /// the form of the public double setters such as setAmplitude.
        /// </summary>
        public delegate int SetDouble(double val, ListBox.SelectedIndexCollection list);
        /// <summary>
        /// Static, so copySelection is serialized across every Document instance, not only within
        /// one.
        /// </summary>
        static System.Threading.Mutex copyLock = new System.Threading.Mutex();
        /// <summary>
        /// Set by Dispose(bool); makes a repeated Dispose call do nothing.
        /// </summary>
        private bool disposed;
        /// <summary>
        /// Counter that makes selectionChanged return at once while it is already running.
        /// </summary>
        private int suspendupdates;
    }
}
