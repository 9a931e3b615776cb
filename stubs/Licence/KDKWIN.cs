// Stand-in for the licence component KDKWIN (kdkwin.dll, a COM server registered with regsvr32),
// which cannot be had here. It derives a system id from this machine; it never accepts a key and its
// registration and renewal dialogs register nothing, so the program runs as "Demo Version".
using System;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace KDKWIN
{
    public interface ClsInfo
    {
        string GetSystemID();
        string CheckKey(string vLicKey, string vSystemID, ref string vProduct);
        string ShowRegistration(string vProductName, string vSystemID, string vArguments);
        string ShowRenewFeature(string vProductName, string vSystemID, string vArguments, ref string vProduct, ref string vLicKey);
    }

    public class ClsInfoClass : ClsInfo
    {
        public string GetSystemID()
        {
            string seed = Environment.MachineName + "|" + Environment.ProcessorCount + "|" + Environment.OSVersion.Platform;
            try { seed += "|" + System.IO.File.ReadAllText("/etc/machine-id").Trim(); } catch (Exception) { }
            byte[] hash = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(seed));
            return BitConverter.ToString(hash, 0, 8).Replace("-", "");
        }

        // No key is valid here: an empty result is the refusal the callers check for.
        public string CheckKey(string vLicKey, string vSystemID, ref string vProduct)
        {
            return "";
        }

        public string ShowRegistration(string vProductName, string vSystemID, string vArguments)
        {
            MessageBox.Show("System ID : " + vSystemID + "\nThe licence server cannot be reached: this copy stays unregistered (Demo Version).", vProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return "";
        }

        public string ShowRenewFeature(string vProductName, string vSystemID, string vArguments, ref string vProduct, ref string vLicKey)
        {
            return ShowRegistration(vProductName, vSystemID, vArguments);
        }
    }
}
