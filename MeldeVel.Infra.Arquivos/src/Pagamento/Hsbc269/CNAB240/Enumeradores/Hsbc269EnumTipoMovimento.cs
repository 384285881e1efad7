/*
 * Movement types coded 0, 3 and 9, with Inclusao at 0 as the default.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Hsbc269.CNAB240.Enumeradores
{
    public enum Hsbc269EnumTipoMovimento
    {
        Inclusao = 0,
        Extorno = 3,
        ExclusaoAgendamento = 9
    }
}
