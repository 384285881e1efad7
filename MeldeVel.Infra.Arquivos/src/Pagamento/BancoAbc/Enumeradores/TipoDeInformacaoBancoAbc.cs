/*
 * Information-type codes 1 and 2; no member is zero, the default.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.BancoAbc.Enumeradores
{
    public enum TipoDeInformacaoBancoAbc
    {
        EmpresaBancoNaoValida = 1,
        BancoValidaInformacao = 2
    }
}
