/*
 * Declares one public static int field, BOOLEAN, left at its default.
 */
using BRALEVAN.Support;
namespace BRALEVAN.MetaData
{
    public class HDTypes
    {
        public static int BOOLEAN;
    }
}
