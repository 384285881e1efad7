/*
 * Two-digit commitment-type codes held as strings, so values such as "01" and "06" keep their
 * leading zero.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Caixa.CNAB240
{
    public class CaixaTipoCompromisso
    {
        public const string Pagamentfornecedor = "01";
        public const string PagamentoDeSalario = "02";
        public const string Autopagamento = "03";
        public const string SalarioAmpliacaoDeBase = "06";
        public const string DebitoEmConta = "11";
    }
}
