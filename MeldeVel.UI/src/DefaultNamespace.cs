/*
 * Supplies one format pattern with a {0} slot, used for both table names and field names.
 */
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;

namespace MeldeVel.UI
{
    public class DefaultNamespace : IDefaultNamespace
    {
        public string TableNameBase { get { return "IV_IB_{0}"; } }
        public string FieldName { get { return "IV_IB_{0}"; } }
    }
}
