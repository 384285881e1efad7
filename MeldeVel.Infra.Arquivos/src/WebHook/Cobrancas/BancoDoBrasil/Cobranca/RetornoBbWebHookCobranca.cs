/*
 * Describes one Banco do Brasil billing webhook record. Nothing is parsed here: the dates stay as
 * strings, the amounts are decimal, and the agreement, wallet, write-off, scheduling and boleto
 * mode codes are integers. The lowercase property names are kept exactly as written, and callers
 * convert the date strings themselves.
 */
namespace MeldeVel.Infra.Arquivos.WebHook.Cobrancas.BancoDoBrasil.Cobranca
{

    public class RetornoBbWebHookCobranca
    {
        public string id { get; set; }
        public string dataRegistro { get; set; }
        public string dataVencimento { get; set; }
        public decimal valorOriginal { get; set; }
        public decimal valorPagoSacado { get; set; }
        public int numeroConvenio { get; set; }
        public int numeroOperacao { get; set; }
        public int carteiraConvenio { get; set; }
        public int variacaoCarteiraConvenio { get; set; }
        public int codigoEstadoBaixaOperacional { get; set; }
        public string dataAgendamento { get; set; }
        public int instituicaoAgendamento { get; set; }
        public int canalAgendamento { get; set; }
        public int codigoModalidadeBoleto { get; set; }
    }

}
