/*
 * Plain data holder for a customer advance payment, with no table mapping. The constructor creates
 * an empty CamposDeUsuario dictionary so callers can add user fields without a null check, though
 * the setter still accepts null.
 */
using System.Collections.Generic;
using System;

namespace MeldeVel.Dominio.Sbo.Adiantamentos
{
    public class AdiantamentoCliente
    {
        public AdiantamentoCliente()
        {
            CamposDeUsuario = new Dictionary<string, object>();
        }
        public int FilialId { get; set; }
        public string ParceiroCodigo { get; set; }
        public string ParceiroNome { get; set; }
        public DateTime DataDocumento { get; set; }
        public DateTime DataLancamento { get; set; }
        public DateTime DataVencimento { get; set; }
        public string ContaContabil { get; set; }
        public string ItemCodigo { get; set; }
        public decimal ValorPago { get; set; }
        public Dictionary<string, object> CamposDeUsuario { get; set; }
        public string FormaDePagamento { get; set; }
        public string Comentarios { get; set; }
        public int DocumentoId { get; set; }
        public int TipoDocumento { get; set; }
    }
}
