/*
 * Drives the view's native callbacks through exports that act at the view's window, and checks
 * search and highlighting by the pages they turn to. Each handler's 1 or 0 comes back from the
 * export as true or false.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using JallaRia;
using Xunit;

public class InputTests
{
    // A click on a link, a key and the mouse at the native window; each returns the callback's result.
    [DllImport("DramevanViewerOcx.dll", CharSet = CharSet.Unicode)]
    [return: MarshalAs(UnmanagedType.U1)]
    static extern bool StubClickLink(IntPtr parent, int type, string data);
    [DllImport("DramevanViewerOcx.dll")]
    [return: MarshalAs(UnmanagedType.U1)]
    static extern bool StubKey(IntPtr parent, int up, int key);
    [DllImport("DramevanViewerOcx.dll")]
    [return: MarshalAs(UnmanagedType.U1)]
    static extern bool StubMouse(IntPtr parent, int kind, int button, int flags, int x, int y);

    /// <summary>
    /// Starting on page 2 of 3, three SearchNext calls turn to 2, 3 and, wrapping, 1; only the
    /// fourth, back at the start page, sets IsSearchedAll. SearchPrevious then turns to 1, and
    /// SetHilightText turns to its page 3.
    /// </summary>
    [Fact]
    public void SearchWrapsFromStartPageAndHilightTurnsPage()
    {
        using (var form = new Form())
        {
            var view = PageViewTests.Host(form);
            PageViewTests.Drop(view, PageViewTests.Pdf(3));
            var turned = new List<int>();
            view.PageTurned += turned.Add;
            view.SearchStartPage = 2;
            Assert.False(view.IsSearched);
            view.SearchNext();
            view.SearchNext();
            view.SearchNext();
            Assert.True(view.IsSearched);
            Assert.False(view.IsSearchedAll);
            view.SearchNext();
            Assert.True(view.IsSearchedAll);
            view.SearchPrevious();
            view.SetHilightText(3, 0, 4);
            Assert.Equal(new[] { 2, 3, 1, 2, 1, 3 }, turned);
        }
    }

    /// <summary>
    /// With no DoAction handler, the engine acts on type 1 by turning to page 3, and reports type 7
    /// as unhandled. Once a handler is attached, its result alone decides the return, and the page
    /// stays at 3 whether it returns 1 or 0.
    /// </summary>
    [Fact]
    public void LinkActionFallsBackToEngineUnlessHandled()
    {
        using (var form = new Form())
        {
            var view = PageViewTests.Host(form);
            PageViewTests.Drop(view, PageViewTests.Pdf(3));
            Assert.True(StubClickLink(view.Handle, 1, "3"));
            Assert.Equal(3, view.CurrentPageNumber);
            Assert.False(StubClickLink(view.Handle, 7, "1"));
            int result = 1;
            string seen = null;
            view.DoAction += (type, data) => { seen = (int)type + ":" + data; return result; };
            Assert.True(StubClickLink(view.Handle, 1, "2"));
            result = 0;
            Assert.False(StubClickLink(view.Handle, 1, "2"));
            Assert.Equal("1:2", seen);
            Assert.Equal(3, view.CurrentPageNumber);
        }
    }

    /// <summary>
    /// StubKey's second argument picks down (0) or up (1), and keys reach the handlers in call
    /// order.
    /// </summary>
    [Fact]
    public void KeysReachHandlersAndTheirResultsReturn()
    {
        using (var form = new Form())
        {
            var view = PageViewTests.Host(form);
            var keys = new List<int>();
            view.KeyDownC += key => { keys.Add(key); return key == 37 ? 1 : 0; };
            Assert.True(StubKey(view.Handle, 0, 37));
            Assert.False(StubKey(view.Handle, 0, 38));
            view.KeyUpC += key => { keys.Add(-key); return 0; };
            Assert.False(StubKey(view.Handle, 1, 40));
            Assert.Equal(new[] { 37, 38, -40 }, keys);
        }
    }

    /// <summary>
    /// StubMouse's kind selects the event: 0 down, 1 up, 2 double click, 3 move, 4 context menu.
    /// Move carries no button and the context menu only the point; the up handler's 0 gives the one
    /// false return.
    /// </summary>
    [Fact]
    public void MouseEventsCarryButtonFlagsAndPoint()
    {
        using (var form = new Form())
        {
            var view = PageViewTests.Host(form);
            var seen = new List<string>();
            view.MouseDownC += (button, flags, point) => { seen.Add("down " + (int)button + " " + flags + " " + (Point)point); return 1; };
            view.MouseUpC += (button, flags, point) => { seen.Add("up " + (Point)point); return 0; };
            view.DoubleClickC += (button, flags, point) => { seen.Add("double " + (Point)point); return 1; };
            view.MouseMoveC += (flags, point) => { seen.Add("move " + flags + " " + (Point)point); return 1; };
            view.ContextMenuC += point => { seen.Add("menu " + (Point)point); return 1; };
            Assert.True(StubMouse(view.Handle, 0, 2, 8, 5, 6));
            Assert.False(StubMouse(view.Handle, 1, 2, 8, 5, 6));
            Assert.True(StubMouse(view.Handle, 2, 2, 8, 5, 6));
            Assert.True(StubMouse(view.Handle, 3, 0, 9, 7, 8));
            Assert.True(StubMouse(view.Handle, 4, 0, 0, 1, 2));
            Assert.Equal(new[] { "down 2 8 {X=5,Y=6}", "up {X=5,Y=6}", "double {X=5,Y=6}", "move 9 {X=7,Y=8}", "menu {X=1,Y=2}" }, seen);
        }
    }
}
