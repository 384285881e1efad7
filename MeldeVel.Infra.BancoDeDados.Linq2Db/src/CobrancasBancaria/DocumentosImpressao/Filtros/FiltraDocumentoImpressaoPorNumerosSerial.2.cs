/*
 * Produces a predicate keeping documents whose NumeroSerial is one of NumerosSerial, or null when
 * there is nothing to filter by.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.DocumentosImpressao.Filtros
{
    using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
    using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;

    public class FiltraDocumentoImpressaoPorNumerosSerial : IFiltraDocumentoImpressaoPorNumerosSerial
    {
        public List<int> NumerosSerial { get; set; }

        public Expression<Func<DocumentoImpressao, bool>> ObterExpressaoParaFiltro()
        {
            // Null and empty lists both return null, so an unset list never produces a predicate
            // that matches nothing.
            if (NumerosSerial == null)
                return null;

            if (!NumerosSerial.Any())
                return null;

            return s => NumerosSerial.Contains(s.NumeroSerial);
        }
    }
}
