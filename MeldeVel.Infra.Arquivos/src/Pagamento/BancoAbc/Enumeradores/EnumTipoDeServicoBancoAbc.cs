/*
 * Service-type codes; each member's integer value is the code itself.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.BancoAbc.Enumeradores
{
    public enum EnumTipoDeServicoBancoAbc
    {
        BloquetoEletronico = 3,
        PagamentoFornecedor = 20,
        PagamentoDeContaETributos = 22,
        PagamentoDeSalario = 30
    }
}
