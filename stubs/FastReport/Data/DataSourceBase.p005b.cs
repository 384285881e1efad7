// Stand-in for FastReport.Data: a registered data source (its rows) and the business-object converter flags.
using System.Collections.Generic;

namespace FastReport.Data
{
    public enum BOConverterFlags
    {
        None = 0,
        AllowFields = 1,
        BrowsableOnly = 2
    }

    public partial class DataSourceBase
    {
        public DataSourceBase(string name, List<object> rows)
        {
            Name = name;
            Rows = rows;
        }

        public string Name { get; }

        /// <summary>The registered objects (or DataRows), in order.</summary>
        public List<object> Rows { get; }

        /// <summary>Only enabled sources are printed.</summary>
        public bool Enabled { get; set; }
    }
}
