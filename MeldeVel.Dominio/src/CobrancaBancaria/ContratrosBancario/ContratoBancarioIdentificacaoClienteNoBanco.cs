/*
 * Links a partner's customer code to its identifier at the bank under one contract. The inclusion
 * and exclusion dates are nullable, and Excluido is stored separately from DataDeExclusao.
 */
using System;

namespace MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario
{
    public class ContratoBancarioIdentificacaoClienteNoBanco
    {
        public int Id { get; set; }
        public int ContratoId { get; set; }
        public string ParceiroCodigo { get; set; }
        public string ClienteNaEmpresa { get; set; }
        public string NomeDoCliente { get; set; }
        public string ClienteNoBanco { get; set; }
        public DateTime? DataDeInclusao { get; set; }
        public bool Excluido { get; set; }
        public DateTime? DataDeExclusao { get; set; }
        public string Uf { get; set; }
        public int BoletoId { get; set; }
    }
}
