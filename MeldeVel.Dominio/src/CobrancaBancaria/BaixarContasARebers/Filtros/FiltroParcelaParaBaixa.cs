/*
 * Carries the criteria for choosing which receivable installments to settle. These cover company,
 * partner, document and due-date ranges, branches, serial numbers, the billing address's
 * municipality and state, model, payment method, project, document ids and seller. It holds only
 * data; the date bounds are nullable so each can be left unset, and the numeric fields start at
 * zero.
 */
#region Usings

using System;
using System.Collections.Generic;
using MeldeVel.Dominio.CobrancaBancaria.ParametrosCobranca;

#endregion

namespace MeldeVel.Dominio.CobrancaBancaria.BaixarContasARebers.Filtros
{
    public class FiltroParcelaParaBaixa
    {
        #region ..:: Construtores ::..

        /// <summary>
        /// The four list criteria start empty rather than null, so callers can add to them right
        /// away.
        /// </summary>
        public FiltroParcelaParaBaixa()
        {
            CodigosFilial = new List<int>();
            DocumentoIds = new List<int>();
            NumerosSerial = new List<int>();
            ModeloNotas = new List<string>();
        }

        #endregion

        public Empresa.EmpresaLocal EmpresaLocal { get; set; }

        public string ParceiroCodigo { get; set; }

        public DateTime? DataDocumentoInicial { get; set; }

        public DateTime? DataDocumentoFinal { get; set; }

        public DateTime? DataVencimentoInicial { get; set; }

        public DateTime? DataVencimentoFinal { get; set; }

        public List<int> CodigosFilial { get; set; }

        public List<int> NumerosSerial { get; set; }

        public string CodMunicipioEnderecoCobranca { get; set; }

        public string CodEstadoEnderecoCobranca { get; set; }

        public ParametroModeloEnum ModeloEnum { get; set; }

        public List<string> ModeloNotas { get; set; }

        public string FormaDePagamento { get; set; }

        public string Projeto { get; set; }

        public List<int> DocumentoIds { get; set; }

        public int CodigoVendedor { get; set; }

        public bool PreencherCombos { get; set; }
    }
}
