/*
 * Declares an internal class that has no fields, methods or other members.
 */
using BRALEVAN.Steps.Common;
using controls = BRALEVAN.UserControls;
using System.Windows;
using System.Windows.Controls;
using BRALEVAN.UserControls;

namespace BRALEVAN.Steps.Common
{
    class JobThread
    {
    }
}
