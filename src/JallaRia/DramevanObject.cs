/*
 * Plain data holders for annotations: a page-qualified point, a property set with defaults, an
 * annotation record, and text layout info. DramevanObject owns its own coordinate list and
 * ObjectProperty instance. ObjectProperty.FromUnmanagedObject fills every one of its fields from a
 * native property struct.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.IO;

namespace JallaRia 
{
	// 論理座標クラス
	public class LogicalPoint 
	{
		public int PageNumber;
		public int X;
		public int Y;

		public LogicalPoint(int pageNo, int x, int y) 
		{
			PageNumber = pageNo;
			X = x;
			Y = y;
		}
	}

	// オブジェクトのプロパティを格納するためのクラス
	public class ObjectProperty
	{
		public Int32 Color;
		public Int32 FillColor;
		public DramevanBorderStyle BorderStyle;
		public Single BorderWidth;
		public Single Opacity;
		public DramevanLineCapType LineCap1;
		public DramevanLineCapType LineCap2;
		public String FontName;
		public Int32 FontStyle;
		public Int32 FontSize;
		public Int32 FontColor;
		public String Text;
		public int ExStyle;

		/// <summary>
		/// FontName and Text are left null here; only FromUnmanagedObject assigns them.
		/// </summary>
		public ObjectProperty() 
		{
			Color = 0xFF;
			// unchecked is required because 0xFFFFFFFF is beyond Int32 range; it yields -1, with
			// all 32 bits set.
			FillColor = unchecked((int)0xFFFFFFFF);
			BorderStyle = DramevanBorderStyle.ABDS_SOLID;
			BorderWidth = 20;
			Opacity = 1.0f;
			LineCap1 = DramevanLineCapType.ALCT_NONE;
			LineCap2 = DramevanLineCapType.ALCT_NONE;
			FontStyle = 0;
			FontSize = 12;
			FontColor = 0;
			ExStyle = 0;
		}

		/// <summary>
		/// Dereferences uop with no null check, so the caller must pass a valid pointer from an
		/// unsafe context. Integer codes are cast to the enums without validation, so unknown
		/// values pass through unchanged.
		/// </summary>
		unsafe public void FromUnmanagedObject(DramevanViewerSDK.DramevanObjectProperty * uop)
		{
			Color = uop->Color;
			FillColor = uop->FillColor;
			BorderStyle = (DramevanBorderStyle)uop->BorderStyle;
			BorderWidth = uop->BorderWidth;
			Opacity = uop->Opacity;
			LineCap1 = (DramevanLineCapType)uop->LineCap1;
			LineCap2 = (DramevanLineCapType)uop->LineCap2;
			FontName = new String(Module1.GetString((ATL.NativeCharBuffer*)&uop->FontName));
			FontStyle = uop->FontStyle;
			FontSize = uop->FontSize;
			FontColor = uop->FontColor;
			Text = new String(Module1.GetString((ATL.NativeCharBuffer*)&uop->Text));
			ExStyle = uop->ExStyle;
        }
	}

	// アノテーションオブジェクトを表すクラス
	public class DramevanObject 
	{
		public DramevanObjectType Type;                          // オブジェクトタイプID
		public String Id;                                   // オブジェクトID
		public Int32 State;                                 // オブジェクトの状態
		public ArrayList Coordinates;     // 座標リスト
		public ObjectProperty Property;                // オブジェクトのプロパティ
		public String FileName;                             // ファイル、リンク等オブジェクト依存データ
		public Stream FileBin;                         // ファイルバイナリ（テスト）用
		public String Subject;                              // スタンプの題名
		public String Author;                               // 作者
		public String ParentId;                             // 親オブジェクトのID

		/// <summary>
		/// Coordinates and Property start non-null so callers can add points or set properties
		/// directly; Id, FileName and the other strings stay null.
		/// </summary>
		public DramevanObject() 
		{
			FileBin = null;
			State = 0;
			Coordinates = new ArrayList();
			Property = new ObjectProperty();
		}
	}

	// テキスト表示情報を表すクラス
	public class DramevanTextInfo 
	{
		public String Text;                              // 表示テキスト
		/// <summary>
		/// Declared as ValueType, so the Rectangle is boxed and must be cast back with
		/// (Rectangle)Rect to read its fields.
		/// </summary>
		public ValueType Rect;     // レイアウトサイズ
		public Int32 Baseline;                              // ベースラインの位置
		public Int32 FontSize;                              // フォントサイズ

		public String FontName;                             // フォント名

		public DramevanTextInfo() 
		{
			Rect = new Rectangle();
			Baseline = 0;
			FontSize = 0;
		}
	}
}
