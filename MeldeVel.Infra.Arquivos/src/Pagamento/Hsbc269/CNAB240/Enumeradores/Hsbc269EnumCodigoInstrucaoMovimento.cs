/*
 * Movement-instruction codes set to 0, 33 and 99; Inclusao, at 0, is the default.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Hsbc269.CNAB240.Enumeradores
{
    public enum Hsbc269EnumCodigoInstrucaoMovimento
    {
        Inclusao = 0,
        EstornoDevolucaoCamaraCentralizada = 33,
        Exclusao = 99
    }
}
