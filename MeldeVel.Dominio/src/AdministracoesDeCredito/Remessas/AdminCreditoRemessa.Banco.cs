/*
 * Maps one row of the IV_IB_AdministracaoDeCreditoRemessa table through LinqToDB. Status is stored
 * as an int, and StatusEnum is a typed view that reads and writes that same column. Arquivos and
 * Linhas are marked NotColumn, so the mapping neither loads nor saves them.
 */
using System;
using System.Collections.Generic;
using MeldeVel.Dominio.CobrancaBancaria.RemessasDeCobranca;
using LinqToDB.Mapping;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Remessas
{
    [Table(Name = "IV_IB_AdministracaoDeCreditoRemessa")]
    public class AdminCreditoRemessa
    {
        public AdminCreditoRemessa()
        {
            // Both lists start empty rather than null, so a new instance can be enumerated or
            // added to without a null check.
            Arquivos = new List<AdminCreditoRemessaArquivo>();
            Linhas = new List<AdminCreditoRemessaLinha>();
        }

        /// <summary>
        /// This is an identity key, so the database assigns its value on insert.
        /// </summary>
        [Column("Codigo", IsPrimaryKey = true, IsIdentity = true)]
        public int Codigo { get; set; }

        [Column()]
        public string Descricao { get; set; }

        [Column()]
        public DateTime DataRemessa { get; set; }

        [Column()]
        public int ConvenioId { get; set; }

        [Column()]
        public int Status { get; set; }

        [NotColumn()]
        public RemessaCobrancaStatusEnum StatusEnum { get => (RemessaCobrancaStatusEnum)Status; set => Status = (int)value; }

        [Column()]
        public string Usuario { get; set; }

        [Column()]
        public int SequenciaRemessa { get; set; }

        [Column()]
        public string LayoutRemessa { get; set; }

        [Column()]
        public int TipoMovimentoId { get; set; }

        [NotColumn()]
        public List<AdminCreditoRemessaArquivo> Arquivos { get; set; }
        [NotColumn()]
        public List<AdminCreditoRemessaLinha> Linhas { get; set; }
    }
}
