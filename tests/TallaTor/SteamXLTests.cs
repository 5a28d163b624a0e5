/*
 * Calls the TallaTor add-in through its ISteamXL interface to check one IF97 point and the demo
 * result for another input pair, then runs the COM registration hooks and checks that they add and
 * remove a Programmable key under the class's CLSID in the registry.
 */
using Microsoft.Win32;
using TallaTor;
using Xunit;

namespace SteamXL.Tests
{
    public class SteamXLTests
    {
        [Fact]
        public void SteampTGivesTheIf97PropertyThroughTheInterface()
        {
            ISteamXL addIn = new TallaTor.SteamXL();

            // IF97 Table 5: region 1 at 3 MPa, 300 K.
            Assert.Equal(115.331273, addIn.STEAMPT(3, 300, 0, 1, "h"), 6);
            // Precision counts decimal places, 6 for h and 11 for v; the optional last argument is
            // the wavelength, as in the pane's formulas.
            Assert.Equal(0.00100215168, addIn.STEAMPT(3, 300, 0, 1, "v", 0.5893), 11);
        }

        [Fact]
        public void OtherInputPairsStayInDemo()
        {
            ISteamXL addIn = new TallaTor.SteamXL();

            Assert.Equal("#DEMO", addIn.STEAMPH(3, 115.331273, 0, 1, "t"));
        }

        [Fact]
        public void RegistrationAddsAndRemovesTheProgrammableKey()
        {
            // The key is the type's GUID, upper-cased and wrapped in braces.
            string clsid = @"CLSID\{" + typeof(TallaTor.SteamXL).GUID.ToString().ToUpper() + "}";
            // The registration tool creates InprocServer32 before it calls the register function.
            Registry.ClassesRoot.CreateSubKey(clsid + @"\InprocServer32").Close();
            try
            {
                TallaTor.SteamXL.RegisterFunction(typeof(TallaTor.SteamXL));
                using (RegistryKey programmable = Registry.ClassesRoot.OpenSubKey(clsid + @"\Programmable"))
                {
                    Assert.NotNull(programmable);
                }

                // Unregistering must remove the Programmable key again.
                TallaTor.SteamXL.UnregisterFunction(typeof(TallaTor.SteamXL));
                using (RegistryKey programmable = Registry.ClassesRoot.OpenSubKey(clsid + @"\Programmable"))
                {
                    Assert.Null(programmable);
                }
            }
            finally
            {
                // Deletes the whole CLSID tree whether or not the asserts passed; false keeps an
                // already missing key from throwing.
                Registry.ClassesRoot.DeleteSubKeyTree(clsid, false);
            }
        }
    }
}
