using System.Linq;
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
}
