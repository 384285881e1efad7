/*
 * File direction codes, Remessa 1 and Retorno 2; no member has the value 0.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Safra.Cnab400
{
    public enum EnumTipoArquivoSafraPagamentosCnb400
    {
        Remessa = 1,
        Retorno = 2
    }
}
