/*
 * Carries filter criteria for boleto queries. The constructor creates every list empty so callers
 * can add ids and codes without null checks. The dates are nullable so each bound can be left
 * unset.
 */
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.Sbo.BoletosSap.Filtros
{
    public class FiltroBoletoSap
    {
        public FiltroBoletoSap()
        {
            BoletoIds = new List<int>();
            FilialIds = new List<int>();
            DocumentoTipos = new List<int>();
            StatusIds = new List<string>();
        }

        public List<int> BoletoIds { get; set; }
        public string Tipo { get; set; }
        public List<int> FilialIds { get; set; }
        public DateTime? DataDocumentoInicial { get; set; }
        public DateTime? DataDocumentoFinal { get; set; }
        public DateTime? VencimentoInicial { get; set; }
        public DateTime? VencimentoFinal { get; set; }
        public string FormaDePagamento { get; set; }
        public List<int> DocumentoTipos { get; set; }
        public List<string> StatusIds { get; set; }
    }
}
