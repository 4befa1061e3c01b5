// Plain stand-in for the DSOFramer ActiveX control's Windows Forms wrapper (AxInterop.DSOFramer): only what
// this project calls. It hosts no Office; the document is the Word stand-in's, and the control paints its text.
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;

namespace AxDSOFramer {
    public class AxFramerControl : Control, ISupportInitialize {
        readonly ApplicationClass app = new ApplicationClass();
        Document doc;

        public AxFramerControl() { BackColor = SystemColors.Window; }

        /// <summary>
        /// Only stored; unlike AxHost, nothing here applies this persisted state to a control.
        /// </summary>
        public AxHost.State OcxState { get; set; }
        public object ActiveDocument => doc;

        public void Close() {
            if (doc != null) doc.ActiveWindow.Close(false);
            doc = null;
            Invalidate();
        }

        public void Open(string path) {
            Close();
            doc = app.Documents.Open(path);
            Invalidate();
        }

        public void CreateNew(string progId) {
            // Throws for any ProgID but Word.Document, unlike DSOFramer, which also creates other
            // Office types such as Excel.Sheet.
            if (progId != "Word.Document") throw new NotSupportedException("Only Word.Document can be created here: " + progId);
            Close();
            doc = app.Documents.Add();
            Invalidate();
        }

        public void Save() {
            if (doc == null || doc.FullName == "") throw new InvalidOperationException("The document has no file name yet.");
            doc.SaveAs(doc.FullName);
        }

        public void Save(string path, bool overwrite, string user, string password) {
            if (doc == null) throw new InvalidOperationException("No document is open.");
            if (!overwrite && File.Exists(path)) throw new IOException("File exists: " + path);
            doc.SaveAs(path);
        }

        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            if (doc != null) TextRenderer.DrawText(e.Graphics, doc.ToText(), Font, ClientRectangle, ForeColor, TextFormatFlags.WordBreak);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class _DFramerCtlEvents_OnDocumentOpenedEvent { }
}
