/*
 * Holds shared application state (registration flags, product ID and a static database connection)
 * together with helpers for theme colours, combo boxes and SQL text quoting. Both RegSoft
 * overloads show a dialog from the KDKWIN component and split its reply on '|'. On success they
 * set the registration flags, save the key with Interaction.SaveSetting, replace the stored
 * user-info row and then call Program.CheckLock. Con must be set through the one-argument
 * constructor before either RegSoft overload runs.
 */
using System;
using System.Data;
using Microsoft.Win32;
using System.Data.Common;
using System.Data.OleDb;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.Drawing;

namespace ValraNex
{
    partial class clsCommon
    {
        /// <summary>
        /// Static, so every instance shares it; only the one-argument constructor assigns it.
        /// </summary>
        private static clsDBConnection Con;

        public static bool IsRegister;
        public static bool IsRegisterYearWise;
        public static string BravetixProductID;
        public static bool IsLanVersion;
        public static int vCodeNo;
        public static int nMaxReturnId;
        public static bool vFormefile;
        public static bool IsData;

        public clsCommon()
        {
            clsDBConnection tCon = new clsDBConnection();
        }

        public clsCommon(clsDBConnection tCon)
        {
            // Because the field is static, the last instance built this way decides which
            // connection every RegSoft call uses.
            clsCommon.Con = tCon;
        }

        /// <summary>
        /// An enThems value with no matching case leaves all three ThemsColors values as they were.
        /// </summary>
        public static void setThems(enThems vStrVal)
        {
            switch (vStrVal)
            {
                case enThems.WhiteSmoke:
                    ThemsColors.tFormBkGround = Color.WhiteSmoke;
                    ThemsColors.tHeading = Color.SteelBlue;
                    ThemsColors.tTextFocus = Color.AliceBlue;
                    break;
                case enThems.SteelBlue:
                    ThemsColors.tFormBkGround = Color.LightSteelBlue;
                    ThemsColors.tHeading = Color.Blue;
                    ThemsColors.tTextFocus = Color.AliceBlue;
                    break;
                case enThems.Papaya:
                    ThemsColors.tFormBkGround = Color.PapayaWhip;
                    ThemsColors.tHeading = Color.PaleVioletRed;
                    ThemsColors.tTextFocus = Color.SeaShell;
                    break;
            }
        }

        /// <summary>
        /// The key comes from UpdateArguments, or the fixed default when that is empty. A
        /// successful reply's fields 1, 6, 8, 9 and 10 are read, so it needs at least eleven
        /// '|'-separated fields. An empty reply, or one whose first field is not "True", changes
        /// nothing.
        /// </summary>
        public void RegSoft()
        {
            KDKWIN.ClsInfo cls = new KDKWIN.ClsInfoClass();


            string vResult;
            string tLicKey = "";
            string vReg;

            tLicKey = UpdateArguments();

            if (tLicKey == "") tLicKey = "VATKDK107|||||||||||||";

            vResult = cls.ShowRegistration("Bravetix e-MVAT",BravetixProductID, tLicKey);

            if (vResult != "")
            {
                string[] tArrResult = vResult.Split('|');

                if (tArrResult[0] == "True")
                {
                    string tContactNo = tArrResult[9];
                    string tName = tArrResult[8];
                    string tUserName = tArrResult[10];

                    // This field must parse as an integer. If it does not, Convert.ToInt32 throws
                    // before any flag, setting or row is written.
                    nRegisterForTheYear = Convert.ToInt32(tArrResult[1]);

                    IsRegister = true;
                    IsRegisterYearWise = true;
                    // Interaction.SaveSetting stores the value under the current user's Visual
                    // Basic program-settings registry area.
                    Interaction.SaveSetting("KDK Software\\Bravetix eMVAT", "Registration", "RegKey",tArrResult[6]);

                    // Clearing the table first leaves exactly one user-info row after the insert
                    // below.
                    Con.exeSQLQuery("Delete * From  tblVATDBUserInfo");
                    // Each value goes through Txt, so an embedded single quote cannot end the SQL
                    // literal early.
                    vReg = "Insert Into tblVATDBUserInfo (cProdName,cSystemID,cName,cUserName,cContactNo,cLicKey) Values('Bravetix e-MVAT','"+Txt(BravetixProductID)+"','"+ Txt(tName) + "','" + Txt(tContactNo) + "','" + Txt(tUserName) + "','" + Txt(tArrResult[6]) + "')";
                    Con.exeSQLQuery(vReg);

                    // Runs last, after the flags and the stored row reflect the new registration.
                    Program.CheckLock(nRegisterForTheYear);
                }
            }
        }

