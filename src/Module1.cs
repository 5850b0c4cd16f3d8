/// <summary>
/// Connects the managed viewer controls to the native page view and thumbnail view in
/// DramevanViewerOcx.dll, declaring the imported entry points and the static callbacks those native
/// views call back into. CreatePageView and CreateThumbnail create a native view under the
/// control's window handle and hand it a table of function pointers built from the delegate arrays.
/// Bind then stores a GCHandle to the managed control inside the native object at a fixed offset.
/// Each callback recovers that control through PageViewOf or ThumbnailOf, turns native pointers,
/// strings and enums into managed values and calls the matching raise_ method. For actions and
/// dropped files, the value the managed handler returns decides whether the native default is then
/// run through PageViewDoAction, PageViewDragDropFiles or ThumbnailDragDropFiles. The shared state
/// is the process-wide callback tables and the handle slot in each native object, and that slot
/// must be written before any callback for that object can be routed.
/// </summary>
internal class Module1
{
	/// <summary>
	/// Bound by export ordinal 87 rather than by name. Under ThisCall the control pointer travels
	/// as the native this pointer, and the U1 return reads a single byte, so any nonzero byte comes
	/// back as true. PageViewAction calls it only when the managed action handler returns 2,
	/// passing the same native pointer and the same character buffer it received.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", EntryPoint="#87", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurityAttribute()]
	[return : global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static extern unsafe global::System.Boolean PageViewDoAction(global::DramevanViewerSDK.PDFPageViewCtrl* control, global::DramevanViewerSDK.DramevanActionType type, global::System.Char* data);

	/// <summary>
	/// Bound by export ordinal 85. PageViewFilesDropped calls it with the native string array it
	/// was handed, and only after the managed drop handler has returned a nonzero value.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", EntryPoint="#85", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurityAttribute()]
	internal static extern unsafe void PageViewDragDropFiles(global::DramevanViewerSDK.PDFPageViewCtrl* control, global::CStringArray* files);

	/// <summary>
	/// With no EntryPoint, the runtime looks up an export under the method's own name.
	/// ThumbnailFilesDropped calls it with the untouched native array once the managed drop handler
	/// has returned nonzero.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurityAttribute()]
	internal static extern unsafe void ThumbnailDragDropFiles(global::DramevanViewerSDK.PDFThumbnailCtrl* control, global::CStringArray* files);

	/// <summary>
	/// Bound by ordinal 157 and called with ThisCall on one pointer-sized string slot of a native
	/// array. ToStrings turns the returned pointer into a managed string by copying UTF-16
	/// characters up to the first null, so the native buffer is read only during that copy.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", EntryPoint="#157", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurityAttribute()]
	internal static extern unsafe global::System.Char* GetString(global::ATL.NativeCharBuffer* text);

	/// <summary>
	/// A StdCall import bound by ordinal 86 that takes no arguments and returns nothing; unlike the
	/// ThisCall imports around it, it needs no object pointer.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", EntryPoint="#86", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.StdCall)]
	[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurityAttribute()]
	internal static extern void AfxThrowInvalidArgException();

	/// <summary>
	/// This import and every one after it up to zh take the native page view pointer as their first
	/// argument, which ThisCall passes as the this pointer. None of them sets EntryPoint, so each
	/// binds to an export with its own method name, and none carries SuppressUnmanagedCodeSecurity
	/// or the Unmanaged MethodImpl flag.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	internal static extern unsafe int tj(global::DramevanViewerSDK.PDFPageViewCtrlNET* control);

	/// <summary>
	/// Boolean results in this group use U1, so a single returned byte is read and any nonzero
	/// value becomes true; without it the marshaler would read a four-byte Win32 BOOL instead.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[return : global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static extern unsafe global::System.Boolean tk(global::DramevanViewerSDK.PDFPageViewCtrlNET* control);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[return : global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static extern unsafe global::System.Boolean tl(global::DramevanViewerSDK.PDFPageViewCtrlNET* control);

	/// <summary>
	/// Parameters of type bool in this group carry no MarshalAs, so the marshaler sends each as a
	/// four-byte Win32 BOOL of 0 or 1, while the bool returns use the one-byte U1 form.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	internal static extern unsafe void tm(global::DramevanViewerSDK.PDFPageViewCtrlNET* control, bool shadow);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	internal static extern unsafe uint tn(global::DramevanViewerSDK.PDFPageViewCtrlNET* control);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	internal static extern unsafe void to(global::DramevanViewerSDK.PDFPageViewCtrlNET* control, uint color);

	/// <summary>
	/// Enum results such as this one come back as the enum's underlying integer with no conversion,
	/// so the managed member values must match the native numbering.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	internal static extern unsafe global::DramevanViewerSDK.GCScrollView.PageLayout tp(global::DramevanViewerSDK.PDFPageViewCtrlNET* control);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	internal static extern unsafe global::DramevanViewerSDK.GCScrollView.ViewMode tq(global::DramevanViewerSDK.PDFPageViewCtrlNET* control);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	internal static extern unsafe global::DramevanViewerSDK.PDFPageViewCtrl.SelectMode tr(global::DramevanViewerSDK.PDFPageViewCtrlNET* control);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	internal static extern unsafe float ts(global::DramevanViewerSDK.PDFPageViewCtrlNET* control);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	internal static extern unsafe int tt(global::DramevanViewerSDK.PDFPageViewCtrlNET* control);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[return : global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static extern unsafe global::System.Boolean tu(global::DramevanViewerSDK.PDFPageViewCtrlNET* control);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[return : global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static extern unsafe global::System.Boolean tv(global::DramevanViewerSDK.PDFPageViewCtrlNET* control);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	internal static extern unsafe int tw(global::DramevanViewerSDK.PDFPageViewCtrlNET* control);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	internal static extern unsafe void tx(global::DramevanViewerSDK.PDFPageViewCtrlNET* control, int pageNo);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	internal static extern unsafe uint ty(global::DramevanViewerSDK.PDFPageViewCtrlNET* control);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	internal static extern unsafe void tz(global::DramevanViewerSDK.PDFPageViewCtrlNET* control, uint color);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	internal static extern unsafe uint ua(global::DramevanViewerSDK.PDFPageViewCtrlNET* control);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	internal static extern unsafe void ub(global::DramevanViewerSDK.PDFPageViewCtrlNET* control, uint color);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	internal static extern unsafe uint uc(global::DramevanViewerSDK.PDFPageViewCtrlNET* control);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	internal static extern unsafe void ud(global::DramevanViewerSDK.PDFPageViewCtrlNET* control, uint color);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	internal static extern unsafe void vf(global::DramevanViewerSDK.PDFPageViewCtrlNET* control, int x, int y, int cx, int cy, int repaint);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	internal static extern unsafe void vg(global::DramevanViewerSDK.PDFPageViewCtrlNET* control);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	internal static extern unsafe void vj(global::DramevanViewerSDK.PDFPageViewCtrlNET* control);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	internal static extern unsafe void vk(global::DramevanViewerSDK.PDFPageViewCtrlNET* control, int pageNo, int startPos, int endPos);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	internal static extern unsafe int vu(global::DramevanViewerSDK.PDFPageViewCtrlNET* control, int pageNo);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	internal static extern unsafe void wf(global::DramevanViewerSDK.PDFPageViewCtrlNET* control);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	internal static extern unsafe void wg(global::DramevanViewerSDK.PDFPageViewCtrlNET* control);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	internal static extern unsafe float wi(global::DramevanViewerSDK.PDFPageViewCtrlNET* control, bool zoomIn);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	internal static extern unsafe void wj(global::DramevanViewerSDK.PDFPageViewCtrlNET* control, int pageNo, int rotation);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[return : global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static extern unsafe global::System.Boolean wk(global::DramevanViewerSDK.PDFPageViewCtrlNET* control);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[return : global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static extern unsafe global::System.Boolean wl(global::DramevanViewerSDK.PDFPageViewCtrlNET* control);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[return : global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static extern unsafe global::System.Boolean wm(global::DramevanViewerSDK.PDFPageViewCtrlNET* control);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[return : global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static extern unsafe global::System.Boolean wn(global::DramevanViewerSDK.PDFPageViewCtrlNET* control);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[return : global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static extern unsafe global::System.Boolean wo(global::DramevanViewerSDK.PDFPageViewCtrlNET* control, int pageNo, bool b1, bool b2);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	internal static extern unsafe void wq(global::DramevanViewerSDK.PDFPageViewCtrlNET* control, bool b1);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	internal static extern unsafe void wr(global::DramevanViewerSDK.PDFPageViewCtrlNET* control, bool select, bool b1, bool b2, int pageNo);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	internal static extern unsafe void ws(global::DramevanViewerSDK.PDFPageViewCtrlNET* control);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	internal static extern unsafe void wt(global::DramevanViewerSDK.PDFPageViewCtrlNET* control);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	internal static extern unsafe void wu(global::DramevanViewerSDK.PDFPageViewCtrlNET* control);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	internal static extern unsafe void wv(global::DramevanViewerSDK.PDFPageViewCtrlNET* control);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	internal static extern unsafe void ww(global::DramevanViewerSDK.PDFPageViewCtrlNET* control);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	internal static extern unsafe void wx(global::DramevanViewerSDK.PDFPageViewCtrlNET* control);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	internal static extern unsafe void wy(global::DramevanViewerSDK.PDFPageViewCtrlNET* control);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	internal static extern unsafe void wz(global::DramevanViewerSDK.PDFPageViewCtrlNET* control);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	internal static extern unsafe void xa(global::DramevanViewerSDK.PDFPageViewCtrlNET* control, bool b1, bool b2);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	internal static extern unsafe void xb(global::DramevanViewerSDK.PDFPageViewCtrlNET* control);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	internal static extern unsafe void xc(global::DramevanViewerSDK.PDFPageViewCtrlNET* control);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	internal static extern unsafe void xd(global::DramevanViewerSDK.PDFPageViewCtrlNET* control);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	internal static extern unsafe void xe(global::DramevanViewerSDK.PDFPageViewCtrlNET* control, int document);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	internal static extern unsafe void xh(global::DramevanViewerSDK.PDFPageViewCtrlNET* control);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	internal static extern unsafe void xj(global::DramevanViewerSDK.PDFPageViewCtrlNET* control, global::DramevanViewerSDK.DirectionType direction);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	internal static extern unsafe global::DramevanViewerSDK.DirectionType xk(global::DramevanViewerSDK.PDFPageViewCtrlNET* control);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	internal static extern unsafe int xl(global::DramevanViewerSDK.PDFPageViewCtrlNET* control, int pageNo, global::DramevanViewerSDK.DramevanObjectType type);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[return : global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static extern unsafe global::System.Boolean xm(global::DramevanViewerSDK.PDFPageViewCtrlNET* control);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	internal static extern unsafe void yc(global::DramevanViewerSDK.PDFPageViewCtrlNET* control, uint flags);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	internal static extern unsafe uint yd(global::DramevanViewerSDK.PDFPageViewCtrlNET* control);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	internal static extern unsafe void ye(global::DramevanViewerSDK.PDFPageViewCtrlNET* control, bool show);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	internal static extern unsafe void yf(global::DramevanViewerSDK.PDFPageViewCtrlNET* control, float ratio, bool b1, int x, int y);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	internal static extern unsafe void yg(global::DramevanViewerSDK.PDFPageViewCtrlNET* control, global::DramevanViewerSDK.PDFPageViewCtrl.SelectMode mode, int customOperation);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	internal static extern unsafe void yh(global::DramevanViewerSDK.PDFPageViewCtrlNET* control, global::DramevanViewerSDK.GCScrollView.PageLayout layout);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	internal static extern unsafe void yi(global::DramevanViewerSDK.PDFPageViewCtrlNET* control, global::DramevanViewerSDK.GCScrollView.ViewMode mode, bool b1);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[return : global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static extern unsafe global::System.Boolean yn(global::DramevanViewerSDK.PDFPageViewCtrlNET* control);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[return : global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static extern unsafe global::System.Boolean yo(global::DramevanViewerSDK.PDFPageViewCtrlNET* control);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	internal static extern unsafe int yp(global::DramevanViewerSDK.PDFPageViewCtrlNET* control);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[return : global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static extern unsafe global::System.Boolean yq(global::DramevanViewerSDK.PDFPageViewCtrlNET* control);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[return : global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static extern unsafe global::System.Boolean yr(global::DramevanViewerSDK.PDFPageViewCtrlNET* control);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[return : global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static extern unsafe global::System.Boolean ys(global::DramevanViewerSDK.PDFPageViewCtrlNET* control);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[return : global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static extern unsafe global::System.Boolean yt(global::DramevanViewerSDK.PDFPageViewCtrlNET* control);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[return : global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static extern unsafe global::System.Boolean yu(global::DramevanViewerSDK.PDFPageViewCtrlNET* control);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[return : global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static extern unsafe global::System.Boolean yv(global::DramevanViewerSDK.PDFPageViewCtrlNET* control);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[return : global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static extern unsafe global::System.Boolean yw(global::DramevanViewerSDK.PDFPageViewCtrlNET* control);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[return : global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static extern unsafe global::System.Boolean yx(global::DramevanViewerSDK.PDFPageViewCtrlNET* control);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[return : global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static extern unsafe global::System.Boolean yy(global::DramevanViewerSDK.PDFPageViewCtrlNET* control);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[return : global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static extern unsafe global::System.Boolean yz(global::DramevanViewerSDK.PDFPageViewCtrlNET* control);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[return : global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static extern unsafe global::System.Boolean za(global::DramevanViewerSDK.PDFPageViewCtrlNET* control);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[return : global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static extern unsafe global::System.Boolean zb(global::DramevanViewerSDK.PDFPageViewCtrlNET* control);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[return : global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static extern unsafe global::System.Boolean zc(global::DramevanViewerSDK.PDFPageViewCtrlNET* control);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[return : global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static extern unsafe global::System.Boolean zd(global::DramevanViewerSDK.PDFPageViewCtrlNET* control);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[return : global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static extern unsafe global::System.Boolean zh(global::DramevanViewerSDK.PDFPageViewCtrlNET* control);

	/// <summary>
	/// Under ThisCall the parent window handle occupies the this-pointer position. The callback
	/// array is blittable, so the marshaler pins it and passes the address of its first element
	/// only for the duration of the call; CreatePageView passes PageViewCallbackTable, whose
	/// fourteen entries follow the order of PageViewCallbacks.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	internal static extern unsafe global::DramevanViewerSDK.PDFPageViewCtrlNET* PageViewCreate(global::System.IntPtr parent, global::System.IntPtr[] callbacks);

	/// <summary>
	/// Same shape as PageViewCreate but for the thumbnail view; CreateThumbnail hands it the
	/// three-entry ThumbnailCallbackTable.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	internal static extern unsafe global::DramevanViewerSDK.PDFThumbnailCtrlNET* ThumbnailCreate(global::System.IntPtr parent, global::System.IntPtr[] callbacks);

	/// <summary>
	/// Returns nonzero when the handle names an existing window and zero otherwise, as the raw int
	/// value of the Win32 BOOL.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImportAttribute("user32.dll")]
	internal static extern int IsWindow(global::System.IntPtr hWnd);

	// The native page view keeps a GCHandle to its managed control at this offset.
	private const int PageViewHandleOffset = 1060;
	// The native thumbnail view keeps a GCHandle to its managed control at this offset.
	private const int ThumbnailHandleOffset = 224;

	/// <summary>
	/// Turns the native page view pointer that every page view callback receives back into its
	/// managed control. This works only once Bind has stored a handle for that pointer at
	/// PageViewHandleOffset, and the cast on the result throws InvalidCastException if the handle's
	/// target is some other type.
	/// </summary>
	private static unsafe global::JallaRia.PDFPageViewCtrl PageViewOf(global::DramevanViewerSDK.PDFPageViewCtrlNET* native)
	{
		// Reads the 32-bit handle value that Bind writes at a fixed byte offset of the native object.
		global::System.IntPtr handle = new global::System.IntPtr(*(int*)((byte*)native + PageViewHandleOffset));
		// GCHandle.FromIntPtr throws InvalidOperationException when the slot holds zero; otherwise
		// Target returns the same control object that Bind registered.
		return (global::JallaRia.PDFPageViewCtrl)global::System.Runtime.InteropServices.GCHandle.FromIntPtr(handle).Target;
	}

	/// <summary>
	/// The thumbnail counterpart of PageViewOf, reading the slot that Bind fills at
	/// ThumbnailHandleOffset. Because the two offsets differ, a thumbnail pointer must never be
	/// looked up with PageViewOf, nor a page view pointer with this method.
	/// </summary>
	private static unsafe global::JallaRia.PDFThumbnailCtrl ThumbnailOf(global::DramevanViewerSDK.PDFThumbnailCtrlNET* native)
	{
		// As on the page view side, only 32 bits are read, which matches the ToInt32 value Bind
		// stored.
		global::System.IntPtr handle = new global::System.IntPtr(*(int*)((byte*)native + ThumbnailHandleOffset));
		return (global::JallaRia.PDFThumbnailCtrl)global::System.Runtime.InteropServices.GCHandle.FromIntPtr(handle).Target;
	}

	/// <summary>
	/// Copies a native string array into a new managed array in the same order, with one GetString
	/// call per element. In a 32-bit process, for example, the element buffer pointer sits at byte
	/// 4 and the count at byte 8, and element 2 is read from the buffer address plus 8. In a 64-bit
	/// process those become 8, 16 and 16.
	/// </summary>
	private static unsafe string[] ToStrings(global::CStringArray* files)
	{
		// Reads the element count stored after the vtable and buffer pointers of the native string
		// array; a count of zero yields an empty array and no GetString call.
		int count = *(int*)((byte*)files + 2 * global::System.IntPtr.Size);
		// A negative count from the native object would make this array creation throw
		// OverflowException before any element is read.
		string[] names = new string[count];
		for (int i = 0; i < count; i++)
		{
			// The element buffer pointer sits after the vtable pointer and is reread on each pass;
			// each element is a pointer-sized native string slot.
			byte* data = *(byte**)((byte*)files + global::System.IntPtr.Size);
			// new string(char*) copies characters up to the first null and yields an empty string
			// if GetString returns a null pointer, so such an element becomes an empty name rather
			// than an exception.
			names[i] = new string(GetString((global::ATL.NativeCharBuffer*)(data + i * global::System.IntPtr.Size)));
		}
		// The native array is left untouched, so the drop callbacks can still pass it on to the
		// native drop handler after the managed one has seen the copied names.
		return names;
	}

	/// <summary>
	/// Slot 0 of the page view table, called when a document opens; the managed event receives the
	/// document pointer's address as an int rather than as a typed pointer.
	/// </summary>
	internal static unsafe void PageViewDocumentOpened(global::DramevanViewerSDK.PDFPageViewCtrlNET* native, global::DramevanViewerSDK.PDFCtrlDocument* doc)
	{
		PageViewOf(native).raise_DocumentOpened((int)doc);
	}

	/// <summary>
	/// Slot 1 of the page view table: passes the page number unchanged to the managed PageTurned
	/// event.
	/// </summary>
	internal static unsafe void PageViewPageTurned(global::DramevanViewerSDK.PDFPageViewCtrlNET* native, int pageNo)
	{
		PageViewOf(native).raise_PageTurned(pageNo);
	}

	/// <summary>
	/// Slot 2: passes the zoom ratio unchanged to the managed Zoom event.
	/// </summary>
	internal static unsafe void PageViewZoom(global::DramevanViewerSDK.PDFPageViewCtrlNET* native, float ratio)
	{
		PageViewOf(native).raise_Zoom(ratio);
	}

	/// <summary>
	/// Slot 3: the object identifier arrives as a null-terminated UTF-16 string and is copied
	/// before the managed event runs, so the handler never touches the native buffer.
	/// </summary>
	internal static unsafe void PageViewObjectAdded(global::DramevanViewerSDK.PDFPageViewCtrlNET* native, global::System.Char* objectId)
	{
		PageViewOf(native).raise_ObjectAdded(new string(objectId));
	}

	/// <summary>
	/// Slot 4: lets the managed DoAction handler decide how a native action is handled. Its int
	/// result is read as three cases: 2 hands the action back to the native default through
	/// PageViewDoAction and returns that call's answer, 0 returns false, and any other value, such
	/// as 1 or 5, returns true.
	/// </summary>
	[return : global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool PageViewAction(global::DramevanViewerSDK.PDFPageViewCtrlNET* native, global::DramevanViewerSDK.DramevanActionType type, global::System.Char* data)
	{
		// The action type is cast between the two enum types by underlying value, so both must
		// number their members alike. The data string is copied before the handler runs.
		int result = PageViewOf(native).raise_DoAction((global::JallaRia.DramevanActionType)type, new string(data));
		// Tested before the nonzero check, so a result of 2 means the native default runs rather
		// than a plain true being returned.
		if (result == 2)
		{
			// The native pointer is reinterpreted as a PDFPageViewCtrl pointer with no address
			// adjustment, and the original data buffer, not the managed copy, is passed on.
			return PageViewDoAction((global::DramevanViewerSDK.PDFPageViewCtrl*)native, type, data);
		}
		return result != 0;
	}

	/// <summary>
	/// Slot 5: maps the native select mode to the managed DramevanSelectMode by value and raises
	/// DefaultObjectPropertyChanged.
	/// </summary>
	internal static unsafe void PageViewDefaultObjectPropertyChanged(global::DramevanViewerSDK.PDFPageViewCtrlNET* native, global::DramevanViewerSDK.PDFPageViewCtrl.SelectMode type)
	{
		PageViewOf(native).raise_DefaultObjectPropertyChanged((global::JallaRia.DramevanSelectMode)type);
	}

	/// <summary>
	/// Slot 6: shows the dropped file names to the managed handler first, and runs the native drop
	/// handling only when that handler returns nonzero; a zero result means the native side does no
	/// drop handling.
	/// </summary>
	internal static unsafe void PageViewFilesDropped(global::DramevanViewerSDK.PDFPageViewCtrlNET* native, global::CStringArray* files)
	{
		// The control is resolved before the names are copied, so a missing handle throws before
		// any string work is done.
		global::JallaRia.PDFPageViewCtrl control = PageViewOf(native);
		string[] names = ToStrings(files);
		// The native handler gets the original native array and not the managed names, so changes
		// a handler makes to its names array do not reach it.
		if (control.raise_DragDropFiles(names) != 0)
		{
			PageViewDragDropFiles((global::DramevanViewerSDK.PDFPageViewCtrl*)native, files);
		}
	}

	/// <summary>
	/// Slots 7 and 8, key down and key up, share PageViewKeyCallback. The managed int result is
	/// collapsed to a one-byte bool, so any nonzero value becomes true.
	/// </summary>
	[return : global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool PageViewKeyDown(global::DramevanViewerSDK.PDFPageViewCtrlNET* native, int nChar)
	{
		return PageViewOf(native).raise_KeyDownC(nChar) != 0;
	}

	/// <summary>
	/// The key-up event in slot 8, with the same nonzero-to-true collapse as PageViewKeyDown.
	/// </summary>
	[return : global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool PageViewKeyUp(global::DramevanViewerSDK.PDFPageViewCtrlNET* native, int nChar)
	{
		return PageViewOf(native).raise_KeyUpC(nChar) != 0;
	}

	/// <summary>
	/// Slots 9, 10 and 11 share PageViewMouseCallback. The button code is cast to
	/// DramevanMouseBtnType by value, nFlags passes through raw, and the Point arrives by value as
	/// two 32-bit ints, the same layout as a Win32 POINT.
	/// </summary>
	[return : global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool PageViewMouseDown(global::DramevanViewerSDK.PDFPageViewCtrlNET* native, int button, int nFlags, global::System.Drawing.Point point)
	{
		return PageViewOf(native).raise_MouseDownC((global::JallaRia.DramevanMouseBtnType)button, nFlags, point) != 0;
	}

	/// <summary>
	/// The mouse-up event in slot 10, with the same casts and the same nonzero-to-true result.
	/// </summary>
	[return : global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool PageViewMouseUp(global::DramevanViewerSDK.PDFPageViewCtrlNET* native, int button, int nFlags, global::System.Drawing.Point point)
	{
		return PageViewOf(native).raise_MouseUpC((global::JallaRia.DramevanMouseBtnType)button, nFlags, point) != 0;
	}

	/// <summary>
	/// The double-click event in slot 11, handled exactly like PageViewMouseDown.
	/// </summary>
	[return : global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool PageViewDoubleClick(global::DramevanViewerSDK.PDFPageViewCtrlNET* native, int button, int nFlags, global::System.Drawing.Point point)
	{
		return PageViewOf(native).raise_DoubleClickC((global::JallaRia.DramevanMouseBtnType)button, nFlags, point) != 0;
	}

	/// <summary>
	/// Slot 12: a mouse move carries no button code, which is why it needs its own delegate type.
	/// </summary>
	[return : global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool PageViewMouseMove(global::DramevanViewerSDK.PDFPageViewCtrlNET* native, int nFlags, global::System.Drawing.Point point)
	{
		return PageViewOf(native).raise_MouseMoveC(nFlags, point) != 0;
	}

	/// <summary>
	/// Slot 13, the last page view slot: only the point is passed, and a nonzero managed result
	/// becomes true.
	/// </summary>
	[return : global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool PageViewContextMenu(global::DramevanViewerSDK.PDFPageViewCtrlNET* native, global::System.Drawing.Point point)
	{
		return PageViewOf(native).raise_ContextMenuC(point) != 0;
	}

	/// <summary>
	/// Thumbnail slot 0: works like PageViewDocumentOpened but resolves the control with
	/// ThumbnailOf, so it may only be placed in the thumbnail table.
	/// </summary>
	internal static unsafe void ThumbnailDocumentOpened(global::DramevanViewerSDK.PDFThumbnailCtrlNET* native, global::DramevanViewerSDK.PDFCtrlDocument* doc)
	{
		ThumbnailOf(native).raise_DocumentOpened((int)doc);
	}

	/// <summary>
	/// Thumbnail slot 1: passes the page number unchanged to the managed PageTurned event.
	/// </summary>
	internal static unsafe void ThumbnailPageTurned(global::DramevanViewerSDK.PDFThumbnailCtrlNET* native, int pageNo)
	{
		ThumbnailOf(native).raise_PageTurned(pageNo);
	}

	/// <summary>
	/// Thumbnail slot 2, the last of three: copies the dropped names and lets the managed handler
	/// decide. It then calls ThumbnailDragDropFiles with the original native array, but only on a
	/// nonzero result.
	/// </summary>
	internal static unsafe void ThumbnailFilesDropped(global::DramevanViewerSDK.PDFThumbnailCtrlNET* native, global::CStringArray* files)
	{
		global::JallaRia.PDFThumbnailCtrl control = ThumbnailOf(native);
		string[] names = ToStrings(files);
		if (control.raise_DragDropFiles(names) != 0)
		{
			ThumbnailDragDropFiles((global::DramevanViewerSDK.PDFThumbnailCtrl*)native, files);
		}
	}

	// The native views call back through these delegates, which the static fields keep alive; their
	// function pointers go to the native side as a table in this order.
	private unsafe delegate void PageViewDocumentCallback(global::DramevanViewerSDK.PDFPageViewCtrlNET* native, global::DramevanViewerSDK.PDFCtrlDocument* doc);
	/// <summary>
	/// None of these delegate types carries UnmanagedFunctionPointer, so their function pointers
	/// use the platform default convention, which is StdCall on 32-bit Windows, unlike the ThisCall
	/// imports. PageViewPageTurned is the only method bound through this int-taking type.
	/// </summary>
	private unsafe delegate void PageViewIntCallback(global::DramevanViewerSDK.PDFPageViewCtrlNET* native, int value);
	private unsafe delegate void PageViewFloatCallback(global::DramevanViewerSDK.PDFPageViewCtrlNET* native, float ratio);
	/// <summary>
	/// The Char* parameter receives the native pointer as it is; no string marshaling happens until
	/// the target method copies it.
	/// </summary>
	private unsafe delegate void PageViewTextCallback(global::DramevanViewerSDK.PDFPageViewCtrlNET* native, global::System.Char* text);
	/// <summary>
	/// U1 on a delegate return makes the thunk hand back a single byte for the bool that
	/// PageViewAction produces.
	/// </summary>
	[return : global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	private unsafe delegate bool PageViewActionCallback(global::DramevanViewerSDK.PDFPageViewCtrlNET* native, global::DramevanViewerSDK.DramevanActionType type, global::System.Char* data);
	private unsafe delegate void PageViewModeCallback(global::DramevanViewerSDK.PDFPageViewCtrlNET* native, global::DramevanViewerSDK.PDFPageViewCtrl.SelectMode type);
	/// <summary>
	/// The CStringArray pointer is passed unmarshaled, which leaves ToStrings to read its layout
	/// directly.
	/// </summary>
	private unsafe delegate void PageViewFilesCallback(global::DramevanViewerSDK.PDFPageViewCtrlNET* native, global::CStringArray* files);
	/// <summary>
	/// Reused for both the key-down and the key-up slots, since the two share one signature.
	/// </summary>
	[return : global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	private unsafe delegate bool PageViewKeyCallback(global::DramevanViewerSDK.PDFPageViewCtrlNET* native, int nChar);
	/// <summary>
	/// Shared by the mouse-down, mouse-up and double-click slots.
	/// </summary>
	[return : global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	private unsafe delegate bool PageViewMouseCallback(global::DramevanViewerSDK.PDFPageViewCtrlNET* native, int button, int nFlags, global::System.Drawing.Point point);
	[return : global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	private unsafe delegate bool PageViewMouseMoveCallback(global::DramevanViewerSDK.PDFPageViewCtrlNET* native, int nFlags, global::System.Drawing.Point point);
	[return : global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	private unsafe delegate bool PageViewContextMenuCallback(global::DramevanViewerSDK.PDFPageViewCtrlNET* native, global::System.Drawing.Point point);
	/// <summary>
	/// The thumbnail delegate types mirror the page view ones but take the thumbnail pointer type,
	/// so the compiler rejects binding a page view method to them.
	/// </summary>
	private unsafe delegate void ThumbnailDocumentCallback(global::DramevanViewerSDK.PDFThumbnailCtrlNET* native, global::DramevanViewerSDK.PDFCtrlDocument* doc);
	private unsafe delegate void ThumbnailIntCallback(global::DramevanViewerSDK.PDFThumbnailCtrlNET* native, int pageNo);
	private unsafe delegate void ThumbnailFilesCallback(global::DramevanViewerSDK.PDFThumbnailCtrlNET* native, global::CStringArray* files);

	/// <summary>
	/// Holds fourteen delegates whose positions are the slot numbers the native page view uses:
	/// index 0 is PageViewDocumentOpened and index 13 is PageViewContextMenu. Inserting or
	/// reordering an entry shifts every later slot, so each delegate's signature must match what
	/// the native side expects at that index.
	/// </summary>
	private static unsafe readonly global::System.Delegate[] PageViewCallbacks =
	{
		new PageViewDocumentCallback(PageViewDocumentOpened), new PageViewIntCallback(PageViewPageTurned),
		new PageViewFloatCallback(PageViewZoom), new PageViewTextCallback(PageViewObjectAdded),
		new PageViewActionCallback(PageViewAction), new PageViewModeCallback(PageViewDefaultObjectPropertyChanged),
		new PageViewFilesCallback(PageViewFilesDropped), new PageViewKeyCallback(PageViewKeyDown),
		new PageViewKeyCallback(PageViewKeyUp), new PageViewMouseCallback(PageViewMouseDown),
		new PageViewMouseCallback(PageViewMouseUp), new PageViewMouseCallback(PageViewDoubleClick),
		new PageViewMouseMoveCallback(PageViewMouseMove), new PageViewContextMenuCallback(PageViewContextMenu),
	};
	/// <summary>
	/// Static field initializers run in textual order, so this line must stay after
	/// PageViewCallbacks. If it came first, FunctionPointers would receive null, ConvertAll would
	/// throw ArgumentNullException and the type initializer would fail.
	/// </summary>
	private static readonly global::System.IntPtr[] PageViewCallbackTable = FunctionPointers(PageViewCallbacks);
	/// <summary>
	/// Three entries, indexed 0 to 2: document opened, page turned and files dropped.
	/// </summary>
	private static unsafe readonly global::System.Delegate[] ThumbnailCallbacks =
	{
		new ThumbnailDocumentCallback(ThumbnailDocumentOpened), new ThumbnailIntCallback(ThumbnailPageTurned),
		new ThumbnailFilesCallback(ThumbnailFilesDropped),
	};
	/// <summary>
	/// Also depends on textual order and must stay after ThumbnailCallbacks.
	/// </summary>
	private static readonly global::System.IntPtr[] ThumbnailCallbackTable = FunctionPointers(ThumbnailCallbacks);

	/// <summary>
	/// Converts each delegate to a native-callable thunk pointer and keeps the index order, so the
	/// table lines up with the delegate array. A null element would make
	/// GetFunctionPointerForDelegate throw ArgumentNullException.
	/// </summary>
	private static global::System.IntPtr[] FunctionPointers(global::System.Delegate[] callbacks)
	{
		return global::System.Array.ConvertAll<global::System.Delegate, global::System.IntPtr>(callbacks, global::System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate);
	}

	/// <summary>
	/// Keeps a GCHandle of the control in the native object's slot, where PageViewOf and
	/// ThumbnailOf find it.
	/// </summary>
	private static unsafe void Bind(void* native, int offset, object control)
	{
		// GCHandle.Alloc creates a normal handle, so the control stays reachable through the
		// native slot even with no other managed reference, and this method does not release it.
		// ToInt32 on the next line fits the handle into the 32-bit slot; in a 64-bit process a
		// handle value outside the int range makes it throw OverflowException before the slot is
		// written.
		global::System.IntPtr handle = global::System.Runtime.InteropServices.GCHandle.ToIntPtr(global::System.Runtime.InteropServices.GCHandle.Alloc(control));
		*(int*)((byte*)native + offset) = handle.ToInt32();
	}

	/// <summary>
	/// Creates the native page view as a child of the control's window.
	/// </summary>
	internal static unsafe global::DramevanViewerSDK.PDFPageViewCtrlNET* CreatePageView(global::JallaRia.PDFPageViewCtrl control)
	{
		// Callbacks for this object can be routed only after Bind on the next line has written the
		// slot, so the native side must not call back into the table while PageViewCreate is still
		// running.
		global::DramevanViewerSDK.PDFPageViewCtrlNET* native = PageViewCreate(control.Handle, PageViewCallbackTable);
		Bind(native, PageViewHandleOffset, control);
		// The caller keeps this pointer; it is what every import from tj to zh takes as its first
		// argument.
		return native;
	}

	/// <summary>
	/// Creates and binds the native thumbnail view in one expression. ThumbnailCreate is evaluated
	/// first, so the slot is written only after it returns, and the native pointer is not handed
	/// back to the caller.
	/// </summary>
	internal static unsafe void CreateThumbnail(global::JallaRia.PDFThumbnailCtrl control)
	{
		Bind(ThumbnailCreate(control.Handle, ThumbnailCallbackTable), ThumbnailHandleOffset, control);
	}
}
