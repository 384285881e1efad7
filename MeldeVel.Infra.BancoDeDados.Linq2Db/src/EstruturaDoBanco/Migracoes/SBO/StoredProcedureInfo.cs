namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;


/// <summary>
/// Pairs a procedure name with the file holding its script.
/// </summary>
public class StoredProcedureInfo
{
    /// <summary>
    /// Nome da StoredProcedure
    /// </summary>
    public string StoredProcedureName { get; set; }

    /// <summary>
    /// Nome do Arquivo que Contem a SP
    /// </summary>
    public string StoredProcedureFileName { get; set; }
}
