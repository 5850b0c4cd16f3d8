/*
 * Wraps a native PDF page view in a Windows Forms UserControl. The constructor stores a pointer
 * from Module1.CreatePageView in m_ctrl, and most properties and methods then pass that pointer to
 * a Module1 routine, converting enums, colors and flag words between managed and native types on
 * the way. Events run the other way: each public event keeps its subscribers in a private delegate
 * field, and a matching public raise_ method invokes that field or returns a fixed fallback when
 * nobody subscribed. The Enter and Resize events of the WinForms control are relayed to the native
 * view.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace JallaRia
{
    /// <summary>
    /// The designer toolbox takes this control's icon from an embedded bitmap resource in the
    /// assembly that holds PDFPageViewCtrl.
    /// </summary>
    [ToolboxBitmap(typeof(PDFPageViewCtrl), "JallaRia.PDFPageViewCtrl.bmp")]
    public sealed class PDFPageViewCtrl : UserControl
    {
        /// <summary>
        /// Designer container checked by Dispose; InitializeComponent leaves it null.
        /// </summary>
        private Container components = null;
        /// <summary>
        /// Native view pointer, assigned once in the constructor and passed to the Module1 calls
        /// below; the Enter and Resize handlers test it for null because they can be raised before
        /// that assignment.
        /// </summary>
        private unsafe DramevanViewerSDK.PDFPageViewCtrlNET* m_ctrl = null;

        /// <summary>
        /// Creates the native view as a child of this control's window and registers the control
        /// for its callbacks.
        /// </summary>
        public unsafe PDFPageViewCtrl()
        {
            // InitializeComponent runs first, so the Enter and Resize handlers are wired while
            // m_ctrl is still null; the null checks in those handlers cover any event raised
            // before the next line completes.
            InitializeComponent();
            m_ctrl = Module1.CreatePageView(this);
        }

        /// <summary>
        /// Each bool getter here and below is marked to marshal as a one-byte value and returns
        /// what its Module1 call reports for m_ctrl; none caches a result, so every read goes to
        /// the native view.
        /// </summary>
        public unsafe bool IsOpen
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return Module1.zd(m_ctrl);
            }
        }

        public unsafe bool IsModified
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return Module1.zc(m_ctrl);
            }
        }

        public unsafe bool IsSearched
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return Module1.zb(m_ctrl);
            }
        }

        public unsafe bool IsSearchedAll
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return Module1.za(m_ctrl);
            }
        }

        public unsafe bool IsLockedByOwnerPassword
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return Module1.yz(m_ctrl);
            }
        }

        public unsafe bool HasFocus
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return Module1.yy(m_ctrl);
            }
        }

        public unsafe bool CanPrint
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return Module1.yx(m_ctrl);
            }
        }

        public unsafe bool CanUndoView
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return Module1.tu(m_ctrl);
            }
        }

        public unsafe bool CanRedoView
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return Module1.tv(m_ctrl);
            }
        }

        public unsafe bool CanUndo
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return Module1.yw(m_ctrl);
            }
        }

        public unsafe bool CanRedo
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return Module1.yv(m_ctrl);
            }
        }

        public unsafe bool CanCut
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return Module1.yu(m_ctrl);
            }
        }

        public unsafe bool CanCopy
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return Module1.yt(m_ctrl);
            }
        }

        public unsafe bool CanPaste
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return Module1.ys(m_ctrl);
            }
        }

        public unsafe bool CanDelete
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return Module1.yr(m_ctrl);
            }
        }

        public unsafe bool CanModifyPage
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return Module1.yq(m_ctrl);
            }
        }

        public unsafe bool CanModifyAnnotation
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return Module1.zh(m_ctrl);
            }
        }

        public unsafe int PageCount
        {
            get
            {
                return Module1.yp(m_ctrl);
            }
        }

        public unsafe bool HasUserPassword
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return Module1.yo(m_ctrl);
            }
        }

        public unsafe bool HasOwnerPassword
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return Module1.yn(m_ctrl);
            }
        }

        /// <summary>
        /// The native value is cast straight to DramevanViewMode, so a number with no matching
        /// member still comes back as that numeric enum value rather than throwing.
        /// </summary>
        public unsafe DramevanViewMode ViewMode
        {
            get
            {
                return (DramevanViewMode)Module1.tq(m_ctrl);
            }
            set
            {
                // Values outside ViewFitOneWay through ViewFitTwoWay, inclusive, are dropped
                // without an exception, so an invalid assignment leaves the mode unchanged; a
                // value inside the range is cast to the native enum by its number and passed along
                // with true.
                if (value >= DramevanViewMode.ViewFitOneWay && value <= DramevanViewMode.ViewFitTwoWay)
                    Module1.yi(m_ctrl, (DramevanViewerSDK.GCScrollView.ViewMode)value, true);
            }
        }

        public unsafe DramevanPageLayout PageLayout
        {
            get
            {
                return (DramevanPageLayout)Module1.tp(m_ctrl);
            }
            set
            {
                // Same silent range filter as ViewMode: only LayoutContinuous through LayoutTwoUp,
                // by underlying value, reach the native view.
                if (value >= DramevanPageLayout.LayoutContinuous && value <= DramevanPageLayout.LayoutTwoUp)
                    Module1.yh(m_ctrl, (DramevanViewerSDK.GCScrollView.PageLayout)value);
            }
        }

        public unsafe DramevanSelectMode SelectMode
        {
            get
            {
                return (DramevanSelectMode)Module1.tr(m_ctrl);
            }
            set
            {
                // Two separate inclusive ranges are accepted; a value outside both, including any
                // member lying numerically between SelectEraser and TextHilight, is ignored.
                // Accepted values go out with a custom operation of 0, whereas SetSelectModeEx
                // calls the same Module1.yg with a caller-chosen operation and no range test.
                if ((value >= DramevanSelectMode.SelectButtonDown &&
                    value <= DramevanSelectMode.SelectEraser) ||
                    (value >= DramevanSelectMode.TextHilight && value <= DramevanSelectMode.SelectCustom))
                    Module1.yg(m_ctrl, (DramevanViewerSDK.PDFPageViewCtrl.SelectMode)value, 0);
            }
        }

        public unsafe bool PageShadow
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return Module1.tl(m_ctrl);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.tm(m_ctrl, value);
            }
        }

        public unsafe Color BackgroundColor
        {
            get
            {
                // Colors cross as a Win32 COLORREF laid out as 0x00BBGGRR; FromWin32 yields an
                // opaque Color, so a stored 0x000000FF reads back as red.
                return ColorTranslator.FromWin32((int)Module1.tn(m_ctrl));
            }
            set
            {
                // ToWin32 drops alpha, so assigning a half-transparent red stores the same
                // 0x000000FF as opaque red; the int-to-uint cast keeps the bit pattern.
                Module1.to(m_ctrl, (uint)ColorTranslator.ToWin32(value));
            }
        }

        /// <summary>
        /// Setter only, so the current zoom cannot be read back through this property;
        /// ZoomRatioLimit and GetNextZoomRatio are the readable zoom values.
        /// </summary>
        public unsafe float ZoomRatio
        {
            set
            {
                // Both bounds are inclusive: 10 and 6400 are forwarded, while 9.5 or 6500 are
                // silently ignored. Accepted values go out with the fixed extra arguments true, 0
                // and 0.
                if (!(value < 10f) && !(value > 6400f))
                    Module1.yf(m_ctrl, value, true, 0, 0);
            }
        }

        /// <summary>
        /// The native page number is returned unchanged, and GotoPage passes its int on just as
        /// unchanged, so both use the native numbering.
        /// </summary>
        public unsafe int CurrentPageNumber
        {
            get
            {
                return Module1.tj(m_ctrl);
            }
        }

        public unsafe float ZoomRatioLimit
        {
            get
            {
                return Module1.ts(m_ctrl);
            }
        }

        /// <summary>
        /// The setter does not look at PageLayout, so this flag can be assigned in any layout.
        /// </summary>
        public unsafe bool ShowCoverPageDuringTwoUp
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return Module1.tk(m_ctrl);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.ye(m_ctrl, value);
            }
        }

        public unsafe int SecurityPermissionFlag
        {
            get
            {
                // Flags are uint natively but int here; the casts keep the bits, so a native
                // 0xFFFFFFFF reads as -1 and assigning -1 stores 0xFFFFFFFF again.
                return (int)Module1.yd(m_ctrl);
            }
            set
            {
                Module1.yc(m_ctrl, (uint)value);
            }
        }

        public unsafe bool CanModifyFontStyle
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return Module1.xm(m_ctrl);
            }
        }

        public unsafe int SelectedObjectCount
        {
            get
            {
                // The -1 and DRAMEVAN_ALL arguments are fixed here, so the property never filters
                // the count by object type.
                return Module1.xl(m_ctrl, -1, DramevanViewerSDK.DramevanObjectType.DRAMEVAN_ALL);
            }
        }

        /// <summary>
        /// Unlike ViewMode and PageLayout, neither direction checks the range: any
        /// DramevanDirectionType value, named or not, is cast and sent.
        /// </summary>
        public unsafe DramevanDirectionType Direction
        {
            get
            {
                return (DramevanDirectionType)Module1.xk(m_ctrl);
            }
            set
            {
                Module1.xj(m_ctrl, (DramevanViewerSDK.DirectionType)value);
            }
        }

        /// <summary>
        /// Uses the same COLORREF round trip as BackgroundColor, including the loss of alpha on
        /// assignment.
        /// </summary>
        public unsafe Color HilightTextColor
        {
            get
            {
                return ColorTranslator.FromWin32((int)Module1.uc(m_ctrl));
            }
            set
            {
                Module1.ud(m_ctrl, (uint)ColorTranslator.ToWin32(value));
            }
        }

        /// <summary>
        /// Neither read nor write is range-checked here, so a page number past PageCount reaches
        /// the native view as given.
        /// </summary>
        public unsafe int SearchStartPage
        {
            get
            {
                return Module1.tw(m_ctrl);
            }
            set
            {
                Module1.tx(m_ctrl, value);
            }
        }

        #region Methods

        /// <summary>
        /// m_ctrl is not cleared, so later calls on this control still target the same native view.
        /// </summary>
        public unsafe void CloseDocument()
        {
            Module1.xh(m_ctrl);
        }

        /// <summary>
        /// Document handles cross this wrapper as plain ints, the same type DocumentOpened reports,
        /// with no conversion in either direction.
        /// </summary>
        public unsafe int GetPDFDocumentHandle()
        {
            return Module1.tt(m_ctrl);
        }

        /// <summary>
        /// The handle is passed as given; nothing here checks it or closes a document that is
        /// already open.
        /// </summary>
        public unsafe void AttachPDFDocument(int hPDFDocument)
        {
            Module1.xe(m_ctrl, hPDFDocument);
        }

        public unsafe void ShowDocumentPropertyDialog()
        {
            Module1.xd(m_ctrl);
        }

        public unsafe void ShowFontStyleDialog()
        {
            Module1.xc(m_ctrl);
        }

        public unsafe void ShowObjectPropertyDialog()
        {
            Module1.xb(m_ctrl);
        }

        /// <summary>
        /// The fixed arguments true and false are passed; callers cannot choose them.
        /// </summary>
        public unsafe void ResetView()
        {
            Module1.xa(m_ctrl, true, false);
        }

        public unsafe void UndoView()
        {
            Module1.wz(m_ctrl);
        }

        public unsafe void RedoView()
        {
            Module1.wy(m_ctrl);
        }

        /// <summary>
        /// Undo and Redo call different Module1 routines from UndoView and RedoView, and CanUndo
        /// and CanRedo likewise differ from CanUndoView and CanRedoView.
        /// </summary>
        public unsafe void Undo()
        {
            Module1.wx(m_ctrl);
        }

        public unsafe void Redo()
        {
            Module1.ww(m_ctrl);
        }

        public unsafe void Cut()
        {
            Module1.wv(m_ctrl);
        }

        public unsafe void Copy()
        {
            Module1.wu(m_ctrl);
        }

        public unsafe void Paste()
        {
            Module1.wt(m_ctrl);
        }

        public unsafe void Delete()
        {
            Module1.ws(m_ctrl);
        }

        /// <summary>
        /// bSelect is passed along with the fixed values true, false and -1.
        /// </summary>
        public unsafe void SelectAll([MarshalAs(UnmanagedType.U1)] bool bSelect)
        {
            Module1.wr(m_ctrl, bSelect, true, false, -1);
        }

        /// <summary>
        /// Passes a fixed true; unlike SelectAll there is no caller-supplied flag.
        /// </summary>
        public unsafe void ClearSelect()
        {
            Module1.wq(m_ctrl, true);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool GotoPage(int pageNo)
        {
            // pageNo is not checked against PageCount first, the two trailing arguments are fixed
            // at true, and the native bool result is returned unchanged.
            return Module1.wo(m_ctrl, pageNo, true, true);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool GotoFirstPage()
        {
            // The four relative navigation calls take no arguments and return the native bool as
            // is.
            return Module1.wn(m_ctrl);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool GotoPreviousPage()
        {
            return Module1.wm(m_ctrl);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool GotoNextPage()
        {
            return Module1.wl(m_ctrl);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool GotoLastPage()
        {
            return Module1.wk(m_ctrl);
        }

        public unsafe void RotatePages(int pageNo, int rotation)
        {
            // Neither the page number nor the rotation is validated here; both go to the native
            // view as given.
            Module1.wj(m_ctrl, pageNo, rotation);
        }

        public unsafe float GetNextZoomRatio([MarshalAs(UnmanagedType.U1)] bool bZoomIn)
        {
            // The returned ratio is not clamped here; feeding a result below 10 or above 6400 into
            // ZoomRatio would be ignored by that setter's range test.
            return Module1.wi(m_ctrl, bZoomIn);
        }

        public unsafe void SearchNext()
        {
            Module1.wg(m_ctrl);
        }

        public unsafe void SearchPrevious()
        {
            Module1.wf(m_ctrl);
        }

        public unsafe int GetObjectCount(int pageNo)
        {
            return Module1.vu(m_ctrl, pageNo);
        }

        public unsafe void SetSelectModeEx(DramevanSelectMode mode, int customOperation)
        {
            // Accepts any DramevanSelectMode value, including those the SelectMode setter would
            // reject, and passes customOperation where the setter always passes 0.
            Module1.yg(m_ctrl, (DramevanViewerSDK.PDFPageViewCtrl.SelectMode)mode, customOperation);
        }

        public unsafe Color TextSelectedColor
        {
            get
            {
                // Same COLORREF conversion as BackgroundColor; the alpha channel of an assigned
                // Color is dropped, here and in SearchedAllColor.
                return ColorTranslator.FromWin32((int)Module1.ty(m_ctrl));
            }
            set
            {
                Module1.tz(m_ctrl, (uint)ColorTranslator.ToWin32(value));
            }
        }

        public unsafe Color SearchedAllColor
        {
            get
            {
                return ColorTranslator.FromWin32((int)Module1.ua(m_ctrl));
            }
            set
            {
                Module1.ub(m_ctrl, (uint)ColorTranslator.ToWin32(value));
            }
        }

        public unsafe void SetHilightText(int pageNo, int startPos, int endPos)
        {
            // Positions are passed unchecked; nothing here requires startPos to be at most endPos
            // or the page to exist.
            Module1.vk(m_ctrl, pageNo, startPos, endPos);
        }

        public unsafe void ClearHilightText()
        {
            Module1.vj(m_ctrl);
        }

        #endregion

        #region Events
        /// <summary>
        /// For the delegates with an int return, the matching raise_ method returns the handler's
        /// value; when several handlers are attached, C# returns only the last one's result and
        /// earlier results are discarded.
        /// </summary>
        public delegate void DocumentOpenedEventHandler(int hPDFDocument);
        public delegate void PageTurnedEventHandler(int pageNumber);
        public delegate void ZoomEventHandler(float ratio);
        public delegate void ObjectAddedEventHandler(string objectId);
        public delegate int DoActionEventHandler(DramevanActionType actionType, string data);
        public delegate void DefaultObjectPropertyChangedEventHandler(DramevanSelectMode type);
        public delegate int DragDropFilesEventHandler(string[] files);
        /// <summary>
        /// point is typed as ValueType, so it arrives boxed and a handler must cast it to the
        /// concrete struct it holds, which this signature does not name.
        /// </summary>
        public delegate int MouseCEventHandler(DramevanMouseBtnType btnType, int nFlags, ValueType point);
        public delegate int MouseMoveCEventHandler(int nFlags, ValueType point);
        public delegate int ContextMenuCEventHandler(ValueType point);
        public delegate int KeyCEventHandler(int nChar);

        /// <summary>
        /// Backing fields for the custom event accessors below; each holds the combined delegate
        /// for its event and is null while nobody is subscribed, which is what the raise_ methods
        /// test.
        /// </summary>
        private DocumentOpenedEventHandler onDocumentOpened;
        private PageTurnedEventHandler onPageTurned;
        private ZoomEventHandler onZoom;
        private ObjectAddedEventHandler onObjectAdded;
        private DoActionEventHandler onDoAction;
        private DefaultObjectPropertyChangedEventHandler onDefaultObjectPropertyChanged;
        private DragDropFilesEventHandler onDragDropFiles;
        private MouseCEventHandler onMouseDownC;
        private MouseCEventHandler onMouseUpC;
        private MouseCEventHandler onDoubleClickC;
        private MouseMoveCEventHandler onMouseMoveC;
        private ContextMenuCEventHandler onContextMenuC;
        private KeyCEventHandler onKeyDownC;
        private KeyCEventHandler onKeyUpC;

        /// <summary>
        /// Add and remove combine or remove delegates on the private field; removing a handler that
        /// was never added leaves the field unchanged.
        /// </summary>
        public event DocumentOpenedEventHandler DocumentOpened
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

        public event PageTurnedEventHandler PageTurned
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

        public event ZoomEventHandler Zoom
        {
            add
            {
                onZoom += value;
            }
            remove
            {
                onZoom -= value;
            }
        }

        public event ObjectAddedEventHandler ObjectAdded
        {
            add
            {
                onObjectAdded += value;
            }
            remove
            {
                onObjectAdded -= value;
            }
        }

        public event DoActionEventHandler DoAction
        {
            add
            {
                onDoAction += value;
            }
            remove
            {
                onDoAction -= value;
            }
        }

        public event DefaultObjectPropertyChangedEventHandler DefaultObjectPropertyChanged
        {
            add
            {
                onDefaultObjectPropertyChanged += value;
            }
            remove
            {
                onDefaultObjectPropertyChanged -= value;
            }
        }

        public event DragDropFilesEventHandler DragDropFiles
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

        public event MouseCEventHandler MouseDownC
        {
            add
            {
                onMouseDownC += value;
            }
            remove
            {
                onMouseDownC -= value;
            }
        }

        public event MouseCEventHandler MouseUpC
        {
            add
            {
                onMouseUpC += value;
            }
            remove
            {
                onMouseUpC -= value;
            }
        }

        public event MouseCEventHandler DoubleClickC
        {
            add
            {
                onDoubleClickC += value;
            }
            remove
            {
                onDoubleClickC -= value;
            }
        }

        public event MouseMoveCEventHandler MouseMoveC
        {
            add
            {
                onMouseMoveC += value;
            }
            remove
            {
                onMouseMoveC -= value;
            }
        }

        public event ContextMenuCEventHandler ContextMenuC
        {
            add
            {
                onContextMenuC += value;
            }
            remove
            {
                onContextMenuC -= value;
            }
        }

        public event KeyCEventHandler KeyDownC
        {
            add
            {
                onKeyDownC += value;
            }
            remove
            {
                onKeyDownC -= value;
            }
        }

        public event KeyCEventHandler KeyUpC
        {
            add
            {
                onKeyUpC += value;
            }
            remove
            {
                onKeyUpC -= value;
            }
        }

        public void raise_DocumentOpened(int hPDFDocument)
        {
            // Each raise_ method invokes its field only when it is non-null, so raising a void
            // event with no subscribers does nothing.
            if (onDocumentOpened != null)
                onDocumentOpened(hPDFDocument);
        }

        public void raise_PageTurned(int pageNumber)
        {
            if (onPageTurned != null)
                onPageTurned(pageNumber);
        }

        public void raise_Zoom(float ratio)
        {
            if (onZoom != null)
                onZoom(ratio);
        }

        public void raise_ObjectAdded(string objectId)
        {
            if (onObjectAdded != null)
                onObjectAdded(objectId);
        }

        public int raise_DoAction(DramevanActionType actionType, string data)
        {
            // With no subscriber the fixed value 2 is returned; a subscriber's own return value
            // replaces it entirely, and with several subscribers only the last one counts.
            if (onDoAction != null)
                return onDoAction(actionType, data);
            return 2;
        }

        public void raise_DefaultObjectPropertyChanged(DramevanSelectMode type)
        {
            if (onDefaultObjectPropertyChanged != null)
                onDefaultObjectPropertyChanged(type);
        }

        public int raise_DragDropFiles(string[] files)
        {
            if (onDragDropFiles != null)
                return onDragDropFiles(files);
            // The fallback here is 1, differing from the 2 used by DoAction and by the mouse,
            // context-menu and key raisers.
            return 1;
        }

        public int raise_MouseDownC(DramevanMouseBtnType btnType, int nFlags, ValueType point)
        {
            // The mouse, context-menu and key raisers all return 2 when unsubscribed; the button
            // type, flags and boxed point are handed through untouched.
            if (onMouseDownC != null)
                return onMouseDownC(btnType, nFlags, point);
            return 2;
        }

        public int raise_MouseUpC(DramevanMouseBtnType btnType, int nFlags, ValueType point)
        {
            if (onMouseUpC != null)
                return onMouseUpC(btnType, nFlags, point);
            return 2;
        }

        public int raise_DoubleClickC(DramevanMouseBtnType btnType, int nFlags, ValueType point)
        {
            if (onDoubleClickC != null)
                return onDoubleClickC(btnType, nFlags, point);
            return 2;
        }

        public int raise_MouseMoveC(int nFlags, ValueType point)
        {
            if (onMouseMoveC != null)
                return onMouseMoveC(nFlags, point);
            return 2;
        }

        public int raise_ContextMenuC(ValueType point)
        {
            if (onContextMenuC != null)
                return onContextMenuC(point);
            return 2;
        }

        public int raise_KeyDownC(int nChar)
        {
            if (onKeyDownC != null)
                return onKeyDownC(nChar);
            return 2;
        }

        public int raise_KeyUpC(int nChar)
        {
            if (onKeyUpC != null)
                return onKeyUpC(nChar);
            return 2;
        }
        #endregion

        /// <summary>
        /// HandleProcessCorruptedStateExceptions lets corrupted-state exceptions raised during this
        /// method be handled within it on .NET Framework.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override sealed void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // components is disposed inside try so that base.Dispose(true) in finally still
                // runs if that disposal throws, letting the base control release its window
                // handle.
                try
                {
                    if (components != null)
                        components.Dispose();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // On the finalizer path only the base class is called; components is a managed
                // object and is not touched there.
                base.Dispose(false);
            }
        }

        /// <summary>
        /// AllowDrop enables drag-and-drop onto the control, font-based autoscaling uses a 6 by 12
        /// base, and the three handlers are attached before m_ctrl exists. ResumeLayout(false)
        /// resumes layout without forcing an immediate layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PDFPageViewCtrl
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PDFPageViewCtrl";
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PDFPageViewCtrl_PreviewKeyDown);
            this.Enter += new System.EventHandler(this.PDFPageViewCtrl_Enter);
            this.Resize += new System.EventHandler(this.PDFPageViewCtrl_Resize);
            this.ResumeLayout(false);
        }

        private void PDFPageViewCtrl_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Keys.Left through Keys.Down cover exactly Left, Up, Right and Down, values 37 to 40.
            // Marking them as input keys stops WinForms from using them to move focus between
            // controls, so arrow presses stay with this control.
            if (e.KeyCode >= Keys.Left && e.KeyCode <= Keys.Down)
            {
                e.IsInputKey = true;
            }
        }

        private unsafe void PDFPageViewCtrl_Enter(object sender, EventArgs e)
        {
            // Focus entering the WinForms control is relayed to the native view; the null check
            // skips this when Enter fires before the constructor has stored m_ctrl.
            if (m_ctrl != null)
                Module1.vg(m_ctrl);
        }

        private unsafe void PDFPageViewCtrl_Resize(object sender, EventArgs e)
        {
            // Both guards are needed: m_ctrl may still be null during construction, and IsWindow
            // must report non-zero for the native window handle. The && short-circuit ensures
            // m_ctrl is dereferenced for m_hWnd only after the null test passes.
            if (m_ctrl != null && Module1.IsWindow(m_ctrl->m_hWnd) != 0)
            {
                // The native view is sized to the whole client area from the origin, so a 640 by
                // 480 client area sends 0, 0, 640, 480 with a trailing 1.
                Module1.vf(m_ctrl, 0, 0, this.ClientSize.Width, this.ClientSize.Height, 1);
            }
        }
    }
}
