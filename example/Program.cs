/*
 * Stand-in for the host program: a menu window that loads the plug-in for one account, shows its
 * window, and calls Start, Stop and Reset count from its buttons.
 */
using Obsalin;
using System;
using System.Windows.Forms;

static class Program
{
    [STAThread]
    static void Main()
    {
        var menu = new Form();
        var plugin = new AppPlugin(new Account { Code = "demo", Id = "1" }, menu);
        var buttons = new FlowLayoutPanel { Dock = DockStyle.Fill };
        AddButton(buttons, "Start", () => plugin.Start());
        AddButton(buttons, "Stop", plugin.Stop);
        AddButton(buttons, "Reset count", plugin.ResetCount);
        menu.Text = plugin.Name();
        menu.ClientSize = new System.Drawing.Size(300, 40);
        menu.Controls.Add(buttons);
        menu.Shown += delegate { plugin.PluginForm().Show(); };
        Application.Run(menu);
    }

    static void AddButton(Control parent, string text, Action click)
    {
        var button = new Button { Text = text, AutoSize = true };
        button.Click += delegate { click(); };
        parent.Controls.Add(button);
    }
}
