/*
 * Restricts documents to a list of integer serial numbers. It produces no predicate when the list
 * is null or empty.
 */
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.DocumentosImpressao.Filtros
{
    public class FiltraDocumentoImpressaoPorNumerosSerial : IFiltraDocumentoImpressaoPorNumerosSerial
    {
        public List<int> NumerosSerial { get; set; }

        public Expression<Func<DocumentoImpressao, bool>> ObterExpressaoParaFiltro()
        {
            // Both a null and an empty list return null. A list such as [7, 9] instead yields a
            // predicate that keeps serials 7 and 9.
            if (NumerosSerial == null || !NumerosSerial.Any())
                return null;

            return s => NumerosSerial.Contains(s.NumeroSerial);
        }
    }
}
