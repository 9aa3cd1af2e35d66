/*
 * Builds a small fixed-size search window in code and opens a web search for the typed text in the
 * default browser. The constructor runs the designer setup and then SetupUI, which creates the
 * label, text box and button and wires the button's click to the handler. The handler reads the
 * text box, so SetupUI must run before any click.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace WowheadSearchApp
{
    public partial class Form1 : Form
    {
        private Label instructionLabel;
        private TextBox searchBox;
        private Button searchButton;

        public Form1()
        {
            InitializeComponent();
            // SetupUI runs after InitializeComponent, so its title and size replace the designer's
            // values.
            SetupUI();
        }

        private void SetupUI()
        {
            // Form settings
            this.Text = "Wowhead Search";
            this.Width = 420;
            this.Height = 150;
            // Controls sit at fixed pixel positions, so a fixed border and no maximize box keep
            // the window from being resized around them.
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;

            // Instruction label
            instructionLabel = new Label();
            instructionLabel.Text = "Type what you're looking for:";
            instructionLabel.Top = 10;
            instructionLabel.Left = 10;
            instructionLabel.Width = 380;
            this.Controls.Add(instructionLabel);

            // Search TextBox
            searchBox = new TextBox();
            searchBox.Top = 35;
            searchBox.Left = 10;
            searchBox.Width = 380;
            this.Controls.Add(searchBox);

            // Search Button
            searchButton = new Button();
            searchButton.Text = "Search on Wowhead";
            searchButton.Top = 65;
            searchButton.Left = 10;
            searchButton.Width = 380;
            searchButton.Click += SearchButton_Click;
            this.Controls.Add(searchButton);
        }

        private void SearchButton_Click(object sender, EventArgs e)
        {
            string query = searchBox.Text.Trim();
            // Whitespace-only input trims to empty, and the click then does nothing.
            if (!string.IsNullOrEmpty(query))
            {
                // EscapeDataString percent-encodes the query so spaces and symbols stay inside the
                // q parameter; for example, "fire & ice" becomes fire%20%26%20ice.
                string url = $"https://www.wowhead.com/wotlk/search?q={Uri.EscapeDataString(query)}";
                try
                {
                    // UseShellExecute must be true for an address to open in the default browser;
                    // without it, the address would be treated as a program path.
                    Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
                }
                catch (Win32Exception)
                {
                    // Mono's shell-execute of an address fails on Linux; xdg-open opens it there.
                    Process.Start("xdg-open", url);
                }
            }
        }
    }
}
