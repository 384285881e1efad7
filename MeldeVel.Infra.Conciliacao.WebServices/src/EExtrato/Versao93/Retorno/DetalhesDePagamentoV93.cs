/*
 * Holds one payment entry of the V9.03 statement response, with all fields as text and
 * pagamentosV9 holding entries of the same type. RetornoEExtratoV93 reads that list from the
 * pagamentos member of each success page and records every entry as a sale cancellation. It parses
 * valorBruto, valorLiquido, valorAdministracao and valorAntecipacao as decimals, and dataVenda and
 * dataPagamento as yyyyMMdd dates.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.EExtrato.Versao93.Retorno
{
    public class DetalhesDePagamentoV93
    {
        public List<DetalhesDePagamentoV93> pagamentosV9 { get; set; }

        public string dataVenda { get; set; }

        public string nsu { get; set; }

        public string autorizacao { get; set; }

        public string plano { get; set; }

        public string rede { get; set; }

        public string bandeira { get; set; }

        public string produto { get; set; }

        public string numeroLote { get; set; }

        public string areaCliente { get; set; }

        public string banco { get; set; }

        public string agencia { get; set; }

        public string conta { get; set; }

        public string codigoLojaErp { get; set; }

        public string codigoEstabelecimento { get; set; }

        public string valorBruto { get; set; }

        public string taxaAdministracao { get; set; }

        public string valorAdministracao { get; set; }

        public string taxaAntecipacao { get; set; }

        public string valorAntecipacao { get; set; }

        public string modoCaptura { get; set; }

        public string horaVenda { get; set; }

        public string tid { get; set; }

        public string dataPagamento { get; set; }

        public string valorLiquido { get; set; }

        public string valorPago { get; set; }

        public string codigoProduto { get; set; }

        /// <summary>
        /// Read as the installment number: a missing value counts as 1, and a value parsed as zero
        /// or less becomes 1 for NumeroDeParcelas.
        /// </summary>
        public string parcela { get; set; }

        public string status { get; set; }
    }
}
