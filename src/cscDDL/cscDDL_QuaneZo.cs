/*
 * Builds fixed option lists for a set of product-attribute ComboBoxes. Each public method creates
 * its own two-column string DataTable (display text, value), adds hard-coded rows, binds it as
 * DataSource with DisplayMember and ValueMember, and then picks a starting row. The flag methods
 * share one three-row pattern: a row labelled "default" with an empty value, then "O" mapped to
 * "Y" and "X" mapped to "N". The notification, sale-status and registration-status methods add
 * only the default row. The methods share no state except the login helper field.
 */
using System.Data;
using System.Windows.Forms;

namespace WelraLix.cscDDL
{
    class cscDDL_QuaneZo
    {
        private cscCommon.cscLogin login = new cscCommon.cscLogin();

        /// <summary>
        /// Builds the required-data-registered list with the three-row pattern and starts on the
        /// default row, whose value is an empty string.
        /// </summary>
        public void DisplayIsRequiredDataRegistered(ComboBox cbo)
        {
            string sLoginID = login.GetLoginID();

            string IsRequiredDataRegisteredTxt = "IsRequiredDataRegisteredTxt";
            string IsRequiredDataRegistered = "IsRequiredDataRegistered";

            DataTable dt = new DataTable();
            dt.Columns.Add(IsRequiredDataRegisteredTxt, typeof(string));
            dt.Columns.Add(IsRequiredDataRegistered, typeof(string));

            DataRow row = null;

            // The default row's value is the empty string, which callers can tell apart from "Y"
            // and "N" when reading SelectedValue.
            row = dt.NewRow();
            row[IsRequiredDataRegisteredTxt] = "기본"; row[IsRequiredDataRegistered] = ""; dt.Rows.Add(row);
            row = dt.NewRow();
            row[IsRequiredDataRegisteredTxt] = "O";
            row[IsRequiredDataRegistered] = "Y"; dt.Rows.Add(row);
            row = dt.NewRow();
            row[IsRequiredDataRegisteredTxt] = "X";
            row[IsRequiredDataRegistered] = "N"; dt.Rows.Add(row);

            // DataSource is set before SelectedIndex because the index refers to the bound rows.
            // On an empty table, setting index 0 would throw.
            cbo.DataSource = dt;
            cbo.DisplayMember = IsRequiredDataRegisteredTxt;
            cbo.ValueMember = IsRequiredDataRegistered;
            cbo.SelectedIndex = 0;
        }
        /// <summary>
        /// Builds the display-flag list with the same three rows, using the column names
        /// IsDisplayTxt and IsDisplay.
        /// </summary>
        public void DisplayIsDisplay(ComboBox cbo)
        {
            string sLoginID = login.GetLoginID();

            string IsDisplayTxt = "IsDisplayTxt";
            string IsDisplay = "IsDisplay";

            DataTable dt = new DataTable();
            dt.Columns.Add(IsDisplayTxt, typeof(string));
            dt.Columns.Add(IsDisplay, typeof(string));

            DataRow row = null;

            row = dt.NewRow();
            row[IsDisplayTxt] = "기본"; row[IsDisplay] = ""; dt.Rows.Add(row);
            row = dt.NewRow();
            row[IsDisplayTxt] = "O";
            row[IsDisplay] = "Y"; dt.Rows.Add(row);
            row = dt.NewRow();
            row[IsDisplayTxt] = "X";
            row[IsDisplay] = "N"; dt.Rows.Add(row);

            cbo.DataSource = dt;
            cbo.DisplayMember = IsDisplayTxt;
            cbo.ValueMember = IsDisplay;
            cbo.SelectedIndex = 0;
        }
        /// <summary>
        /// Builds the tax-flag list. It reuses the IsDisplayTxt and IsDisplay column names, so
        /// DisplayMember and ValueMember point at those names.
        /// </summary>
        public void DisplayIsTax(ComboBox cbo)
        {
            string sLoginID = login.GetLoginID();

            string IsDisplayTxt = "IsDisplayTxt";
            string IsDisplay = "IsDisplay";

            DataTable dt = new DataTable();
            dt.Columns.Add(IsDisplayTxt, typeof(string));
            dt.Columns.Add(IsDisplay, typeof(string));

            DataRow row = null;

            row = dt.NewRow();
            row[IsDisplayTxt] = "기본"; row[IsDisplay] = ""; dt.Rows.Add(row);
            row = dt.NewRow();
            row[IsDisplayTxt] = "O";
            row[IsDisplay] = "Y"; dt.Rows.Add(row);
            row = dt.NewRow();
            row[IsDisplayTxt] = "X";
            row[IsDisplay] = "N"; dt.Rows.Add(row);

            cbo.DataSource = dt;
            cbo.DisplayMember = IsDisplayTxt;
            cbo.ValueMember = IsDisplay;
            cbo.SelectedIndex = 0;
        }
        /// <summary>
        /// Builds the MD-recommend flag list with the same three rows and column names as the
        /// display list, starting on the default row.
        /// </summary>
        public void DisplayIsMDRecommend(ComboBox cbo)
        {
            string sLoginID = login.GetLoginID();

            string IsDisplayTxt = "IsDisplayTxt";
            string IsDisplay = "IsDisplay";

            DataTable dt = new DataTable();
            dt.Columns.Add(IsDisplayTxt, typeof(string));
            dt.Columns.Add(IsDisplay, typeof(string));

            DataRow row = null;

            row = dt.NewRow();
            row[IsDisplayTxt] = "기본"; row[IsDisplay] = ""; dt.Rows.Add(row);
            row = dt.NewRow();
            row[IsDisplayTxt] = "O";
            row[IsDisplay] = "Y"; dt.Rows.Add(row);
            row = dt.NewRow();
            row[IsDisplayTxt] = "X";
            row[IsDisplay] = "N"; dt.Rows.Add(row);

            cbo.DataSource = dt;
            cbo.DisplayMember = IsDisplayTxt;
            cbo.ValueMember = IsDisplay;
            cbo.SelectedIndex = 0;
        }
        /// <summary>
        /// Builds the hot-seller flag list with the same three-row pattern and column names,
        /// starting on the default row.
        /// </summary>
        public void DisplayIsHotSeller(ComboBox cbo)
        {
            string sLoginID = login.GetLoginID();

            string IsDisplayTxt = "IsDisplayTxt";
            string IsDisplay = "IsDisplay";

            DataTable dt = new DataTable();
            dt.Columns.Add(IsDisplayTxt, typeof(string));
            dt.Columns.Add(IsDisplay, typeof(string));

            DataRow row = null;

            row = dt.NewRow();
            row[IsDisplayTxt] = "기본"; row[IsDisplay] = ""; dt.Rows.Add(row);
            row = dt.NewRow();
            row[IsDisplayTxt] = "O";
            row[IsDisplay] = "Y"; dt.Rows.Add(row);
            row = dt.NewRow();
            row[IsDisplayTxt] = "X";
            row[IsDisplay] = "N"; dt.Rows.Add(row);

            cbo.DataSource = dt;
            cbo.DisplayMember = IsDisplayTxt;
            cbo.ValueMember = IsDisplay;
            cbo.SelectedIndex = 0;
        }
        /// <summary>
        /// Builds the new-product flag list with the same three-row pattern and column names,
        /// starting on the default row.
        /// </summary>
        public void DisplayIsNewProduct(ComboBox cbo)
        {
            string sLoginID = login.GetLoginID();

            string IsDisplayTxt = "IsDisplayTxt";
            string IsDisplay = "IsDisplay";

            DataTable dt = new DataTable();
            dt.Columns.Add(IsDisplayTxt, typeof(string));
            dt.Columns.Add(IsDisplay, typeof(string));

            DataRow row = null;

            row = dt.NewRow();
            row[IsDisplayTxt] = "기본"; row[IsDisplay] = ""; dt.Rows.Add(row);
            row = dt.NewRow();
            row[IsDisplayTxt] = "O";
            row[IsDisplay] = "Y"; dt.Rows.Add(row);
            row = dt.NewRow();
            row[IsDisplayTxt] = "X";
            row[IsDisplay] = "N"; dt.Rows.Add(row);

            cbo.DataSource = dt;
            cbo.DisplayMember = IsDisplayTxt;
            cbo.ValueMember = IsDisplay;
            cbo.SelectedIndex = 0;
        }
        /// <summary>
        /// Builds the overseas flag list. Unlike the other flag lists, it starts at index 1.
        /// </summary>
        public void DisplayIsOverseas(ComboBox cbo)
        {
            string sLoginID = login.GetLoginID();

            string IsOverseasTxt = "IsOverseasTxt";
            string IsOverseas = "IsOverseas";

            DataTable dt = new DataTable();
            dt.Columns.Add(IsOverseasTxt, typeof(string));
            dt.Columns.Add(IsOverseas, typeof(string));

            DataRow row = null;

            row = dt.NewRow();
            row[IsOverseasTxt] = "기본"; row[IsOverseas] = ""; dt.Rows.Add(row);
            row = dt.NewRow();
            row[IsOverseasTxt] = "O";
            row[IsOverseas] = "Y"; dt.Rows.Add(row);
            row = dt.NewRow();
            row[IsOverseasTxt] = "X";
            row[IsOverseas] = "N"; dt.Rows.Add(row);

            cbo.DataSource = dt;
            cbo.DisplayMember = IsOverseasTxt;
            cbo.ValueMember = IsOverseas;
            // Index 1 is the second row added, "O" with value "Y". This row is preselected instead
            // of the default row.
            cbo.SelectedIndex = 1;
        }
        /// <summary>
        /// Builds the notification-type list with only the default row, so the bound value starts
        /// as an empty string.
        /// </summary>
        public void DisplayNotificationType(ComboBox cbo)
        {
            string sLoginID = login.GetLoginID();

            string NotificationTypeTxt = "NotificationTypeTxt";
            string NotificationType = "NotificationType";

            DataTable dt = new DataTable();
            dt.Columns.Add(NotificationTypeTxt, typeof(string));
            dt.Columns.Add(NotificationType, typeof(string));

            DataRow row = null;

            row = dt.NewRow();
            row[NotificationTypeTxt] = "기본"; row[NotificationType] = ""; dt.Rows.Add(row);

            cbo.DataSource = dt;
            cbo.DisplayMember = NotificationTypeTxt;
            cbo.ValueMember = NotificationType;
            cbo.SelectedIndex = 0;
        }
        /// <summary>
        /// Builds the sale-status list, which also holds only the default row with an empty value.
        /// </summary>
        public void DisplayCDSaleStatus(ComboBox cbo)
        {
            string sLoginID = login.GetLoginID();

            string CDSaleStatusTxt = "CDSaleStatusTxt";
            string CDSaleStatus = "CDSaleStatus";

            DataTable dt = new DataTable();
            dt.Columns.Add(CDSaleStatusTxt, typeof(string));
            dt.Columns.Add(CDSaleStatus, typeof(string));

            DataRow row = null;

            row = dt.NewRow();
            row[CDSaleStatusTxt] = "기본"; row[CDSaleStatus] = ""; dt.Rows.Add(row);

            cbo.DataSource = dt;
            cbo.DisplayMember = CDSaleStatusTxt;
            cbo.ValueMember = CDSaleStatus;
            cbo.SelectedIndex = 0;
        }
        /// <summary>
        /// Builds the registration-status list, which likewise holds a single default row with an
        /// empty value.
        /// </summary>
        public void DisplayCDRegistStatus(ComboBox cbo)
        {
            string sLoginID = login.GetLoginID();

            string CDRegistStatusTxt = "CDRegistStatusTxt";
            string CDRegistStatus = "CDRegistStatus";

            DataTable dt = new DataTable();
            dt.Columns.Add(CDRegistStatusTxt, typeof(string));
            dt.Columns.Add(CDRegistStatus, typeof(string));

            DataRow row = null;

            row = dt.NewRow();
            row[CDRegistStatusTxt] = "기본"; row[CDRegistStatus] = ""; dt.Rows.Add(row);

            cbo.DataSource = dt;
            cbo.DisplayMember = CDRegistStatusTxt;
            cbo.ValueMember = CDRegistStatus;
            cbo.SelectedIndex = 0;
        }
    }
}
