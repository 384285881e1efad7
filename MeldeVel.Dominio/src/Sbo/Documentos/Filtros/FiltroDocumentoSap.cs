/*
 * Gathers the criteria for a document query: lists of types, ids and statuses, a document number,
 * a partner code, the cancelled and with-items flags, and paging by row limit, rows to skip and
 * sort order.
 */
namespace MeldeVel.Dominio.Sbo.Documentos.Filtros
{
    using System;
    using System.Collections.Generic;
    using MeldeVel.Dominio.Comum;

    public class FiltroDocumentoSap
    {
        /// <summary>
        /// Lists start empty instead of null, so a filter can be built by adding only the values
        /// wanted.
        /// </summary>
        public FiltroDocumentoSap()
        {
            Tipos = new List<Int32>();
            DocumentosIds = new List<Int32>();
            Status = new List<String>();
        }

        public List<Int32> Tipos { get; set; }

        public List<Int32> DocumentosIds { get; set; }

        public Int32 NumeroDocumento { get; set; }

        public String ParceiroCodigo { get; set; }

        public List<String> Status { get; set; }

        public Boolean Cancelado { get; set; }

        public Boolean ComItems { get; set; }

        public Int32 LimitarLinha { get; set; }

        public Int32 PularLinhas { get; set; }

        public TipoOrdenacaoEnum TipoOrdenacao { get; set; }
    }
}
