/*
 * Maps a deposit row of the ODPS table through LinqToDB column attributes, so reads and writes use
 * the column names listed. The card receipts of the deposit (DepositoCartoes) and the cost-centre
 * switch (HabilitarCentrosDeCustos) are marked NotColumn, so they are never loaded from or saved
 * to the table and other code must fill them.
 */
namespace MeldeVel.Dominio.Sbo.Depositos
{
    using System;
    using System.Collections.Generic;
    using LinqToDB.Mapping;

    [Table(Name = "ODPS")]
    public class DepositoSap
    {
        public DepositoSap()
        {
            // Starts with an empty list so card receipts can be appended without a null check.
            DepositoCartoes = new List<DepositoCartaoSap>();
        }

        #region [  Mapeamento   ]
        /// <summary>
        /// DeposId is the primary key, which LinqToDB uses to find the row on updates and deletes.
        /// </summary>
        [Column("DeposId", IsPrimaryKey = true)]
        public Int32 DepositoId { get; set; }

        [Column("DeposType")]
        public String Tipo { get; set; }

        [Column("DeposNum")]
        public Int32 Numero { get; set; }

        [Column("DeposDate")]
        public DateTime Data { get; set; }

        [Column("BanckAcct")]
        public String ContaContabilBanco { get; set; }

        [Column("Memo")]
        public String Historico { get; set; }

        [Column("TransAbs")]
        public Int32 TransacaoId { get; set; }

        [Column("ComissAct")]
        public String ContaContabilComissao { get; set; }

        [Column("Comission")]
        public Decimal ValorComissao { get; set; }

        [Column("ComissDate")]
        public DateTime DataComissao { get; set; }

        [Column("BPLId")]
        public Int32 FilialId { get; set; }

        [NotColumn]
        public List<DepositoCartaoSap> DepositoCartoes { get; set; }

        /// <summary>
        /// Five cost-centre codes map one-to-one to the columns OcrCode through OcrCode5.
        /// </summary>
        [Column("OcrCode")]
        public String CentroDeCustos1 { get; set; }
    
        [Column("OcrCode2")]
        public String CentroDeCustos2 { get; set; }

        [Column("OcrCode3")]
        public String CentroDeCustos3 { get; set; }

        [Column("OcrCode4")]
        public String CentroDeCustos4 { get; set; }

        [Column("OcrCode5")]
        public String CentroDeCustos5 { get; set; }

        [NotColumn]
        public Boolean HabilitarCentrosDeCustos { get; set; }
        #endregion
    }
}
