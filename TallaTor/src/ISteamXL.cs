/*
 * Declares the COM-visible contract, with its own fixed interface GUID, that a spreadsheet or
 * other COM client calls to get steam property values. Each of the fourteen methods takes one or
 * two state inputs, followed by the same trailing Method, Maxwell, propertyID and lightlamda
 * arguments.
 */
using System;
using System.Runtime.InteropServices;

namespace TallaTor
{
    /// <summary>
    /// Steam interface contains all available methods.
    /// Prefix for all methods is STEAM.
    /// The suffixes define the input variables.
    /// The first suffix is the first input variable and so on.
    /// </summary>
    [Guid("18D45FDE-CCE0-4A13-A399-56F54EFC260D"), ComVisible(true)]
    public interface ISteamXL
    {
        /// <summary>
        /// Only this method returns a double. Every other method returns a string, so a caller that
        /// uses several of them must accept text results.
        /// </summary>
        double STEAMPT(double pressure, double temperature, int Method, int Maxwell, string propertyID, double lightlamda = 0.5893);
        /// <summary>
        /// The remaining methods share STEAMPT's trailing arguments and their default of 0.5893. A
        /// change to any of them must be made in every declaration here and in SteamXL, which
        /// implements each signature.
        /// </summary>
        string STEAMPH(double pressure, double enthalpy, int Method, int Maxwell, string propertyID, double lightlamda = 0.5893);
        string STEAMPS(double pressure, double entropy, int Method, int Maxwell, string propertyID, double lightlamda = 0.5893);
        string STEAMPU(double pressure, double intenergy, int Method, int Maxwell, string propertyID, double lightlamda = 0.5893);
        string STEAMPV(double pressure, double volume, int Method, int Maxwell, string propertyID, double lightlamda = 0.5893);
        string STEAMTH(double temperature, double enthalpy, int Method, int Maxwell, string propertyID, double lightlamda = 0.5893);
        string STEAMTS(double temperature, double entropy, int Method, int Maxwell, string propertyID, double lightlamda = 0.5893);
        string STEAMTU(double temperature, double intenergy, int Method, int Maxwell, string propertyID, double lightlamda = 0.5893);
        string STEAMTV(double temperature, double volume, int Method, int Maxwell, string propertyID, double lightlamda = 0.5893);
        string STEAMHS(double enthalpy, double entropy, int Method, int Maxwell, string propertyID, double lightlamda = 0.5893);
        /// <summary>
        /// STEAMP and STEAMT take a single state input, unlike the two-input methods around them,
        /// but keep the same trailing arguments.
        /// </summary>
        string STEAMP(double pressure, int Method, int Maxwell, string propertyID, double lightlamda = 0.5893);
        string STEAMT(double temperature, int Method, int Maxwell, string propertyID, double lightlamda = 0.5893);
        string STEAMPX(double pressure, double quality, int Method, int Maxwell, string propertyID, double lightlamda = 0.5893);
        string STEAMTX(double temperature, double quality, int Method, int Maxwell, string propertyID, double lightlamda = 0.5893);


    }
}
