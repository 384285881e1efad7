/*
 * Card equipment record with nullable string fields, an int Status viewed through an enum cast,
 * and a history list that starts empty. ServicoDeEquipamentoDeCartao replaces Historicos with the
 * stored entries when it loads an equipment. It then compares the loaded copy with a caller's copy
 * to decide what to write.
 */
using System.Collections.Generic;

#nullable enable

namespace MeldeVel.Dominio.ConciliacaoDeCartao.Equipamentos
{
    public class EquipamentoDeCartao
    {
        public EquipamentoDeCartao()
        {
            Historicos = new List<EquipamentoDeCartaoHistorico>();
        }
        
        public string? Codigo { get; set; }
        public int Status { get; set; }
                
        /// <summary>
        /// Reads and writes Status by casting, so both properties always show the same value.
        /// </summary>
        public StatusEquipamentoDeCartaoEnum StatusEnum
        {
            get => (StatusEquipamentoDeCartaoEnum)Status;
            set => Status = (int)value;
        }
        public string? Descricao { get; set; }
        public string? ConsolidadorCodigo { get; set; }
        public List<EquipamentoDeCartaoHistorico> Historicos { get; set; }
        public string? ParceiroCodigo { get; set; }
        public string? ParceiroNome { get; set; }
        public string? Projeto { get; set; }
        public string? ProjetoNome { get; set; }
    }
}
