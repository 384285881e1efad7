/*
 * Filter predicate combining a status list with the cancelled flag: a document passes only if its
 * Status is in Status and its Cancelado column is Y or N to match the Cancelado property.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Dominio.Sbo.Documentos.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Documentos.Filtros
{
    public class FiltroDocumentoSapPorStatus : IFiltroDocumentoSapPorStatus
    {
        private const string CanceladoNao = "N";
        private const string CanceladoSim = "Y";

        public Expression<Func<DocumentoDoSap, bool>> ObterExpressaoParaFiltro()
        {
            // Only one branch applies per call, so cancelled and non-cancelled documents never
            // come back together.
            if (Cancelado)
                return s => Status.Contains(s.Status) && s.Cancelado == CanceladoSim;

            return s => Status.Contains(s.Status) && s.Cancelado == CanceladoNao;
        }

        public List<string> Status { get; set; }
        public bool Cancelado { get; set; }
    }
}
