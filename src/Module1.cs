internal class Module1
{
	/// <summary>
	/// Imported by ordinal, so the export number must match the native library.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", EntryPoint="#87", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurityAttribute()]
	[return : global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static extern unsafe global::System.Boolean PageViewDoAction(global::DramevanViewerSDK.PDFPageViewCtrl* control, global::DramevanViewerSDK.DramevanActionType type, global::System.Char* data);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", EntryPoint="#85", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurityAttribute()]
	internal static extern unsafe void PageViewDragDropFiles(global::DramevanViewerSDK.PDFPageViewCtrl* control, global::CStringArray* files);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurityAttribute()]
	internal static extern unsafe void ThumbnailDragDropFiles(global::DramevanViewerSDK.PDFThumbnailCtrl* control, global::CStringArray* files);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", EntryPoint="#157", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.ThisCall)]
	[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurityAttribute()]
	internal static extern unsafe global::System.Char* GetString(global::ATL.NativeCharBuffer* text);

	[global::System.Runtime.InteropServices.DllImportAttribute("DramevanViewerOcx.dll", EntryPoint="#86", SetLastError=true, CallingConvention=global::System.Runtime.InteropServices.CallingConvention.StdCall)]
	[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurityAttribute()]
	internal static extern void AfxThrowInvalidArgException();

	// The native page view keeps a GCHandle to its managed control at this offset.
	private const int PageViewHandleOffset = 1060;
	// The native thumbnail view keeps a GCHandle to its managed control at this offset.
	private const int ThumbnailHandleOffset = 224;

	/// <summary>
	/// Maps a native page view back to the managed control that raises its events.
	/// </summary>
	private static unsafe global::JallaRia.PDFPageViewCtrl PageViewOf(global::DramevanViewerSDK.PDFPageViewCtrlNET* native)
	{
		// Reads a 32-bit value at a fixed byte offset, so the layout only matches a 32-bit process
		// where the native object stores the handle there.
		global::System.IntPtr handle = new global::System.IntPtr(*(int*)((byte*)native + PageViewHandleOffset));
		// The handle must still be allocated and point at a page view control, or the cast or
		// handle lookup throws.
		return (global::JallaRia.PDFPageViewCtrl)global::System.Runtime.InteropServices.GCHandle.FromIntPtr(handle).Target;
	}

	private static unsafe global::JallaRia.PDFThumbnailCtrl ThumbnailOf(global::DramevanViewerSDK.PDFThumbnailCtrlNET* native)
	{
		global::System.IntPtr handle = new global::System.IntPtr(*(int*)((byte*)native + ThumbnailHandleOffset));
		return (global::JallaRia.PDFThumbnailCtrl)global::System.Runtime.InteropServices.GCHandle.FromIntPtr(handle).Target;
	}

	private static unsafe string[] ToStrings(global::CStringArray* files)
	{
		// Reads the element count stored eight bytes into the native string array; a count of zero
		// yields an empty array and no GetString call.
		int count = *(int*)((byte*)files + 8);
		string[] names = new string[count];
		for (int i = 0; i < count; i++)
		{
			// The element buffer pointer sits four bytes into the array and is reread on each
			// pass; each element is a four-byte native string slot, so element 3 starts at offset
			// 12.
			byte* data = (byte*)(*(int*)((byte*)files + 4));
			// GetString returns the character pointer held by the native string, which is then
			// copied into a managed string.
			names[i] = new string(GetString((global::ATL.NativeCharBuffer*)(data + i * 4)));
		}
		return names;
	}

	internal static unsafe void PageViewDocumentOpened(global::DramevanViewerSDK.PDFPageViewCtrlNET* native, global::DramevanViewerSDK.PDFCtrlDocument* doc)
	{
		PageViewOf(native).raise_DocumentOpened(doc);
	}

	internal static unsafe void PageViewPageTurned(global::DramevanViewerSDK.PDFPageViewCtrlNET* native, int pageNo)
	{
		PageViewOf(native).raise_PageTurned(pageNo);
	}

	internal static unsafe void PageViewZoom(global::DramevanViewerSDK.PDFPageViewCtrlNET* native, float ratio)
	{
		PageViewOf(native).raise_Zoom(ratio);
	}

	internal static unsafe void PageViewObjectAdded(global::DramevanViewerSDK.PDFPageViewCtrlNET* native, global::System.Char* objectId)
	{
		PageViewOf(native).raise_ObjectAdded(new string(objectId));
	}

	[return : global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool PageViewAction(global::DramevanViewerSDK.PDFPageViewCtrlNET* native, global::DramevanViewerSDK.DramevanActionType type, global::System.Char* data)
	{
		int result = PageViewOf(native).raise_DoAction((global::JallaRia.DramevanActionType)type, new string(data));
		// A handler result of 2 hands the action back to the native default handling, and its
		// outcome becomes the return value; any other nonzero result reports the action as
		// handled, zero as not handled.
		if (result == 2)
		{
			// The native pointer is reinterpreted as the base view type, so the native default
			// handler receives the original type and data unchanged.
			return PageViewDoAction((global::DramevanViewerSDK.PDFPageViewCtrl*)native, type, data);
		}
		return result != 0;
	}

	internal static unsafe void PageViewDefaultObjectPropertyChanged(global::DramevanViewerSDK.PDFPageViewCtrlNET* native, global::DramevanViewerSDK.PDFPageViewCtrl.SelectMode type)
	{
		PageViewOf(native).raise_DefaultObjectPropertyChanged((global::JallaRia.DramevanSelectMode)type);
	}

	internal static unsafe void PageViewFilesDropped(global::DramevanViewerSDK.PDFPageViewCtrlNET* native, global::CStringArray* files)
	{
		global::JallaRia.PDFPageViewCtrl control = PageViewOf(native);
		// Names are copied before the handlers run, so they stay valid after the native array is
		// released.
		string[] names = ToStrings(files);
		// A nonzero result from the managed handlers passes the same native array on to the
		// default drop handling; zero keeps the drop with the managed side.
		if (control.raise_DragDropFiles(names) != 0)
		{
			PageViewDragDropFiles((global::DramevanViewerSDK.PDFPageViewCtrl*)native, files);
		}
	}

	[return : global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool PageViewKeyDown(global::DramevanViewerSDK.PDFPageViewCtrlNET* native, int nChar)
	{
		// A nonzero handler result reports the key as handled to the native side.
		return PageViewOf(native).raise_KeyDownC(nChar) != 0;
	}

	[return : global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool PageViewKeyUp(global::DramevanViewerSDK.PDFPageViewCtrlNET* native, int nChar)
	{
		return PageViewOf(native).raise_KeyUpC(nChar) != 0;
	}

	internal static unsafe void ThumbnailDocumentOpened(global::DramevanViewerSDK.PDFThumbnailCtrlNET* native, global::DramevanViewerSDK.PDFCtrlDocument* doc)
	{
		ThumbnailOf(native).raise_DocumentOpened(doc);
	}

	internal static unsafe void ThumbnailPageTurned(global::DramevanViewerSDK.PDFThumbnailCtrlNET* native, int pageNo)
	{
		ThumbnailOf(native).raise_PageTurned(pageNo);
	}

	internal static unsafe void ThumbnailFilesDropped(global::DramevanViewerSDK.PDFThumbnailCtrlNET* native, global::CStringArray* files)
	{
		global::JallaRia.PDFThumbnailCtrl control = ThumbnailOf(native);
		string[] names = ToStrings(files);
		if (control.raise_DragDropFiles(names) != 0)
		{
			ThumbnailDragDropFiles((global::DramevanViewerSDK.PDFThumbnailCtrl*)native, files);
		}
	}
}
