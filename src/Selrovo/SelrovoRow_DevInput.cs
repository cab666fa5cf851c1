/*
 * Maps a four-cell row onto typed properties, each kept as text in its own cell. The numbers are
 * read back with int.Parse, so reading DevIdx, PinIdx or Enabled throws while that cell still
 * holds its initial empty text.
 */
namespace Rensatix.Selrovo
{
    public class SelrovoRow_DevInput : SelrovoRow
    {

        private const int idx_DevIdx = 0;
        private const int idx_PinIdx = 1;
        private const int idx_Description = 2;
        private const int idx_Enabled = 3;

        public SelrovoRow_DevInput()
            : base(4)
        {
        }

        public int DevIdx
        {
            get { return int.Parse(Cols[idx_DevIdx].ColText); }
            set
            {
                Cols[idx_DevIdx].ColText = value.ToString();
            }
        }

        public int PinIdx
        {
            get { return int.Parse(Cols[idx_PinIdx].ColText); }
            set
            {
                Cols[idx_PinIdx].ColText = value.ToString();
            }
        }

        public string Description
        {
            get { return Cols[idx_Description].ColText; }
            set
            {
                Cols[idx_Description].ColText = value;
            }
        }

        public bool Enabled
        {
            // True only when the cell parses to 1; "0" or any other number gives false.
            get { return int.Parse(Cols[idx_Enabled].ColText) == 1 ? true : false; }
            set
            {
                Cols[idx_Enabled].ColText = value ? "1" : "0";
            }
        }
    }
}
