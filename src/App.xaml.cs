/*
 * Adds one public string field to the WPF application class.
 */
using System.Windows;

namespace mems_fx3lp
{
    public partial class App : Application
    {
        /// <summary>
        /// Public and never initialized here, so it is null until assigned.
        /// </summary>
        public string selected;
    }
}
