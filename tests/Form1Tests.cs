using System.Linq;
using System.Windows.Forms;
using moverator;
using Xunit;

public class Form1Tests
{
    [Fact]
    public void StartShowsTitleAndPassword()
    {
        var form = new Form1();
        form.Show();
        Assert.Equal("Moverator 3.0", form.Text);
        string password = form.Controls["textBoxPassword"].Text;
        Assert.Equal(8, password.Length);
        Assert.All(password, c => Assert.Contains(c, "1234567890abcdefghijklmnopqrstuvwxyz"));
        form.Dispose();
    }
}
