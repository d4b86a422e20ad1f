/*
 * Sorts the lines of the editor's current text selection by their rendered width and writes them
 * back in place. A package calls Initialize once to build the single instance, whose constructor
 * registers a menu command; invoking that command runs MenuItemCallback, which measures each line
 * with a fixed font on a throwaway bitmap, orders the lines shortest first and replaces the
 * selection.
 */
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

/// <summary>
/// Command handler
/// </summary>
namespace SortUsing
{
    internal sealed class SortUsingHelper
    {
        public const int CommandId = 0x0100;

        public static readonly Guid CommandSet = new Guid("9fe51fb6-0697-4c2f-8c5c-b81c7f1a2a08");

        private readonly Package package;

        private SortUsingHelper(Package package)
        {
            if (package == null)
            {
                throw new ArgumentNullException("package");
            }

            this.package = package;

            // Without a menu command service the command is never registered, so the callback
            // cannot run.
            OleMenuCommandService commandService = this.ServiceProvider.GetService(typeof(IMenuCommandService)) as OleMenuCommandService;
            if (commandService != null)
            {
                var menuCommandID = new CommandID(CommandSet, CommandId);
                var menuItem = new MenuCommand(this.MenuItemCallback, menuCommandID);
                commandService.AddCommand(menuItem);
            }
        }

        public static SortUsingHelper Instance
        {
            get;
            private set;
        }

        private IServiceProvider ServiceProvider
        {
            get
            {
                return this.package;
            }
        }

        public static void Initialize(Package package)
        {
            Instance = new SortUsingHelper(package);
        }

        private void MenuItemCallback(object sender, EventArgs e)
        {
            //获取 IDE 
            var _dte = this.ServiceProvider.GetService(typeof(EnvDTE.DTE)) as EnvDTE.DTE;
            //当前一个 Selection（选取）  
            var _selection = _dte?.ActiveDocument?.Selection as EnvDTE.TextSelection;
            // No open document, or a selection that is not text, leaves the editor untouched.
            if (_selection == null) return;
            //获取当前一个编辑窗口的选取处 
            var lineBreak = _selection.Text.Contains("\r\n") ? "\r\n" : "\n";
            // Blank lines are dropped here, so they vanish from the sorted result.
            var lines = _selection.Text.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);

            // The bitmap only supplies a Graphics object for MeasureString; nothing is drawn on
            // it.
            Bitmap btmap = new Bitmap(1200, 60);     //创建 Bitmap 对象  
            Graphics g = Graphics.FromImage(btmap);  //从位图对象创建 Graphics 对象
            var font=GetFont();
            var linesNew = new List<dynamic>();
            foreach (var line in lines)
            {
                var size = g.MeasureString(line, font);
                linesNew.Add(new { Text = line, Width = size.Width });
            }
           font.Dispose();
            g.Dispose();
            btmap.Dispose();

          var   strBuilder = new StringBuilder();
            // OrderBy is a stable sort, so lines of equal measured width keep their original
            // relative order; ordering is by pixel width in this font, not by character count.
            foreach (var item in linesNew.OrderBy(t => t.Width))
            {
                strBuilder.Append(item.Text).Append(lineBreak);
            }
            // The replacing text uses the selection's line break and ends with one only where the selection did.
            if (strBuilder.Length > 0 && !_selection.Text.EndsWith("\n")) strBuilder.Length -= lineBreak.Length;
            // Insert overwrites the selected text and collapses the selection to the end of the
            // inserted text.
            _selection.Insert(strBuilder.ToString(),(int)EnvDTE.vsInsertFlags.vsInsertFlagsCollapseToEnd);
        }
   private Font GetFont() => new Font("新宋体", 13);//支持中文字体
    }
}
