namespace Rensatix.Devices
{
    #region USING DIRECTIVES

    using System;


    #endregion
    /// <summary>
    /// Exception thrown, when a bad parameter is passed and connection already opened
    /// </summary>
    public class BadConSnmp3Exception : BadConSnmpException
    {
        #region Constructors
        /// <summary>
        /// Constructs a new BadConSnmp3Exception.
        /// </summary>
        public BadConSnmp3Exception() : base()
        {

        }

        #endregion
    }
}
