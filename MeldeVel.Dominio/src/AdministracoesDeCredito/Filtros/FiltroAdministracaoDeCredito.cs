/*
 * Holds the criteria for a credit-administration query: companies, a partner, one agreement,
 * optional due-date and issue-date bounds, and status codes.
 */
using MeldeVel.Dominio.AdministracoesDeCredito.Enums;
using MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Enums;
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Filtros
{
    public class FiltroAdministracaoDeCredito
    {
        /// <summary>
        /// Both lists start empty rather than null, so callers can add to them directly.
        /// </summary>
        public FiltroAdministracaoDeCredito()
        {
            StatusIds = new List<int>();
            EmpresaIds = new List<int>();
        }
        public List<int> EmpresaIds { get; set; }
        public string BancoDeDadosEmpresa { get; set; }
        public string ParceiroCodigo { get; set; }
        public int ConvenioId { get; set; }        
        public DateTime? VencimentoInicio { get; set; }
        public DateTime? VencimentoFinal { get; set; }
        public DateTime? EmissaoInicio { get; set; }
        public DateTime? EmissaoFinal { get; set; }
        public List<int> StatusIds { get; set; }
    }
}
