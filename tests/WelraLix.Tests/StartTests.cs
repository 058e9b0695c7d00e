using System.Windows.Forms;
using WelraLix;
using WelraLix.cscCommon;
using Xunit;

namespace WelraLix.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartSignsInFromAppConfigAndOpensCsfWel()
        {
            Program.SignIn();
            Assert.Equal("welra", new cscLogin().GetLoginID());
            Assert.Equal("WelraMD", new cscLogin().GetMDName());

            using (Form f = Program.GetForm(string.Empty, new string[0]))
            {
                Assert.IsType<csfWel>(f);
                f.Show();
                Assert.True(f.Visible);
            }
        }
    }
}
