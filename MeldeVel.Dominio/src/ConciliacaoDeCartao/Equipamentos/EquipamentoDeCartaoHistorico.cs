/*
 * One assignment period of an equipment, with a start date, an optional end date, and the partner
 * and project it was assigned to.
 */
using System;

#nullable enable

namespace MeldeVel.Dominio.ConciliacaoDeCartao.Equipamentos
{
    public class EquipamentoDeCartaoHistorico
    {
        public EquipamentoDeCartaoHistorico()
        {
        }

        public int Codigo { get; set; }
        public string? EquipamentoCodigo { get; set; }
        public DateTime DataInicio { get; set; }
        public DateTime? DataTermino { get; set; }
        public string? ParceiroCodigo { get; set; }
        public string? ParceiroNome { get; set; }
        public string? Projeto { get; set; }
        public string? ProjetoNome { get; set; }
        /// <summary>
        /// The service fills this from the equipment's current status just before validation, so
        /// the status rules check the equipment's state rather than a caller-supplied value.
        /// </summary>
        public StatusEquipamentoDeCartaoEnum StatusEquipamentoEnum { get; set; }
        public string? Observacao { get; set; }
    }
}
