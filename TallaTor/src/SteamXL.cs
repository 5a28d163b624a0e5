/*
 * Exposes ISteamXL to COM clients. STEAMPT turns a pressure and temperature into an integer region
 * using one SteamLib object, then passes both inputs, that region and the caller's arguments to a
 * second SteamLib object for the value. Every other method returns the text "#DEMO" whatever its
 * input. The static register and unregister hooks add and remove registry keys under the class's
 * CLSID, and both build their key paths through one shared helper.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Text;

namespace TallaTor
{
    /// <summary>
    /// ClassInterfaceType.None means no class interface is generated, so COM clients reach these
    /// members through ISteamXL. The Guid becomes the CLSID that GetSubKeyName reads back from
    /// type.GUID.
    /// </summary>
    [Guid("3D738743-E705-4024-AE55-86655CA75E60")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(EventSteamXL))]
    [ComVisible(true)]
    public class SteamXL: ISteamXL
    {
        /// <summary>
        /// Both SteamLib objects are created once per SteamXL instance and are reused by every
        /// STEAMPT call on that instance.
        /// </summary>
        SteamLib.PropertyCalculator Calculator = new SteamLib.PropertyCalculator();
        SteamLib.IAPWSIF97 NewIAPWS97 = new SteamLib.IAPWSIF97();
        public SteamXL()
        {
        }
        public double STEAMPT(double pressure, double temperature, int Method, [Optional] int Maxwell, string propertyID, double lightlamda = 0.5893)
        {
            // The region is computed from pressure and temperature alone, before propertyID is
            // looked at. It must then be passed to PropertyCalc together with those same two
            // inputs.
            int Region = NewIAPWS97.IAPWSIF97Calc(pressure, temperature);
            return Calculator.PropertyCalc(pressure, temperature, Region, propertyID, Method, Maxwell, lightlamda);
        }

        public string STEAMPH(double pressure, double enthalpy, int Method, int Maxwell, string propertyID, double lightlamda = 0.5893)
        {
            return "#DEMO";
        }

        public string STEAMPS(double pressure, double entropy, int Method, int Maxwell, string propertyID, double lightlamda = 0.5893)
        {
            return "#DEMO";

        }

        public string STEAMPU(double pressure, double intenergy, int Method, int Maxwell, string propertyID, double lightlamda = 0.5893)
        {
            return "#DEMO";

        }

        public string STEAMPV(double pressure, double volume, int Method, int Maxwell, string propertyID, double lightlamda = 0.5893)
        {
            return "#DEMO";

        }



        public string STEAMTH(double temperature, double enthalpy, int Method, int Maxwell, string propertyID, double lightlamda = 0.5893)
        {
            return "#DEMO";
        }


        public string STEAMTS(double temperature, double entropy, int Method, int Maxwell, string propertyID, double lightlamda = 0.5893)
        {
            return "#DEMO";
        }


        public string STEAMTU(double temperature, double intenergy, int Method, int Maxwell, string propertyID, double lightlamda = 0.5893)
        {
            return "#DEMO";
        }


        public string STEAMTV(double temperature, double volume, int Method, int Maxwell, string propertyID, double lightlamda = 0.5893)
        {
            return "#DEMO";
        }


        public string STEAMHS(double enthalpy, double entropy, int Method, int Maxwell, string propertyID, double lightlamda = 0.5893)
        {
            return "#DEMO";
        }


        public string STEAMP(double pressure, int Method, int Maxwell, string propertyID, double lightlamda = 0.5893)
        {
            return "#DEMO";
        }


        public string STEAMT(double temperature, int Method, int Maxwell, string propertyID, double lightlamda = 0.5893)
        {
            return "#DEMO";
        }

        public string STEAMPX(double pressure, double quality, int Method, int Maxwell, string propertyID, double lightlamda = 0.5893)
        {
            return "#DEMO";
        }

        public string STEAMTX(double temperature, double quality, int Method, int Maxwell, string propertyID, double lightlamda = 0.5893)
        {
            return "#DEMO";
        }

        [ComRegisterFunction]
        public static void RegisterFunction(Type type)
        {
            // Creates the Programmable subkey and closes the returned handle at once, since only
            // the key's existence is needed.
            Registry.ClassesRoot.CreateSubKey(GetSubKeyName(type, "Programmable")).Close();
            // The key is opened writable, and this step expects InprocServer32 to already exist
            // under the CLSID key.
            RegistryKey key = Registry.ClassesRoot.OpenSubKey(GetSubKeyName(type, "InprocServer32"), true);
            // The empty name sets the key's default value, here the full path to mscoree.dll in
            // the system directory, such as C:\Windows\system32\mscoree.dll.
            key.SetValue("", Environment.SystemDirectory + @"\mscoree.dll", RegistryValueKind.String);
            key.Close();
        }

        [ComUnregisterFunction]
        public static void UnregisterFunction(Type type)
        {
            // Passing false means a missing Programmable key raises no exception. InprocServer32
            // is left untouched here.
            Registry.ClassesRoot.DeleteSubKey(GetSubKeyName(type, "Programmable"), false);
        }

        /// <summary>
        /// For this class's GUID and "Programmable" it returns
        /// CLSID\{3D738743-E705-4024-AE55-86655CA75E60}\Programmable. ToUpper changes only the hex
        /// letters, and the braces are added here because Guid.ToString() with no format produces
        /// none.
        /// </summary>
        private static string GetSubKeyName(Type type, string subKeyName)
        {
            StringBuilder s = new StringBuilder();
            s.Append(@"CLSID\{");
            s.Append(type.GUID.ToString().ToUpper());
            s.Append(@"}\");
            s.Append(subKeyName);
            return s.ToString();
        }
    }
}
