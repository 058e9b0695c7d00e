/*
 * Declares an empty class that has only a parameterless constructor.
 */
using System.Windows.Forms;
using WelraLix.cscTakeCommon;

namespace WelraLix.cscMyCafe2 {
    class cscMyCafe2Main_PriceMin {
        public cscMyCafe2Main_PriceMin(){
        }
    }
}
