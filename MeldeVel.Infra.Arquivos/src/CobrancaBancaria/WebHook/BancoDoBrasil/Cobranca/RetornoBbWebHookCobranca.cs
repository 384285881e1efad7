/*
 * Holds one charge notification from the bank webhook as a JSON-shaped object. Lowercase property
 * names mirror the payload keys, amounts are decimals, and codes and agreement numbers are ints.
 * Dates stay as strings, so any date parsing or formatting is up to the reader.
 */
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;
using Newtonsoft.Json;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.WebHook.BancoDoBrasil.Cobranca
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
