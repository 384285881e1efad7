namespace MeldeVel.Infra.Arquivos.ProcessamentoOnline
{
    /// <summary>
    /// A document handed to an online process (boleto, payment, statement, DDA, VAN file, web
    /// hook, credit analysis); each process casts it back to its own kind.
    /// </summary>
    public interface IDocumento
    {
    }
}
