using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using JallaRia;
using Xunit;

public class PageViewTests
{
    // The stand-in's exports for what a person does at the native window.
    [DllImport("DramevanViewerOcx.dll")]
    static extern void StubDropFiles(IntPtr parent, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.LPWStr)] string[] files, int n);

    internal static void Drop(Control target, params string[] files) => StubDropFiles(target.Handle, files, files.Length);

    internal static string Pdf(int pages, string trailer = "")
    {
        var text = new StringBuilder("%PDF-1.4\n1 0 obj << /Type /Pages /Count " + pages + " >> endobj\n");
        for (int i = 0; i < pages; i++)
            text.Append(i + 2).Append(" 0 obj << /Type /Page /Parent 1 0 R /MediaBox [0 0 612 792] >> endobj\n");
        string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pdf");
        File.WriteAllText(path, text.Append("trailer << " + trailer + " >>\n%%EOF\n").ToString());
        return path;
    }

    internal static PDFPageViewCtrl Host(Form form)
    {
        var view = new PDFPageViewCtrl { Dock = DockStyle.Fill };
        form.Controls.Add(view);
        return view;
    }

    [Fact]
    public void DroppedPdfOpensAndAttachesToAnotherView()
    {
        using (var form = new Form())
        {
            var view = Host(form);
            var second = Host(form);
            int opened = 0;
            view.DocumentOpened += handle => opened = handle;
            Drop(view, "missing.pdf", Pdf(3));
            Assert.True(view.IsOpen);
            Assert.Equal(3, view.PageCount);
            Assert.Equal(view.GetPDFDocumentHandle(), opened);
            Assert.NotEqual(0, opened);
            second.AttachPDFDocument(opened);
            Assert.Equal(3, second.PageCount);
            second.CloseDocument();
            Assert.False(second.IsOpen);
            Assert.True(view.IsOpen);
        }
    }

    [Fact]
    public void DropKeptByHostOrNotPdfOpensNothing()
    {
        using (var form = new Form())
        {
            var view = Host(form);
            string notPdf = Path.GetTempFileName();
            File.WriteAllText(notPdf, "plain text");
            Drop(view, notPdf);
            Assert.False(view.IsOpen);
            string[] kept = null;
            view.DragDropFiles += files => { kept = files; return 0; };
            string pdf = Pdf(1);
            Drop(view, pdf);
            Assert.Equal(new[] { pdf }, kept);
            Assert.False(view.IsOpen);
        }
    }

    [Fact]
    public void EnterFocusesNativeView()
    {
        using (var form = new Form())
        {
            form.Controls.Add(new TextBox());
            var view = Host(form);
            form.Show();
            Assert.False(view.HasFocus);
            form.ActiveControl = view;
            Assert.True(view.HasFocus);
        }
    }
}
