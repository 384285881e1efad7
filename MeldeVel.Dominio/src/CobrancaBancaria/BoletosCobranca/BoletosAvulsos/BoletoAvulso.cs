/*
 * Maps one standalone bank slip to the IV_IB_BoletoAvulso table through LinqToDB attributes.
 * Members marked NotColumn are computed or display-only, so the mapper neither reads nor writes
 * them. Status is a typed view over the stored StatusId, and ValorDocumento totals the stored
 * amounts.
 */
using System;
using LinqToDB.Mapping;
namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.BoletosAvulsos
{
    [Table(Name = "IV_IB_BoletoAvulso")]
    public class BoletoAvulso
    {
        #region Propriedades

        /// <summary>
        /// Identity key filled in by the database; the 0 default is what an instance holds before
        /// it is inserted.
        /// </summary>
        [Column("Codigo", IsPrimaryKey = true, IsIdentity = true)]
        public int Codigo { get; set; } = 0;
        [Column]
        public int ParcelaId { get; set; }
        [Column]
        public DateTime? Data { get; set; }
        /// <summary>
        /// Casts to and from StatusId, so setting Status changes the persisted column; an integer
        /// with no matching enum member still casts without error.
        /// </summary>
        [NotColumn]
        public StatusBoletoAvulsoEnum Status { get => (StatusBoletoAvulsoEnum)StatusId; set => StatusId = (int)value; }
        [Column]
        public int StatusId { get; set; }
        [Column]
        public int TipoId { get; set; }
        [Column]
        public string ParceiroCodigo { get; set; }
        [Column]
        public string ParceiroNome { get; set; }
        [Column]
        public int ContratoId { get; set; }
        [Column]
        public string ContratoDescricao { get; set; }
        [Column]
        public int EmpresaId { get; set; }
        [Column]
        public string FormaDePagamento { get; set; }
        [Column]
        public DateTime? DataVencimento { get; set; }
        [Column]
        public decimal ValorDaParcela { get; set; }
        [NotColumn]
        public decimal ValorDocumento => ValorDaParcela + JurosContratual + ValoMulta - Desconto;
        [Column]
        public decimal ValoMulta { get; set; }
        [Column]
        public decimal JurosContratual { get; set; }
        [Column]
        public decimal Desconto { get; set; }
        [Column]
        public string Observacoes { get; set; }
        [Column]
        public string Log { get; set; }
        [Column]
        public bool ErroProcessamento { get; set; }

        [NotColumn]
        public string StatusCombo { get; set; }

        [NotColumn]
        public string TipoCombo { get; set; }

        [NotColumn]
        public string EmpresaCombo { get; set; }

        [NotColumn]
        public string FormaDePagamentoCombo { get; set; }

        [Column]
        public string NossoNumero { get; set; }

        #endregion
    }
}
