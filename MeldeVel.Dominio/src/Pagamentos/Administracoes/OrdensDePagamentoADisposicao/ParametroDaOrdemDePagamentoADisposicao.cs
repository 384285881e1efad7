/*
 * Plain settable parameters for these payment orders: contract, payment date, grouping, project
 * restriction and form item. The contract is held both as an object and as ContratoCodigo with
 * ContratoCombo text, as independent properties.
 */
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Contratos;
using System;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.OrdensDePagamentoADisposicao
{
    public class ParametroDaOrdemDePagamentoADisposicao 
    {
        public ContratoBancarioDePagamento Contrato { get; set; }
        public DateTime DataDoPagamento { get; set; }
        public bool AgrupaPorParceiro { get; set; }
        public bool RestringirProjeto { get; set; }
        public string Projeto { get; set; }
        public int ItemDeFormulario { get; set; }
        public bool PagarNoContratoPadraoDaFilial { get; set; }
        public int ContratoCodigo { get; set; }
        public string ContratoCombo { get; set; }
    }
}
