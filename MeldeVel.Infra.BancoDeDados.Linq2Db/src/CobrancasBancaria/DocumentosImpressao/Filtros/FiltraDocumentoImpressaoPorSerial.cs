/*
 * Matches one serial number given as text against the document's integer NumeroSerial.
 */
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros;
using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.DocumentosImpressao.Filtros
{
    public class FiltraDocumentoImpressaoPorSerial : IFiltraDocumentoImpressaoPorSerial
    {
        public string NumeroSerial { get; set; }

        public Expression<Func<DocumentoImpressao, bool>> ObterExpressaoParaFiltro()
        {
            // "42" becomes 42, and a null string becomes 0. Non-numeric text makes Convert.ToInt32
            // throw FormatException when the conversion runs.
            return s => s.NumeroSerial == Convert.ToInt32(NumeroSerial);
        }
    }
}
