/*
 * Filters a color list and a size list against each other by a shared key, the value
 * tcommon.StartEnd returns for the "COLORTXT:" and "^" markers. Both inputs are first copied into
 * fixed buffers, the caller's arrays are passed to tarray.InitArray, and each list is then
 * rewritten with only the entries whose key also occurs in the other list's copy.
 */
using System;
using System.Windows.Forms;
using WelraLix.cscTakeCommon;

namespace WelraLix.cscTakeOption
{
    class cscTakeOptionClossCheck
    {
        private cscTakeArray tarray = new cscTakeArray();
        private cscTakeCommon.cscTakeCommon tcommon = new cscTakeCommon.cscTakeCommon();

        public void CrossCheck(ref string[] asColor, ref string[] asSize)
        {
            // The buffers cap the inputs at 280 colors and 2000 sizes; a longer input makes the
            // copy loops index past the end and throw.
            string[] lstrColor2 = new string[280];
            string[] lstrSize2 = new string[2000];

            tarray.InitArray(ref lstrColor2);
            tarray.InitArray(ref lstrSize2);

            int li_pos = 0;
            foreach (string si in asColor)
            {
                lstrColor2[li_pos] = si;
                li_pos++;
            }
            li_pos = 0;
            foreach (string sj in asSize)
            {
                lstrSize2[li_pos] = sj;
                li_pos++;
            }

            tarray.InitArray(ref asColor);
            tarray.InitArray(ref asSize);

            li_pos = 0;
            foreach (string ls1 in lstrColor2)
            {
                bool lb_exist = false;
                // Scanning stops at the first entry without the marker, so entries after it are
                // dropped even if they would match.
                if (ls1.IndexOf("COLORTXT:") < 0)
                    break;

                string ls1_a = tcommon.StartEnd(ls1, "COLORTXT:", "^");

                foreach (string ls2 in lstrSize2)
                {
                    string ls2_a = tcommon.StartEnd(ls2, "COLORTXT:", "^");

                    if (ls1_a == ls2_a)
                    {
                        lb_exist = true;
                        break;
                    }
                }

                if (lb_exist)
                {
                    // Matches are packed from slot 0 in their original order, and entries with a
                    // repeated key are each kept. For example, if the color keys are A and B and
                    // only A appears among the size keys, asColor ends with the A entry in slot 0.
                    asColor[li_pos] = ls1;
                    li_pos++;
                }
            }

            // The size pass tests each size key against the saved color copy, not the filtered
            // asColor.
            li_pos = 0;
            foreach (string ls2_0 in lstrSize2)
            {
                bool lb_exist = false;
                if (ls2_0.IndexOf("COLORTXT:") < 0)
                    break;

                string ls2_a = tcommon.StartEnd(ls2_0, "COLORTXT:", "^");

                foreach (string ls1_0 in lstrColor2)
                {
                    string ls1_a = tcommon.StartEnd(ls1_0, "COLORTXT:", "^");
                    if (ls2_a == ls1_a)
                    {
                        lb_exist = true;
                        break;
                    }
                }

                if (lb_exist)
                {
                    asSize[li_pos] = ls2_0;
                    li_pos++;
                }
            }
        }
    }
}
