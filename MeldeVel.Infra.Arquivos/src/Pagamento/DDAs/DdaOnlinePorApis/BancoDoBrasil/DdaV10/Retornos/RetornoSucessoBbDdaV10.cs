/*
 * Success answer of the DDA query: the payer's document and person type, the paging data and the
 * list of titles due, each of which becomes a DDA transaction.
 */
using System;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.DdaOnlinePorApis.BancoDoBrasil.DdaV10.Retornos
{
    public class RetornoSucessoBbDdaV10
    {
        public string NumeroIdentificadorPagador { get; set; }
        public string CodigoTipoPessoaPagador { get; set; }
        public string IndicadorContinuidade { get; set; }
        public DateTime DataVencimentoInicial { get; set; }
        public DateTime DataVencimentoIFinal { get; set; }
        public int CodigoEstadoObrigacao { get; set; }
        /// <summary>
        /// Saved as the next NrUltimoRegistro, so the following query continues from here.
        /// </summary>
        public int NumeroProximoRegistro { get; set; }
        public int QuantidadeListaTitulo { get; set; }
        public List<TituloRetornoDda> ListaTitulo { get; set; }
    }
}
