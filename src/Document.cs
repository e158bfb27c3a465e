using System;
using System.Collections;
using System.Threading;
using System.Windows.Forms;
using ChainEditor;

public partial class Document : IDisposable {
	public static Mutex @lock = new Mutex();
	public static ArrayList docs = new ArrayList();
	public unsafe Doc *doc;
	public Form1 form;
	public int suspendupdates;
	public string basedir;

	/// <summary>
	/// The base path is copied into a native string for doc_new and freed straight after. The
	/// document keeps its own copy in basedir.
	/// </summary>
	public unsafe Document(Form1 form1, string @base) {
		sbyte* baseStr = Module1.toCString(@base);
		doc = Module1.doc_new(baseStr);
		form = form1;
		basedir = @base;
		Module1.free((void*)baseStr);
	}

	public Enumerator enumNames() {
		return new Enumerator(this);
	}
	
	/// <summary>
	/// Deletes only after the copy succeeds, so a failed copy leaves the selection in place.
	/// </summary>
	public bool cutSelection(ListBox listbox) {
		if(copySelection(listbox.SelectedIndices)) {
			return deleteSelection(listbox);
		} else {
			return false;
		}
	}

	/// <summary>
	/// Frees the native document only on an explicit Dispose. There is no finalizer, so an instance
	/// that is never disposed keeps its native memory.
	/// </summary>
	protected virtual void Dispose(bool disposing) {
		unsafe {
			if(disposing) {
				if(doc!=null) {
					Module1.doc_free(doc);
				}
				doc=null;
			}
		}
	}

	public void Dispose() {
		// Take yourself off the Finalization queue
		// to prevent finalization code for this object
		// from executing a second time.
		GC.SuppressFinalize(this);

		// Dispose of the managed and unmanaged resources
		Dispose(true);
	}

	/// <summary>
	/// With no selection the fields are disabled. Otherwise the label lists the name of each
	/// selected child preset, separated by commas.
	/// </summary>
	public unsafe void setSelectionLabel(ListBox.SelectedIndexCollection list) {
		string str = "Edits above will affect the following "+list.Count+ " child presets: ";
		if(list.Count==0) {
			this.form.setSelectionLabel("No child presets selected");
			this.form.setFieldEnabled(false);
		} else {
			for(var i=0; i<list.Count; ++i) {
				if(i!=0) {
					str+=", ";
				}
				str+=form.item_at(list[i]);
			}
			this.form.setSelectionLabel(str);
			this.form.setFieldEnabled(true);
		}
	}


	public unsafe string filename() {
		return new string(Module1.doc_filename(doc));
	}

	public void reloadall(string docName) {
		reloadall(docName, true);
	}

	public void reloadall() {
		reloadall("", false);
	}

	public unsafe int repeatChain() {
		return Module1.doc_repeatchain(doc);
	}

	/// <summary>
	/// The pointer is cleared after freeing so that a repeated call does nothing.
	/// </summary>
	public unsafe void windowclosed() {
		if(doc!=null) {
			Module1.doc_free(doc);
		}
		doc=null;
	}
}

/// <summary>
/// Wraps the native name enumeration of a document, which has to be freed through Dispose.
/// </summary>
public class Enumerator : IDisposable {
	private unsafe DocEnum *docEnum;

	public unsafe Enumerator(Document doc) {
		docEnum = Module1.doc_enum_names(doc.doc);
	}

	protected virtual void Dispose(bool disposing) {
		unsafe {
			if(disposing) {
				if(docEnum!=null) {
					Module1.enum_free(docEnum);
				}
				docEnum=null;
			}
		}
	}

	public void Dispose() {
		// Take yourself off the Finalization queue
		// to prevent finalization code for this object
		// from executing a second time.
		GC.SuppressFinalize(this);

		// Dispose of the managed and unmanaged resources
		Dispose(true);
	}
}
