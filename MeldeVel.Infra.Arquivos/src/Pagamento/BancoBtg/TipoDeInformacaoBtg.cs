/*
 * Information-type codes 1 and 2; zero, the default, has no name.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBtg
{
    public enum TipoDeInformacaoBtg
    {
        EmpresaBancoNaoValida = 1,
        BancoValidaInformacao = 2
    }
}
