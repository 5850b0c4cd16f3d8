using System;
using System.Windows.Forms;

namespace JallaRia
{
    /// <summary>
    /// This is a Windows Forms wrapper around the native thumbnail pane. Native callbacks come back
    /// through the public raise methods.
    /// </summary>
    public sealed class PDFThumbnailCtrl : UserControl
    {
        private PDFPageViewCtrl.DocumentOpenedEventHandler onDocumentOpened;
        private PDFPageViewCtrl.PageTurnedEventHandler onPageTurned;
        private PDFPageViewCtrl.DragDropFilesEventHandler onDragDropFiles;

        /// <summary>
        /// Creates the native thumbnail pane as a child of this control's window.
        /// </summary>
        public PDFThumbnailCtrl()
        {
            this.AllowDrop = true;
            Module1.CreateThumbnail(this);
        }

        public event PDFPageViewCtrl.DocumentOpenedEventHandler DocumentOpened
        {
            add
            {
                onDocumentOpened += value;
            }
            remove
            {
                onDocumentOpened -= value;
            }
        }

        public event PDFPageViewCtrl.PageTurnedEventHandler PageTurned
        {
            add
            {
                onPageTurned += value;
            }
            remove
            {
                onPageTurned -= value;
            }
        }

        public event PDFPageViewCtrl.DragDropFilesEventHandler DragDropFiles
        {
            add
            {
                onDragDropFiles += value;
            }
            remove
            {
                onDragDropFiles -= value;
            }
        }

        public void raise_DocumentOpened(int hPDFDocument)
        {
            if (onDocumentOpened != null)
                onDocumentOpened(hPDFDocument);
        }

        public void raise_PageTurned(int pageNumber)
        {
            if (onPageTurned != null)
                onPageTurned(pageNumber);
        }

        /// <summary>
        /// As for the page view, the default without a handler is 1: the native side opens the drop.
        /// </summary>
        public int raise_DragDropFiles(string[] files)
        {
            if (onDragDropFiles != null)
                return onDragDropFiles(files);
            return 1;
        }
    }
}
