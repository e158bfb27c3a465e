/*
 * Reads a native document's names through a doc.dll enumeration handle, which the constructor
 * opens, next advances and Dispose frees.
 */
using System;
using System.Runtime.InteropServices;

namespace ChainEditor
{
    public class Enumerator : IDisposable
    {
        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern IntPtr doc_enum_names(IntPtr doc);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
		private static extern void enum_free(IntPtr e);

        [DllImport("doc.dll", CharSet = CharSet.Ansi, SetLastError = true)]
		private static extern IntPtr enum_next(IntPtr e);

        private IntPtr docEnum;

        public Enumerator(Document doc)
        {
            docEnum = doc_enum_names (doc.doc);
        } 

		public void Dispose() {
            enum_free (docEnum);
        }

        public string next()
        {
            IntPtr retPtr = enum_next (docEnum);
			string ret = Marshal.PtrToStringAnsi (retPtr);
			// A null pointer marshals to null and yields "", marking the end; an empty native name
			// becomes "Untitled", so callers never mistake a blank name for the end.
			if (ret != null) {
                if (ret == "")
					ret = "Untitled";
                return ret;
			} 
            return "";
        }
    }
}
