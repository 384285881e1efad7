/*
 * Produces a predicate matching documents whose integer NumeroSerial equals the serial given as
 * text.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.DocumentosImpressao.Filtros
{
    using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
    using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros;
    using System;
    using System.Linq.Expressions;

    public class FiltraDocumentoImpressaoPorSerial : IFiltraDocumentoImpressaoPorSerial
    {
        public Expression<Func<DocumentoImpressao, bool>> ObterExpressaoParaFiltro()
        {
            // Convert.ToInt32 sits inside the expression, so non-numeric text fails only when the
            // expression is evaluated or translated, not when it is built.
            return s => s.NumeroSerial == Convert.ToInt32(NumeroSerial);
        }

        public string NumeroSerial { get; set; }
    }
}
