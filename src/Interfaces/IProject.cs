/*
 * Contract for any object that holds a readable and writable Project from Rensatix.Settings.
 */
using System.Windows.Forms;

using Rensatix.Properties;

using Rensatix.Settings;
using Rensatix.Interfaces;
using Rensatix.Elements;
using Rensatix.Items;
using Rensatix.Panels;

using SnmpSharpNet;

namespace Rensatix.Interfaces
{
    public interface IProject
    {
        Rensatix.Settings.Project Project { get; set; }
    }
}
