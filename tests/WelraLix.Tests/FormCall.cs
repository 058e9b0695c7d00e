using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace WelraLix.Tests
{
    /// <summary>
    /// A window's fields and handlers, reached as its own code reaches them (`using static
    /// WelraLix.Tests.FormCall;` in a test file).
    /// </summary>
    static class FormCall
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

        public static T Field<T>(object o, string sName)
        {
            return (T)Field(o, sName);
        }

        public static object Field(object o, string sName)
        {
            return o.GetType().GetField(sName, Any).GetValue(o);
        }

        public static void Field(object o, string sName, object oValue)
        {
            o.GetType().GetField(sName, Any).SetValue(o, oValue);
        }

        /// <summary>Runs a handler of the window; a message box on the way fails the test.</summary>
        public static void Call(object o, string sHandler, EventArgs e = null)
        {
            DialogAnswer.Quiet(() => Invoke(o, sHandler, e));
        }

        /// <summary>Runs a handler of the window and returns the texts of its message boxes.</summary>
        public static string[] Said(object o, string sHandler, EventArgs e = null)
        {
            return DialogAnswer.Said(() => Invoke(o, sHandler, e));
        }

        /// <summary>Runs a handler (sender the window) with no answerer of its own.</summary>
        public static void Invoke(object o, string sHandler, EventArgs e = null)
        {
            MethodInfo mi = o.GetType().GetMethod(sHandler, Any);
            try
            {
                mi.Invoke(o, new object[] { o, e ?? EventArgs.Empty });
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>The values (ValueMember) of a combo filled from a table.</summary>
        public static string[] Values(ComboBox cbo)
        {
            return cbo.Items.Cast<System.Data.DataRowView>().Select(i => i[cbo.ValueMember].ToString()).ToArray();
        }

        /// <summary>The texts (DisplayMember) that a combo shows.</summary>
        public static string[] Texts(ComboBox cbo)
        {
            return cbo.Items.Cast<object>().Select(cbo.GetItemText).ToArray();
        }

        /// <summary>Each row of the list: the texts of the columns asked for, joined by "|".</summary>
        public static string[] Rows(ListView lvw, params int[] aiCol)
        {
            return lvw.Items.Cast<ListViewItem>().Select(i => string.Join("|", aiCol.Select(c => i.SubItems[c].Text))).ToArray();
        }
    }
}
