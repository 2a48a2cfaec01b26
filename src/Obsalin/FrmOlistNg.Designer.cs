using Sunny.UI;
using System.Drawing;
using System.Windows.Forms;

namespace Obsalin
{
    partial class FrmOlistNg
    {
        private void InitializeComponent()
        {
            this.LblKeyword = new UILabel();
            this.Keyword = new UITextBox();
            this.BtnOptions = new UISymbolButton();
            this.Grid = new DataGridView();
            this.LblStatus = new UILabel();
            this.LblKeyword.Text = "Keyword";
            this.LblKeyword.SetBounds(10, 14, 70, 20);
            this.Keyword.SetBounds(85, 10, 250, 23);
            this.BtnOptions.Text = "Options";
            this.BtnOptions.SetBounds(345, 8, 90, 27);
            this.BtnOptions.Click += new System.EventHandler(this.BtnOptions_Click);
            this.Grid.SetBounds(10, 42, 620, 340);
            this.Grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Grid.ReadOnly = true;
            this.Grid.AllowUserToAddRows = false;
            this.Grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.LblStatus.SetBounds(10, 392, 620, 20);
            this.LblStatus.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.ClientSize = new Size(640, 420);
            this.Controls.AddRange(new Control[] { this.LblKeyword, this.Keyword, this.BtnOptions, this.Grid, this.LblStatus });
        }
    }
}
