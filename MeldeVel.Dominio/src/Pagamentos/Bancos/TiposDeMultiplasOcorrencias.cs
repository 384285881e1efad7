/*
 * Choices for handling multiple return occurrences; zero is the unselected default.
 */
namespace MeldeVel.Dominio.Pagamentos.Bancos
{
    public enum TiposDeMultiplasOcorrencias
    {
        NaoSelecionado = 0,
        UsarAPrimeiraOcorrencia = 1,
        UsarUltimaOcorrencia = 2,
        EscolherNoRetorno = 3
    }
}
