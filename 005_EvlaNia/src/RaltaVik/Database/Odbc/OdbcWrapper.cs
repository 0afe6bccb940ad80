/*
 * Lists ODBC data sources by allocating a native environment handle, calling SqlDataSources with
 * Next until it reports an error or no more data, and then freeing the handle. Each entry pairs a
 * data source name with its driver name. Exact duplicate pairs are dropped, and when noSingletons
 * is set, entries whose driver name contains "Microsoft Excel" are skipped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace RaltaVik.Database.Odbc
{
    public class OdbcWrapper
    {
        /// <summary>
        ///     Return the list of ODBC data sources.
        /// </summary>
        /// <returns> List of ODBC data sources </returns>
        public static DataSource[] GetDataSources(bool noSingletons)
        {
            List<DataSource> dataSources = new List<DataSource>();

            IntPtr henv = IntPtr.Zero;
            // If the environment cannot be allocated, the result is an empty array.
            if (NativeMethods.SqlReturn.Error != NativeMethods.SqlAllocEnv(ref henv))
            {
                // The two buffers are reused for every entry, and their capacities are passed as
                // their lengths.
                StringBuilder strServer = new StringBuilder(33);
                int serverLen = 0;
                StringBuilder strDriver = new StringBuilder(300);
                int driverLen = 0;

                while (true)
                {
                    var ret = NativeMethods.SqlDataSources(henv, NativeMethods.SqlFetch.Next,
                                strServer, strServer.Capacity, ref serverLen,
                                strDriver, strDriver.Capacity, ref driverLen);
                    if (ret == NativeMethods.SqlReturn.Error || ret == NativeMethods.SqlReturn.NoData)
                        break;

                    var server = strServer.ToString();
                    var driver = strDriver.ToString();

                    if (!dataSources.Any(dataSource => server == dataSource.Name && driver == dataSource.DriverName))
                    {
                        if (noSingletons && driver.Contains("Microsoft Excel"))
                        {
                            continue;
                        }

                        dataSources.Add(new DataSource(server, driver));
                    }
                }
                NativeMethods.SqlFreeEnv(henv);
            }
            return dataSources.ToArray();
        }
    }
}
