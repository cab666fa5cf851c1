/*
 * Exception type whose PgmText field carries related text, empty unless the thrower sets it.
 */
using System;

namespace Rensatix.Devices
{
    public class BadPgmReadingException : Exception
    {
        public String PgmText = "";

        public BadPgmReadingException()
        {
        }
    }
}
