/*
 * Empty form that opens maximized; its only setup is InitializeComponent.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using WelraLix.cscCommon;

namespace WelraLix
{
    public partial class csfWel : Form
    {
        public csfWel()
        {
            InitializeComponent();
        }
    }
}
