using System.Data.Common;

namespace MeldeVel.UI.Inicializacao.Migracoes;

/// <summary>The connection string of the current company database.</summary>
public interface IStringDeConexaoCorrente
{
    string StringDeConexao { get; }
    DbConnectionStringBuilder ConnectionStringBuilder { get; set; }
}
