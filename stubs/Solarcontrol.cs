// Stands in for the COM licensing control (ProgId "Solar.Solarcontrol"), which is outside code that
// can't be had and needs a licence server behind it. This one always refuses: every copy stays a
// trial, no registration or transfer is accepted and no unlock code is made. Its events never fire.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using Solar;

namespace Stubs
{
    [ProgId("Solar.Solarcontrol"), ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    public class Solarcontrol : Solar.Solarcontrol
    {
        // What RegisterApplication and UnRegisterApp answer: anything but 0 is a failure.
        private const int Refused = -1;

        public string ApplicationName
        {
            get { return Path.GetFileNameWithoutExtension(AppDomain.CurrentDomain.FriendlyName); }
        }

        // No key of the maker's is held here.
        public string ApplicationKey
        {
            get { return string.Empty; }
        }

        public event __Solarcontrol_ComputerHasBeenBackDatedEventHandler ComputerHasBeenBackDated
        {
            add { }
            remove { }
        }

        public event __Solarcontrol_FirstTimeUseEventHandler FirstTimeUse
        {
            add { }
            remove { }
        }

        public void ResetTrial()
        {
        }

        public int RegisterApplication(string Serial, string UnlockKey, string AppName, string ApplicationKey)
        {
            return Refused;
        }

        public int UnRegisterApp()
        {
            return Refused;
        }

        // The serial of this program on this machine: a hash of the name, the key and the machine name.
        public string GenerateSerial(string AppName, string ApplicationKey)
        {
            string text = (AppName ?? this.ApplicationName) + "|" + (ApplicationKey ?? this.ApplicationKey) + "|" + Environment.MachineName;
            using (SHA1 sha = SHA1.Create())
            {
                string hex = BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(text))).Replace("-", "");
                return hex.Substring(0, 4) + "-" + hex.Substring(4, 4) + "-" + hex.Substring(8, 4) + "-" + hex.Substring(12, 4);
            }
        }

        public REGISTERATIONTYPE CheckAppRegistration()
        {
            return REGISTERATIONTYPE.Trial;
        }

        public void ShowRegWindow(Solar.Solarcontrol SolarControlObject, string Caption, string PurchaseURL, string PurchaseButtonCaption, string Message)
        {
        }

        public string TransferLicense(string NewSerial)
        {
            return "Лицензът не може да бъде прехвърлен: няма връзка със сървъра за лицензи.";
        }

        // No code at all, so no typed key can equal it.
        public string GetUnlockCode(string AppSerial, REGISTERATIONTYPE RegisterType, string AppName, string ApplicationKey)
        {
            return null;
        }
    }
}
