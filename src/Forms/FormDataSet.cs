using System.Data;

namespace Rensatix.Forms
{
    /// <summary>
    /// Data set of the device list export form
    /// </summary>
    public class FormDataSet : DataSet
    {
        public FormDataSet()
        {
            // Fixed name, used as the root element when the set is written as XML.
            DataSetName = "FormDataSet";
        }
    }
}
