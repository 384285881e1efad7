/*
 * Movement-instruction codes set explicitly to 0, 55 and 99; casting gives these numbers.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Hsbc.CNAB240.Enumeradores
{
    public enum HsbcEnumCodigoInstrucaoMovimento
    {
        Inclusao = 0,
        InclusaoComBloqueio = 55,
        Exclusao = 99
    }
}
