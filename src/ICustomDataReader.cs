using System.Collections.Generic;

namespace Sellevia.DataIntegrity.GenericDataSource
{
    /// <summary>
    /// Readers are used in order: Initialize, Connect, GetColumnNames, then HasMoreRows and
    /// GetNextRow until no rows remain.
    /// </summary>
    public interface ICustomDataReader
    {
        /// <summary>
        /// Initializes the data reader
        /// </summary>
        /// <param name="parameters">
        /// Dictionary of any configuration parameters passed from specification file
        /// Can be used to establish connection for dataminer class
        /// </param>
        void Initialize(IDictionary<string, string> parameters);

        /// <summary>
        /// Establishes connection with the data source
        /// </summary>
        void Connect();

        /// <summary>
        /// Returns array of column names from the table name specified in the specification file
        /// </summary>
        /// <returns>Sequence of column names</returns>
        string[] GetColumnNames();

        /// <summary>
        /// Return whether we have processed all rows or more rows available
        /// </summary>
        /// <returns>True if more rows are available</returns>
        bool HasMoreRows();

        /// <summary>
        /// Returns one row's values; call only after HasMoreRows reports true.
        /// </summary>
        string[] GetNextRow();

        /// <summary>
        /// Stops work in progress for this reader.
        /// </summary>
        void Cancel();

        /// <summary>
        /// Releases the connection opened by Connect.
        /// </summary>
        void Disconnect();
    }
}
