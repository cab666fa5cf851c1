/*
 * Declares internal contracts for configured values: IValueConfig holds the current and default
 * values as object, a description, a read-only flag, a change event and tag links to a BaseConfig
 * and a Setting. IValueLimit adds integer minimum, maximum, increment and decimal-point settings.
 */
using System.ComponentModel;

namespace Rensatix.Interfaces
{
    internal interface IValueConfig
    {

        // Value
        object Value { get; set; }

        // ValueDefault
        object ValueDefault { get; set; }


        // Description
        string Description { get; set; }

        // ReadOnly
        bool ReadOnly { get; set; }

        // ValueChanged

        event PropertyChangedEventHandler ValueChanged;


        // TagPropName
        string TagPropName { get; set; }

        // TagSubName
        string TagSubName { get; set; }

        // TagConfig
        Devices.BaseConfig TagConfig { get; set; }

        // TagSetting
        Settings.Setting TagSetting { get; set; }

    }

    internal interface IValueLimit
    {

        // MinVal
        int MinVal { get; set; }

        // MaxVal
        int MaxVal { get; set; }

        // IncVal
        int IncVal { get; set; }

        // DecPoint
        int DecPoint { get; set; }

    }

    /// <summary>
    /// IValueConfig declares its own Description, so a class implementing both interfaces satisfies
    /// them with one property unless it implements them explicitly.
    /// </summary>
    internal interface IDescription
    {

        // Description
        string Description { get; set; }

    }

}
