/*
 * Information-type codes 1 and 2; default zero names no member.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBradesco.Enumeradores
{
    public enum TipoDeInformacaoBradesco
    {
        EmpresaBancoNaoValida = 1,
        BancoValidaInformacao = 2
    }
}
