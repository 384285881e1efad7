/*
 * Names GetNet's adjustment codes "01" to "13" as string constants, the same codes that
 * ObterTipoDeAjuste and ObterMotivosDeAjuste in TabelasDaGetNet return.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.GetNet
{
    public class TipoDeAjusteGetNet
    {
        /// <summary>
        /// AjusteCredito and AjusteDebito both hold "01", because the tables have one code, "Ajuste
        /// à crédito ou à débito", for either direction; a value alone cannot tell the two names
        /// apart.
        /// </summary>
        public const string AjusteCredito = "01";
        public const string AjusteDebito = "01";
        public const string AjusteDebitoAluguel = "02";
        public const string Cancelamento = "03";
        public const string Chargeback = "04";
        public const string RecargaTelecom = "05";
        public const string Bilhetagem = "06";
        public const string ConsultaSerasa = "07";
        public const string AluguelDeVerticais = "08";
        public const string CargaERecargaCartaoPrivatePrePago= "09";
        public const string ManutencaoDeCartao = "10";
        public const string VendadeCartao = "11";
        public const string CancelamentocomMotivoDeEstorno = "12";
        public const string RecargaComCartao = "13";

    }
}
