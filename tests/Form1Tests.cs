using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using WowheadSearchApp;
using Xunit;

// Every form test stays in this one class: xunit runs classes in parallel, and forms
// built on two threads at once crash libgdiplus under Mono.
public class Form1Tests
{
    [Fact]
    public void StartOpensTheSearchWindowAsSetupUILaysItOut()
    {
        using (var form = new Form1())
        {
            Assert.Equal("Wowhead Search", form.Text);
            Assert.Equal(FormBorderStyle.FixedDialog, form.FormBorderStyle);
            Assert.False(form.MaximizeBox);
            Assert.Equal(new[] { typeof(Label), typeof(TextBox), typeof(Button) },
                form.Controls.Cast<Control>().Select(c => c.GetType()));
        }
    }

    [Fact]
    public void SearchOpensTheTrimmedEscapedAddress()
    {
        string log = Search("  arcane & frost ");
        for (int i = 0; i < 50 && !File.Exists(log); i++)
        {
            Thread.Sleep(100);
        }
        Assert.Equal(new[] { "https://www.wowhead.com/wotlk/search?q=arcane%20%26%20frost" },
            File.ReadAllLines(log));
    }

    [Fact]
    public void SpacesAloneOpenNothing()
    {
        string log = Search("   ");
        Thread.Sleep(1000);
        Assert.False(File.Exists(log));
    }

    // Types the term into the shown window and presses its button; the browser's
    // stand-in on PATH writes what it opens to the returned file.
    private static string Search(string term)
    {
        string log = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        Environment.SetEnvironmentVariable("BROWSER_LOG", log);
        using (var form = new Form1())
        {
            form.Show();
            form.Controls.OfType<TextBox>().Single().Text = term;
            form.Controls.OfType<Button>().Single().PerformClick();
        }
        return log;
    }
}
