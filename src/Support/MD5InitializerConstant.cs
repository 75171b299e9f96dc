/*
 * Names the four standard MD5 starting register words, A through D, as enum members.
 */
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Net.Http.Headers;
using System.Text.Json;
using System.Windows;
using System.Windows.Controls;

namespace BRALEVAN.Support
{
    /// <summary>
    /// The uint base type lets values above int.MaxValue, such as B and C, fit.
    /// </summary>
    public enum MD5InitializerConstant : uint
    {
        A = 0x67452301,
        B = 0xefcdab89, 
        C = 0x98badcfe,
        D = 0x10325476
    }

}
