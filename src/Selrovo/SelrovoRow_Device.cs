/*
 * Treats a four-column row as a device record, mapping each named string property to one fixed
 * column of the inherited Cols.
 */
namespace Rensatix.Selrovo
{
    public class SelrovoRow_Device:SelrovoRow
    {
        /// <summary>
        /// Indexes 0 to 3 match the four columns requested from the base constructor; a new column
        /// needs both a new index and a larger count there.
        /// </summary>
        private const int idx_SelrovoId=0;
        private const int idx_ConnId=1;
        private const int idx_SelrovoProduct=2;
        private const int idx_SelrovoDescription=3;


        public SelrovoRow_Device():
            base (4)
        {}

        public string SelrovoId
        {
            set
            {
                Cols[idx_SelrovoId].ColText = value;
            }

            get
            {
                return Cols[idx_SelrovoId].ColText;
            }

        }

        public string ConnId
        {
            set
            {
                Cols[idx_ConnId].ColText = value;
            }

            get
            {
                return Cols[idx_ConnId].ColText;
            }

        }
        public string SelrovoProduct
        {
            set
            {
                Cols[idx_SelrovoProduct].ColText = value;
            }

            get
            {
                return Cols[idx_SelrovoProduct].ColText;
            }

        }
        public string SelrovoDescription
        {
            set
            {
                Cols[idx_SelrovoDescription].ColText = value;
            }

            get
            {
                return Cols[idx_SelrovoDescription].ColText;
            }

        }

        /// <summary>
        /// Returns an empty string for every row; no column values are read.
        /// </summary>
        public string CreateString()
        {
            return "";
        
        }


    }



}
