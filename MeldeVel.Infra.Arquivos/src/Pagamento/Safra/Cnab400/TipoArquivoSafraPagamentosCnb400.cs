/*
 * Labels that name Safra CNAB 400 payment files RETORNO or REMESSA.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Safra.Cnab400
{
    public class TipoArquivoSafraPagamentosCnb400
    {
        public const string Retorno = "RETORNO";
        public const string Remessa = "REMESSA";
    }
}
