// Stand-in for DevExpress' RepositoryItem (added by 002): designer code casts an editor's Properties to
// ISupportInitialize for BeginInit/EndInit, which the stand-in's RepositoryItem already has.
using System.ComponentModel;

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItem : ISupportInitialize { }
}
