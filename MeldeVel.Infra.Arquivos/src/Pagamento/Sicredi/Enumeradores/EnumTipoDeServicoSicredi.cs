/*
 * Service-type codes, all set explicitly: 3, 20, 22 and 30.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Sicredi.Enumeradores
{
    public enum EnumTipoDeServicoSicredi
    {
        BloquetoEletronico=03,
        PagamentoFornecedor=20,
        PagamentoDeContaETributos=22,
        PagamentoDeSalario=30
    }
}
