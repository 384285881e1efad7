/*
 * Movement types coded 0, 5 and 9; Inclusao, at 0, is the default value.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Hsbc.CNAB240.Enumeradores
{
    public enum HsbcEnumTipoMovimento
    {
        Inclusao = 0,
        InclusaoComBloqueio = 5,
        ExclusaoAgendamento = 9
    }
}
