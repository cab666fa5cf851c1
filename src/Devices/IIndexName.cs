namespace Rensatix.Devices
{
    // for index and Name propriety
    interface IIndexName
    {
        /// <summary>
        /// Both get and set are part of the contract for implementers.
        /// </summary>
        string IndexName { get; set; }
    }
}
