/*
 * Holds optional criteria for selecting statement processing records: bank code, creation and
 * statement date ranges, lists of ids and status ids, processing user, bank account, and the flags
 * ComLinhas and PreencherCombos. The constructor starts both lists empty rather than null, so
 * callers can add to them directly.
 */
using System;
using System.Collections.Generic;
using MeldeVel.Dominio.ConciliacaoBancaria.Enums;

namespace MeldeVel.Dominio.ConciliacaoBancaria.Processamento.Filtros
{
    public class FiltraExtratoProcessamento
    {
        public FiltraExtratoProcessamento()
        {
            ListaIds = new List<int>();
            StatusIds = new List<int>();
        }
        public string? BancoCodigo { get; set; }
        public DateTime? DataCriacaoIni { get; set; }
        public DateTime? DataCriacaoFim{ get; set; }
        public DateTime? DataExtratoIni { get; set; }
        public DateTime? DataExtratoFim { get; set; }
        public List<int> ListaIds { get; set; }
        public List<int> StatusIds { get; set; }
        public string? UsuarioProcesso { get; set; }
        public bool ComLinhas { get; set; }
        public bool PreencherCombos { get; set; }
        
        public string? ContaBancaria { get; set; }
    }
}
