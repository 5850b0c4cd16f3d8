/*
 * Exercises the annotation side of a form-hosted PDFPageViewCtrl: each test builds a temporary PDF
 * with PageViewTests.Pdf and drops it on the view to open it. The tests then drive select modes,
 * objects drawn through StubDraw, clipboard and undo, the property dialogs, and the permissions
 * read from the trailer's Encrypt dictionary. The last test checks on its own that
 * ObjectProperty.FromUnmanagedObject copies a native DramevanObjectProperty field by field.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using JallaRia;
using Xunit;

public class AnnotationTests
{
    // The user draws an object in the view, in the current select mode.
    [DllImport("DramevanViewerOcx.dll")]
    static extern void StubDraw(IntPtr parent);

    [Fact]
    public void DrawnObjectsAreSelectedCopiedDeletedAndUndone()
    {
        using (var form = new Form())
        {
            var view = PageViewTests.Host(form);
            PageViewTests.Drop(view, PageViewTests.Pdf(2));
            view.SelectMode = DramevanSelectMode.TextHilight;
            // 2 lies between the accepted ranges, so the setter ignores it and TextHilight stays.
            view.SelectMode = (DramevanSelectMode)2;
            Assert.Equal(DramevanSelectMode.TextHilight, view.SelectMode);
            view.SetSelectModeEx(DramevanSelectMode.SelectEraser, 1);
            Assert.Equal(DramevanSelectMode.SelectEraser, view.SelectMode);

            var added = new List<string>();
            view.ObjectAdded += added.Add;
            // Both objects land on page 1, the page shown after the drop.
            StubDraw(view.Handle);
            StubDraw(view.Handle);
            Assert.Equal(2, view.GetObjectCount(1));
            Assert.False(view.CanCopy);
            view.SelectAll(true);
            Assert.Equal(2, view.SelectedObjectCount);
            // Pasting after turning to page 2 puts the copies there, and the four added strings
            // are all distinct, so each copy reports its own.
            view.Copy();
            view.GotoPage(2);
            view.Paste();
            Assert.Equal(2, view.GetObjectCount(2));
            Assert.Equal(4, new HashSet<string>(added).Count);
            view.ClearSelect();
            Assert.False(view.CanDelete);
            view.SelectAll(true);
            // SelectAll(true) reaches both pages: after Cut, GetObjectCount(-1), counting over all
            // pages, is 0.
            view.Cut();
            Assert.Equal(0, view.GetObjectCount(-1));
            // Each Undo steps back one edit: first the cut (back to 4), then the paste (back to
            // 2). Redo restores the paste and leaves the cut redoable until the new Paste clears
            // redo and adds the 4 cut objects still held: 4 + 4 = 8.
            view.Undo();
            Assert.Equal(4, view.GetObjectCount(-1));
            view.Undo();
            Assert.Equal(2, view.GetObjectCount(-1));
            view.Redo();
            Assert.True(view.CanRedo);
            view.Paste();
            Assert.False(view.CanRedo);
            Assert.Equal(8, view.GetObjectCount(-1));
            Assert.True(view.IsModified);
        }
    }

    /// <summary>
    /// With nothing selected, both dialogs change the defaults, raising
    /// DefaultObjectPropertyChanged with the current mode and leaving the document unmodified; once
    /// objects are selected, the font dialog raises no further event.
    /// </summary>
    [Fact]
    public void DialogsChangeDefaultOrSelectedObjects()
    {
        using (var form = new Form())
        {
            var view = PageViewTests.Host(form);
            PageViewTests.Drop(view, PageViewTests.Pdf(1));
            view.SelectMode = DramevanSelectMode.SelectCustom;
            var changed = new List<DramevanSelectMode>();
            view.DefaultObjectPropertyChanged += changed.Add;
            view.ShowObjectPropertyDialog();
            view.ShowFontStyleDialog();
            Assert.Equal(new[] { DramevanSelectMode.SelectCustom, DramevanSelectMode.SelectCustom }, changed.ToArray());
            Assert.False(view.IsModified);
            StubDraw(view.Handle);
            view.SelectAll(true);
            Assert.True(view.CanModifyFontStyle);
            view.ShowFontStyleDialog();
            Assert.Equal(2, changed.Count);
        }
    }

    [Fact]
    public void PermissionsFollowEncryptDictionary()
    {
        using (var form = new Form())
        {
            var view = PageViewTests.Host(form);
            PageViewTests.Drop(view, PageViewTests.Pdf(1));
            Assert.True(view.CanPrint && view.CanModifyAnnotation);
            Assert.False(view.HasOwnerPassword || view.IsLockedByOwnerPassword);
            // /P -37 withholds printing (4) and annotating (32); the /P 3 0 R before it is a reference.
            PageViewTests.Drop(view, PageViewTests.Pdf(1, "/Annot << /P 3 0 R >> /Encrypt << /Filter /Standard /P -37 >>"));
            // The flag is read as written. With bit 8 still set, pages stay modifiable, but
            // drawing is refused; -1, all bits set, grants everything back and unlocks.
            Assert.Equal(-37, view.SecurityPermissionFlag);
            Assert.False(view.CanPrint || view.CanModifyAnnotation || view.HasUserPassword);
            Assert.True(view.CanModifyPage && view.HasOwnerPassword && view.IsLockedByOwnerPassword);
            StubDraw(view.Handle);
            Assert.Equal(0, view.GetObjectCount(1));
            view.SecurityPermissionFlag = -1;
            Assert.True(view.CanPrint && view.CanModifyAnnotation);
            Assert.False(view.IsLockedByOwnerPassword);
        }
    }

    /// <summary>
    /// Each field gets a distinct value, so one read from the wrong place would show; 8, 9 and 10
    /// name no enum member and pass through the casts unchanged.
    /// </summary>
    [Fact]
    public unsafe void FromUnmanagedObjectCopiesEveryField()
    {
        // fixed pins both strings, so the pointers stored below stay valid while
        // FromUnmanagedObject reads them.
        fixed (char* font = "Mincho", text = "note")
        {
            var native = new DramevanViewerSDK.DramevanObjectProperty
            {
                Color = 1, FillColor = 2, BorderStyle = 8, BorderWidth = 3.5f, Opacity = 0.5f, LineCap1 = 9, LineCap2 = 10,
                FontStyle = 4, FontSize = 5, FontColor = 6, ExStyle = 7,
            };
            native.FontName.m_pszData = (IntPtr)font;
            native.Text.m_pszData = (IntPtr)text;
            var property = new ObjectProperty();
            property.FromUnmanagedObject(&native);
            Assert.Equal(new object[] { 1, 2, (DramevanBorderStyle)8, 3.5f, 0.5f, (DramevanLineCapType)9, (DramevanLineCapType)10, "Mincho", 4, 5, 6, "note", 7 },
                new object[] { property.Color, property.FillColor, property.BorderStyle, property.BorderWidth, property.Opacity, property.LineCap1, property.LineCap2, property.FontName, property.FontStyle, property.FontSize, property.FontColor, property.Text, property.ExStyle });
        }
    }
}
