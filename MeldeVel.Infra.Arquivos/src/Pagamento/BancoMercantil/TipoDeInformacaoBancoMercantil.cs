/*
 * Information-type codes 1 and 2; no member for default zero.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.BancoMercantil
{
    public enum TipoDeInformacaoBancoMercantil
    {
        EmpresaBancoNaoValida = 1,
        BancoValidaInformacao = 2
    }
}
