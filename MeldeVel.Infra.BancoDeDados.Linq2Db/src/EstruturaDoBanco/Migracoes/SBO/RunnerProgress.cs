namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;


/// <summary>
/// Progress of a run, read as Current out of Total steps.
/// </summary>
public class RunnerProgress
{
    /// <summary>
    /// Atual execução da task
    /// </summary>
    public int Current { get; set; }

    /// <summary>
    /// Descrição task
    /// </summary>
    public string Description { get; set; }

    /// <summary>
    /// Total de execução da task
    /// </summary>
    public int Total { get; set; }
}
