/*
 * Carries query criteria for renegotiations and their installments as settable properties. Nothing
 * in these classes applies or checks the criteria.
 */
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.Filtros
{
    public class FiltroRenegociacao
    {
        /// <summary>
        /// Initializes both id lists as empty, so consumers can test Count or enumerate without
        /// null checks.
        /// </summary>
        public FiltroRenegociacao()
        {
            RenegociacaoIds = new List<int>();
            EmpresaIds = new List<int>();
        }
        public int ContratoId { get; set; }

        public string ParceiroId { get; set; }
        public DateTime? DataInicio { get; set; }
        public DateTime? DataFinal { get; set; }
        public int StatusId { get; set; }

        public List<int> RenegociacaoIds { get; set; }

        public List<int> EmpresaIds { get; set; }

        public int FilialId { get; set; }

        public int SerialDocumento { get; set; } 

        public bool PreencherCombos { get; set; }
    }

    /// <summary>
    /// Unlike FiltroRenegociacao, it has no constructor. TiposDocumento therefore stays null until
    /// a caller assigns it.
    /// </summary>
    public class FiltroRenegociacaoParcela  
    {
        public int FilialId { get; set; }

        public string CodigoCliente { get; set; }

        public List<int> TiposDocumento { get; set; }

        /// <summary>
        /// The start of the due-date range is named DataVencientoDe and must be used with that
        /// spelling. It pairs with DataVencimentoAte.
        /// </summary>
        public DateTime? DataVencientoDe { get; set; }
        public DateTime? DataVencimentoAte { get; set; }

        public DateTime? DataDocumentoDe { get; set; }
        public DateTime? DataDocumentoAte { get; set; }

        public int LimitarLinha { get; set; }

        public int PularLinhas { get; set; }

        public bool PrenecherCombos { get; set; }
    }
}
