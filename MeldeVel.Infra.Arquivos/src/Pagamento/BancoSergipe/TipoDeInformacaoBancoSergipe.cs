/*
 * Information-type codes 1 and 2; zero, the default, is unnamed.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.BancoSergipe
{
    public enum TipoDeInformacaoBancoSergipe
    {
        EmpresaBancoNaoValida = 1,
        BancoValidaInformacao = 2
    }
}
