/*
 * Helpers that turn nullable numbers into text, writing zero for null.
 */
using Microsoft.Data.Sqlite;
using System.Windows;

namespace DaldaLin.DB
{
    public abstract class Tba_Base
    {
        /// <summary>
        /// Example: null gives "0", 42 gives "42".
        /// </summary>
        protected string NullToZeroStr(long? val)
        {
            if (val == null)
            {
                return "0";
            }
            else
            {
                return val.ToString();
            }
        }
        /// <summary>
        /// Example: null gives "0.0", 1.5 gives "1.5".
        /// </summary>
        protected string NullToZeroStr(double? val)
        {
            if (val == null)
            {
                return "0.0";
            }
            else
            {
                // SQL text needs a point as the decimal separator, whatever the current culture.
                return val.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
        }
    }
}
