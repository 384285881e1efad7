/*
 * Gives IV_IB_{0} as the format for both table names and field names.
 */
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;

namespace MeldeVel.Service;

public class DefaultNamespace : IDefaultNamespace
{
    public string TableNameBase => "IV_IB_{0}";
    public string FieldName => "IV_IB_{0}";
}
