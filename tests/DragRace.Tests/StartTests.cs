/*
 * Checks startup without a key: running the program's entry point shows a message that contains
 * the host key, and no `FormMain` is opened.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace DragRace.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartWithoutAKeyShowsTheHostKeyAndOpensNoMainWindow()
        {
            string message = null;
            bool mainOpened = false;
            Ui.Run(() =>
            {
                typeof(FormMain).Assembly.EntryPoint.Invoke(null, null);
                mainOpened = Application.OpenForms.OfType<FormMain>().Any();
            }, Ui.Answer("OK", text => message = text));
            Assert.Contains("Host key: ", message);
            Assert.False(mainOpened);
        }
    }
}
