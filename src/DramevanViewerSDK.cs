// The native engine's types as the managed side sees them, with only the members it names.
namespace DramevanViewerSDK
{
	public struct PDFPageViewCtrl { public enum SelectMode { } }
	public struct PDFPageViewCtrlNET { public global::System.IntPtr m_hWnd; }
	public struct PDFThumbnailCtrl { }
	public struct PDFThumbnailCtrlNET { }
	public struct PDFCtrlDocument { }
	public enum DramevanActionType { }
	public struct GCScrollView { public enum ViewMode { } public enum PageLayout { } }
	public enum DirectionType { }
	public enum DramevanObjectType { DRAMEVAN_ALL }

	// Laid out in the order ObjectProperty.FromUnmanagedObject reads it.
	public struct DramevanObjectProperty
	{
		public int Color, FillColor, BorderStyle;
		public float BorderWidth, Opacity;
		public int LineCap1, LineCap2;
		public global::ATL.NativeCharBuffer FontName;
		public int FontStyle, FontSize, FontColor;
		public global::ATL.NativeCharBuffer Text;
		public int ExStyle;
	}
}

// A native MFC string array; the managed side reads it only through pointers (Module1.ToStrings).
public struct CStringArray { }

namespace ATL
{
	// A native string: one pointer to its UTF-16 characters.
	public struct NativeCharBuffer { public global::System.IntPtr m_pszData; }
}
