/*
 * Restricts documents to a set of payment means. Each enum value is turned into the stored
 * payment-method code, and the document's code must be among them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros;
using MeldeVel.Dominio.FormasDePagamento;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.DocumentosImpressao.Filtros
{
    public class FiltraDocumentoImpressaoPorTipoDeFormaPagamento : IFiltraDocumentoImpressaoPorTipoDeFormaPagamento
    {
        public List<MeiosDaFormaDePagamento> TiposDaFormaDePagameto { get; set; }

        public Expression<Func<DocumentoImpressao, bool>> ObterExpressaoParaFiltro()
        {
            // A null or empty list yields null, meaning no restriction, rather than a predicate
            // that matches nothing.
            if (TiposDaFormaDePagameto == null || !TiposDaFormaDePagameto.Any())
            {
                return null;
            }

            // Select is deferred, so the mapping runs again each time the sequence is enumerated
            // during evaluation or translation.
            var tiposDaFormaDePagamento = TiposDaFormaDePagameto.Select(f => ObterFormaDePagamento(f));

            return d => tiposDaFormaDePagamento.Contains(d.CodigoDoMeioDePagamento);
        }

        /// <summary>
        /// The code comes from the entity's own CodigoDoMeioDePagamento. A throwaway
        /// DocumentoImpressao reuses that same mapping, so the filter's codes match how documents
        /// expose the value.
        /// </summary>
        private string ObterFormaDePagamento(MeiosDaFormaDePagamento meioDaFormaDePagamento)
        {
            var documento = new DocumentoImpressao
            {
                MeioDePagamento = meioDaFormaDePagamento
            };

            return documento.CodigoDoMeioDePagamento;
        }
    }
}
