using System;
using System.Windows.Forms;
using JallaRia;

// A form hosting a thumbnail pane beside a page view, wired as a host does: the document the pane opens
// is shown in the page view, and a page clicked in the pane is turned to there.
static class Program
{
    [STAThread]
    static void Main()
    {
        var form = new Form { Text = "JallaRia", Width = 900, Height = 700 };
        var view = new PDFPageViewCtrl { Dock = DockStyle.Fill };
        var thumbnails = new PDFThumbnailCtrl { Dock = DockStyle.Left, Width = 160 };
        thumbnails.DocumentOpened += view.AttachPDFDocument;
        thumbnails.PageTurned += page => view.GotoPage(page);
        form.Controls.Add(view);
        form.Controls.Add(thumbnails);
        Application.Run(form);
    }
}
