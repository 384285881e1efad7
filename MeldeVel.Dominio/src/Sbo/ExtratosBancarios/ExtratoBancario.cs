/*
 * Maps rows of the OBNK table to bank statement lines. Each line has account, reference, due date,
 * memo, debit and credit amounts, matching code, statement number, originating object type and
 * partner. No column is marked as key, unlike the document classes.
 */
using System;
using LinqToDB.Mapping;

namespace MeldeVel.Dominio.Sbo.ExtratosBancarios
{
    [Table("OBNK")]
    public class ExtratoBancario
    {
        [Column("Sequence")]
        public int Sequencia { get; set; }

        [Column("AcctCode")]
        public string ContaCodigo { get; set; }

        [Column("AcctName")]
        public string ContaNome { get; set; }

        [Column("Ref")]
        public string Referencia { get; set; }

        [Column("DueDate")]
        public DateTime Vencimento { get; set; }

        [Column("Memo")]
        public string Historico { get; set; }

        /// <summary>
        /// Debit and credit are double, binary floating point, while the document classes use
        /// decimal, so converting between them can introduce rounding.
        /// </summary>
        [Column("DebAmount")]
        public double ValorDebito { get; set; }

        [Column("CredAmnt")]
        public double ValorCredito { get; set; }

        [Column("BankMatch")]
        public int ConciliacaoCodigo { get; set; }

        [Column("ExternCode")]
        public string CodigoExterno { get; set; }

        [Column("StatemNo")]
        public int CodigoExtrato { get; set; }

        /// <summary>
        /// DocNum is mapped as a string here, whereas DocumentoDoSap maps its DocNum column to int.
        /// </summary>
        [Column("DocNum")]
        public string Documento { get; set; }

        [Column("ObjCrtType")]
        public int TipoObjeto { get; set; }

        [Column("CardCode")]
        public string ParceiroCodigo { get; set; }

        [Column("CardName")]
        public string ParceiroNome { get; set; }

        [Column("DocNumType")]
        public string TipoTransacao { get; set; }

        [Column("VisOrder")]
        public int Ordem { get; set; }
    }
}
