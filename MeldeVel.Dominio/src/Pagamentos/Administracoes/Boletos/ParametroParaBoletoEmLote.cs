/*
 * Carries batch-payment settings as plain settable properties with no logic. The contract appears
 * as an object, a code and a combo string, and nothing here keeps them in step.
 */
using System;
using MeldeVel.Dominio.Pagamentos.Contratos;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.Boletos
{
    public class ParametroParaBoletoEmLote
    {
        public ContratoBancarioDePagamento Contrato { get; set; }
        public DateTime DataDoPagamento { get; set; }
        public Int32 ItemDeFormulario { get; set; }
        public Boolean RestringirProjeto { get; set; }
        public String Projeto { get; set; }
        public Boolean SugerirVencimentoComoDataDePagamento { get; set; }
        public Boolean PagarNoContratoPadraoDaFilial { get; set; }
        public Int32 ContratoCodigo { get; set; }
        public String ContratoCombo { get; set; }
    }

   
   
}