        /// <summary>
        /// Follows the same flow as RegSoft(), but through the renew dialog. tProdId and tLicId
        /// start as the fixed product ID and vLicKey and are passed by ref. Their returned values
        /// are not read here, and ShowForRenew is not read either.
        /// </summary>
        public void RegSoft(bool ShowForRenew)
        {
            KDKWIN.ClsInfo cls = new KDKWIN.ClsInfoClass();


            string vResult;
            string tLicKey = "";
            string vReg;

            tLicKey = UpdateArguments();
            if (tLicKey == "") tLicKey = "VATKDK107|||||||||||||";

            string[] tArrResult;

            string tProdId = "VATKDK107";
            string tLicId = vLicKey;

            vResult = cls.ShowRenewFeature("Bravetix e-MVAT",BravetixProductID,tLicKey,ref tProdId,ref tLicId);
            if (vResult != "")
            {
                tArrResult = vResult.Split('|');

                if (tArrResult[0] == "True")
                {
                    string tContactNo = tArrResult[9];
                    string tName = tArrResult[8];
                    string tUserName = tArrResult[10];

                    nRegisterForTheYear = Convert.ToInt32(tArrResult[1]);

                    IsRegister = true;
                    IsRegisterYearWise = true;
                    Interaction.SaveSetting("KDK Software\\Bravetix eMVAT", "Registration", "RegKey", tArrResult[6]);

                    Con.exeSQLQuery("Delete * From  tblVATDBUserInfo");
                    vReg = "Insert Into tblVATDBUserInfo (cProdName,cSystemID,cName,cUserName,cContactNo,cLicKey) Values('Bravetix e-MVAT','" + Txt(BravetixProductID) + "','" + Txt(tName) + "','" + Txt(tContactNo) + "','" + Txt(tUserName) + "','" + Txt(tArrResult[6]) + "')";
                    Con.exeSQLQuery(vReg);

                    Program.CheckLock(nRegisterForTheYear);
                }
            }

        }

        public static void LoadCombo(ComboBox comboBox, string sourceString)
        {
            string[] sourceItems;

            // A trailing separator yields an empty last item; for example, "A|B|" adds "A", "B"
            // and "".
            sourceItems = sourceString.Split('|');
            comboBox.Items.Clear();
            comboBox.Items.AddRange(sourceItems);
        }

        public void fillCityCombo(ComboBox vCmbState, ComboBox vCmbCity)
        {
            // A SelectedValue whose text is the DataRowView type name means the combo is handing
            // back a whole row rather than an ID, so no filter is built from it.
            if (vCmbState.SelectedValue.ToString() != "System.Data.DataRowView")
            {
                vCmbCity.DataSource = null;
                DataView view = new DataView();
                // The value is inserted unquoted, so it must be numeric; for example, 5 gives
                // "nStateID=5".
                view.RowFilter = "nStateID=" + vCmbState.SelectedValue.ToString();
                vCmbCity.DataSource = view;
                vCmbCity.DisplayMember = "CityName";
                vCmbCity.ValueMember = "nCityID";
            }
        }


        /// <summary>
        /// A null input is returned as null. Otherwise each single quote is doubled, so O'Neil
        /// becomes O''Neil.
        /// </summary>
        public static string Txt(string cText)
        {
            if (cText == null) return cText;
            return cText.Replace("'", "''").Replace("\\","\\");
        }
    }
}
