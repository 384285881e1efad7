/*
 * Maps a boleto row from the OBOE table with LinqToDB. Column-backed properties carry the stored
 * boleto data. NotColumn properties such as ReceberId, DocumentoId, ParcelaId, ValorParcela and
 * DataDePagamento hold related values in memory only. NossoNumero is the one computed member: it
 * prefers an explicitly assigned value and otherwise joins the stored prefix and check digit.
 */
using System;
using LinqToDB.Mapping;

namespace MeldeVel.Dominio.Sbo.BoletosSap
{
    [Table("OBOE")]
    public class BoletoDoSap
    {
        [Column("BoeKey")]
        public int BoletoId { get; set; }
        [Column("BoeNum")]
        public int Numero { get; set; }
        /// <summary>
        /// ReceberNumero comes from PmntNum, whereas ReceberId below is in-memory only.
        /// </summary>
        [Column("PmntNum")]
        public int ReceberNumero { get; set; }
        [NotColumn]
        public int ReceberId { get; set; }
        [Column("OurNum")]
        public string NossoNumeroPrefixo { get; set; }
        [Column("OurNumChk")]
        public string NossoNumeroDigito { get; set; }
        /// <summary>
        /// Backing field for NossoNumero. It is not a column, so values assigned to NossoNumero
        /// never reach the table.
        /// </summary>
        [NotColumn]
        private string _nossoNumero;
        [NotColumn]
        public string NossoNumero
        {
            // A null, empty or whitespace-only override falls back to the concatenation. Example:
            // NossoNumeroPrefixo "123" and NossoNumeroDigito "4" give "1234"; with both null the
            // result is an empty string.
            get => !string.IsNullOrEmpty(_nossoNumero?.Trim()) ? _nossoNumero : NossoNumeroPrefixo + NossoNumeroDigito;
            set => _nossoNumero = value;
        }
        [Column("BoeType")]
        public string Tipo { get; set; }
        [Column("BPLId")]
        public int FilialId { get; set; }
        [Column("BoeStatus")]
        public string StatusId { get; set; }
        [NotColumn]
        public int DocumentoTipo { get; set; }
        [NotColumn]
        public int DocumentoId { get; set; }
        [NotColumn]
        public int Documento { get; set; }
        [Column("PmntDate")]
        public DateTime DataLancamento { get; set; }
        [Column("DueDate")]
        public DateTime DataVencimento { get; set; }
        [Column("TaxDate")]
        public DateTime DataDocumento { get; set; }
        [Column("BoeSum")]
        public decimal ValorBoleto { get; set; }
        [NotColumn]
        public int ParcelaId { get; set; }
        [Column("BarcodeNum")]
        public string CodigoBarras { get; set; }
        [Column("BarcodeRep")]
        public string LinhaDigitavel { get; set; }
        [Column("CardCode")]
        public string ParceiroCodigo { get; set; }
        [Column("CardName")]
        public string ParceiroNome { get; set; }
        [Column("CreateDate")]
        public DateTime DataCriacao { get; set; }
        [Column("PayMethCod")]
        public string FormaDePagamento { get; set; }
        [Column("PymMethNam")]
        public string FormaDePagamentoNome { get; set; }
        [NotColumn]
        public DateTime DataDePagamento { get; set; }
        [Column("Comments")]
        public string Observacao { get; set; }
        [NotColumn]
        public string ContaContabil { get; set; }

        [Column("BPBankCod")]
        public string Banco { get; set; }
        [Column("BPBankBrnc")]
        public string Agencia { get; set; }
        [Column("BPBankAct")]
        public string ContaCorrente { get; set; }
        [Column("BPBankCtr")]
        public string Pais { get; set; }
        [NotColumn]
        public decimal ValorParcela { get; set; }
        [NotColumn]
        public string PrefixoControle { get; set; }
    }
}
