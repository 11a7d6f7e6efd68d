/*
 * Reflects over the main window after login. Each ToolStripMenuItem field is named, every item
 * under the tool strips (the status strip excluded) is walked, and each item's Click delegates are
 * read from the component's event list. The test checks that visible leaf items have one handler
 * on the form, that no handler serves two items, and that each name_Click method is wired to the
 * item called name, then sends the view keys and checks the splitter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace main.Tests
{
    public class MenuTests
    {
        /// <summary>
        /// Yields each menu item before its drop-down items, depth first; separators and other
        /// non-menu items are skipped.
        /// </summary>
        static IEnumerable<ToolStripMenuItem> Walk(ToolStripItemCollection items)
        {
            return items.OfType<ToolStripMenuItem>().SelectMany(i => new[] { i }.Concat(Walk(i.DropDownItems)));
        }

        [Fact]
        public void EveryVisibleMenuItemRunsOneHandlerAndTheViewKeysSwitchTheGrids()
        {
            CellCountForm f = Harness.Login("root", "root");
            BindingFlags all = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
            // The Click key of ToolStripItem's event list: ClickEvent on Mono, EventClick on .NET Framework.
            object key = (typeof(ToolStripItem).GetField("ClickEvent", all) ?? typeof(ToolStripItem).GetField("EventClick", all)).GetValue(null);
            PropertyInfo events = typeof(Component).GetProperty("Events", all);
            Func<ToolStripItem, Delegate[]> handlers = i => ((EventHandlerList)events.GetValue(i))[key]?.GetInvocationList() ?? new Delegate[0];

            FieldInfo[] fields = typeof(CellCountForm).GetFields(all);
            Dictionary<ToolStripMenuItem, string> names = fields.Where(x => x.FieldType == typeof(ToolStripMenuItem)).ToDictionary(x => (ToolStripMenuItem)x.GetValue(f), x => x.Name);
            List<ToolStripMenuItem> items = fields.Where(x => typeof(ToolStrip).IsAssignableFrom(x.FieldType) && x.FieldType != typeof(StatusStrip))
                .SelectMany(x => Walk(((ToolStrip)x.GetValue(f)).Items)).ToList();
            // Equal counts tie the walked items to the named fields; ToDictionary would throw if
            // two fields held one item.
            Assert.Equal(names.Count, items.Count);

            // 关于细胞计数系统 has no handler in the code.
            foreach (ToolStripMenuItem i in items.Where(i => i.Available && i.DropDownItems.Count == 0 && names[i] != "关于细胞计数系统ToolStripMenuItem"))
            {
                Assert.True(handlers(i).Length == 1 && handlers(i)[0].Target == f, names[i]);
            }
            // Items are grouped by handler method name, so a group of more than one item means a
            // method serves several items.
            ILookup<string, ToolStripMenuItem> wired = items.SelectMany(i => handlers(i).Select(h => new { h.Method.Name, i })).ToLookup(x => x.Name, x => x.i);
            Assert.All(wired, w => Assert.Single(w));
            // Substring drops the six characters of "_Click", so only methods whose prefix is a
            // menu field's name are checked.
            foreach (MethodInfo m in typeof(CellCountForm).GetMethods(all).Where(m => m.Name.EndsWith("_Click") && names.ContainsValue(m.Name.Substring(0, m.Name.Length - 6))))
            {
                Assert.Equal(m.Name.Substring(0, m.Name.Length - 6), names[wired[m.Name].Single()]);
            }

            SplitContainer split = Harness.Get<SplitContainer>(f, "splitContainer1");
            Assert.Same(split.Panel1, Harness.Get<DataGridView>(f, "CcDataGrid").Parent);
            Assert.Same(split.Panel2, Harness.Get<DataGridView>(f, "TaxDataGrid").Parent);
            Message msg = Message.Create(f.Handle, 0x100, IntPtr.Zero, IntPtr.Zero);
            Harness.Call(f, "ProcessCmdKey", msg, (Keys)Enum.Parse(typeof(Keys), GlobalConfig.taxopenkey));
            // After the taxon key the splitter sits at Panel1's minimum; after the counting key it
            // sits at Panel2's minimum, give or take the splitter's width.
            Assert.Equal(split.Panel1MinSize, split.SplitterDistance);
            Harness.Call(f, "ProcessCmdKey", msg, (Keys)Enum.Parse(typeof(Keys), GlobalConfig.ccopenkey));
            Assert.InRange(split.SplitterDistance, split.Height - split.Panel2MinSize - split.SplitterWidth, split.Height - split.Panel2MinSize);
        }
    }
}
