/*
 * Holds the helpers Host, Drop and Pdf that the other test classes share. It also tests opening by
 * drop, handing a document to another view or from the thumbnail pane, focus and input keys, page
 * navigation, zoom limits and steps, fit modes and view history. Pdf writes to a fresh temporary
 * path on each call, so every call yields a new file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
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

    [DllImport("DramevanViewerOcx.dll")]
    static extern void StubThumbnailClick(IntPtr parent, int page);

    /// <summary>
    /// Reading Handle creates the control's window if it does not exist yet, so the drop reaches a
    /// live window.
    /// </summary>
    internal static void Drop(Control target, params string[] files) => StubDropFiles(target.Handle, files, files.Length);

    /// <summary>
    /// The Pages node is object 1 and the pages follow it, so Pdf(3) writes objects 1 to 4. The
    /// trailer text goes in verbatim, which is how AnnotationTests adds an Encrypt dictionary.
    /// </summary>
    internal static string Pdf(int pages, string trailer = "")
    {
        var text = new StringBuilder("%PDF-1.4\n1 0 obj << /Type /Pages /Count " + pages + " >> endobj\n");
        for (int i = 0; i < pages; i++)
            text.Append(i + 2).Append(" 0 obj << /Type /Page /Parent 1 0 R /MediaBox [0 0 612 792] >> endobj\n");
        string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pdf");
        File.WriteAllText(path, text.Append("trailer << " + trailer + " >>\n%%EOF\n").ToString());
        return path;
    }

    /// <summary>
    /// Adding the view to the form gives it a parent before any test reads its Handle.
    /// </summary>
    internal static PDFPageViewCtrl Host(Form form)
    {
        var view = new PDFPageViewCtrl { Dock = DockStyle.Fill };
        form.Controls.Add(view);
        return view;
    }

    /// <summary>
    /// The missing file listed first does not stop the real one from opening. A second view
    /// attached to the reported handle sees the same 3 pages, and closing it leaves the first view
    /// open.
    /// </summary>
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

    /// <summary>
    /// A file that is not a PDF opens nothing, and a DragDropFiles handler returning 0 receives the
    /// paths but keeps the view closed.
    /// </summary>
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

    /// <summary>
    /// A drop on the pane opens the file there, and DocumentOpened hands its handle to the view,
    /// which then counts 3 pages. A click on thumbnail 2 reaches both PageTurned handlers in
    /// subscription order.
    /// </summary>
    [Fact]
    public void ThumbnailPaneOpensDropAndTurnsWiredView()
    {
        using (var form = new Form())
        {
            var view = Host(form);
            var thumbnails = new PDFThumbnailCtrl();
            form.Controls.Add(thumbnails);
            thumbnails.DocumentOpened += view.AttachPDFDocument;
            thumbnails.PageTurned += page => view.GotoPage(page);
            var events = new List<string>();
            thumbnails.DragDropFiles += files => { events.Add("drop"); return 1; };
            thumbnails.PageTurned += page => events.Add("page " + page);
            Drop(thumbnails, Pdf(3));
            Assert.Equal(3, view.PageCount);
            StubThumbnailClick(thumbnails.Handle, 2);
            Assert.Equal(new[] { "drop", "page 2" }, events);
            Assert.Equal(2, view.CurrentPageNumber);
        }
    }

    [Fact]
    public void EnterFocusesNativeViewAndArrowsAreInputKeys()
    {
        using (var form = new Form())
        {
            // The TextBox, added first, takes focus when the form shows, so the view starts
            // unfocused.
            form.Controls.Add(new TextBox());
            var view = Host(form);
            form.Show();
            Assert.False(view.HasFocus);
            form.ActiveControl = view;
            Assert.True(view.HasFocus);
            var arrow = new PreviewKeyDownEventArgs(Keys.Left);
            var tab = new PreviewKeyDownEventArgs(Keys.Tab);
            // OnPreviewKeyDown is protected, so it is called through reflection. Arrows must
            // become input keys so the view receives them instead of focus moving, while Tab still
            // moves focus.
            var onPreviewKeyDown = typeof(Control).GetMethod("OnPreviewKeyDown", BindingFlags.NonPublic | BindingFlags.Instance);
            onPreviewKeyDown.Invoke(view, new object[] { arrow });
            onPreviewKeyDown.Invoke(view, new object[] { tab });
            Assert.True(arrow.IsInputKey);
            Assert.False(tab.IsInputKey);
        }
    }

    /// <summary>
    /// Pages out of range (0 and 4 of 3) and moves past either end return false and raise no
    /// PageTurned, so only 2, 3, 1, 2 appear. Turning pages leaves IsModified false; rotating one
    /// sets it.
    /// </summary>
    [Fact]
    public void NavigationTurnsPagesWithinTheDocument()
    {
        using (var form = new Form())
        {
            var view = Host(form);
            Drop(view, Pdf(3));
            var turned = new List<int>();
            view.PageTurned += turned.Add;
            Assert.True(view.GotoPage(2));
            Assert.False(view.GotoPage(4));
            Assert.False(view.GotoPage(0));
            Assert.True(view.GotoLastPage());
            Assert.False(view.GotoNextPage());
            Assert.True(view.GotoFirstPage());
            Assert.False(view.GotoPreviousPage());
            Assert.True(view.GotoNextPage());
            Assert.Equal(new[] { 2, 3, 1, 2 }, turned);
            Assert.Equal(2, view.CurrentPageNumber);
            Assert.False(view.IsModified);
            view.RotatePages(1, 90);
            Assert.True(view.IsModified);
        }
    }

    /// <summary>
    /// 9.99 and 6401 fall outside the range ending at ZoomRatioLimit and raise no Zoom. From 200,
    /// the neighbouring steps are 400 up and 150 down.
    /// </summary>
    [Fact]
    public void ZoomRatioStaysInRangeAndStepsThroughTable()
    {
        using (var form = new Form())
        {
            var view = Host(form);
            var zooms = new List<float>();
            view.Zoom += zooms.Add;
            view.ZoomRatio = 200;
            view.ZoomRatio = 9.99f;
            view.ZoomRatio = 6401;
            Assert.Equal(new[] { 200f }, zooms);
            Assert.Equal(400, view.GetNextZoomRatio(true));
            Assert.Equal(150, view.GetNextZoomRatio(false));
            Assert.Equal(6400, view.ZoomRatioLimit);
        }
    }

    [Fact]
    public void ViewModeFitsZoomToWindowAndViewHistoryUndoes()
    {
        using (var form = new Form())
        {
            var view = Host(form);
            // Without docking, the Size set below takes effect.
            view.Dock = DockStyle.None;
            Drop(view, Pdf(2));
            var zooms = new List<float>();
            view.Zoom += zooms.Add;
            view.Size = new Size(612, 396);
            // On a 612 by 792 page, fitting the width in 612 gives 100. Fitting both ways in 612
            // by 396 gives min(1, 0.5) = 50, and resizing to 1224 by 1584 refits to 200; mode 3 is
            // rejected.
            view.ViewMode = DramevanViewMode.ViewFitOneWay;
            view.ViewMode = (DramevanViewMode)3;
            Assert.Equal(DramevanViewMode.ViewFitOneWay, view.ViewMode);
            view.ViewMode = DramevanViewMode.ViewFitTwoWay;
            view.Size = new Size(1224, 1584);
            Assert.Equal(new[] { 100f, 50f, 200f }, zooms);
            // An out-of-range layout is ignored and the previous one stays.
            view.PageLayout = (DramevanPageLayout)(-1);
            Assert.Equal(DramevanPageLayout.LayoutContinuous, view.PageLayout);
            view.BackgroundColor = Color.FromArgb(10, 20, 30);
            // ToArgb compares only the channel values.
            Assert.Equal(Color.FromArgb(10, 20, 30).ToArgb(), view.BackgroundColor.ToArgb());

            // ResetView returns to 100. The first UndoView undoes that, back to 200, and the
            // second undoes the turn to page 2, leaving nothing earlier. RedoView turns to 2 again
            // and keeps the reset redoable.
            view.GotoPage(2);
            view.ResetView();
            Assert.Equal(100f, zooms[zooms.Count - 1]);
            view.UndoView();
            view.UndoView();
            Assert.Equal(1, view.CurrentPageNumber);
            Assert.Equal(200f, zooms[zooms.Count - 1]);
            Assert.False(view.CanUndoView);
            view.RedoView();
            Assert.Equal(2, view.CurrentPageNumber);
            Assert.True(view.CanRedoView);
        }
    }
}
