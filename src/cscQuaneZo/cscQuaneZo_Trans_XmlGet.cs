using System.Data.SqlClient;

namespace WelraLix.cscQuaneZo
{
    /// <summary>
    /// cscQuaneZo_Trans_XmlGet에 대한 요약 설명입니다.
    /// </summary>
    class cscQuaneZo_Trans_XmlGet
    {
    }
}
