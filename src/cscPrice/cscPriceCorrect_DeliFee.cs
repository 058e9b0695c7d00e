/*
 * Converts the delivery fee using the exchange rate, for logins enabled by
 * cscPriceCorrect_DeliFee_Setting. It multiplies dDeliFee in place and logs the result.
 */
using System.Text;
using System.Windows.Forms;

namespace WelraLix.cscPrice
{
    class cscPriceCorrect_DeliFee
    {
        cscPriceCorrect_DeliFee_Setting pricecorrect_delifee_setting = new cscPriceCorrect_DeliFee_Setting();

        public void GetLocalDeliFee(string sMallKind, string sMallID, double dExchangeRate, ref double dDeliFee, ref StringBuilder sb)
        {
            bool bLocalYes = pricecorrect_delifee_setting.DeliFeeLocalYes();
            if (bLocalYes == false)
            {
                return;
            }

            double dDeliFee_notused = dDeliFee;
            // Example: a fee of 20 at rate 1,300 becomes 26,000. A second call would multiply
            // again, so it must run once per fee.
            dDeliFee = dDeliFee * dExchangeRate;

            sb.AppendLine(@"xxxxxxxxxxxxxxxxxxxx");
            sb.AppendLine(@"로컬화폐 배송레잇 적용 : " + dDeliFee.ToString() + " = " + dDeliFee_notused.ToString() + " * " + dExchangeRate.ToString() + "(환율적용)");
            sb.AppendLine(@"xxxxxxxxxxxxxxxxxxxx");
        }
    }
}
