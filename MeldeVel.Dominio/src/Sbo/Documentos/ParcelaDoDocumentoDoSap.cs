/*
 * Maps one installment of a document. The key is DocEntry, ObjType and InstlmntID together, so the
 * same installment number can appear in different documents. Status converts to an enum through
 * the same helper DocumentoDoSap uses. User fields are held in a dictionary outside the mapping.
 * Amounts come in local and FC column pairs, alongside paid-to-date, withholding and percentage
 * values.
 */
using System;
using System.Collections.Generic;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.Sbo.CamposDeUsuario;
using LinqToDB.Mapping;

namespace MeldeVel.Dominio.Sbo.Documentos
{
    public class ParcelaDoDocumentoDoSap : IComCampoDeUsuario
    {
        /// <summary>
        /// Only the dictionary is initialised here; every other property keeps its default until it
        /// is loaded or assigned.
        /// </summary>
        public ParcelaDoDocumentoDoSap()
        {
            CamposDeUsuario = new Dictionary<string, object>();
        }

        [Column("DocEntry", IsPrimaryKey = true)] // É como uma chave primária "composta" em conjunto com as colunas 
        public int DocEntry { get; set; }

        [Column("ObjType", IsPrimaryKey = true)]
        public int ObjType { get; set; }

        [Column("InstlmntID", IsPrimaryKey = true)]
        public int InstlmntID { get; set; }

        [Column("Status")]
        public string Status { get; set; }

        /// <summary>
        /// Keeps no state of its own: reads and writes both go through Status via
        /// TipoDeObjetosDoSapExtencao.
        /// </summary>
        [NotColumn]
        public StatusDoDocumentoEnum DocStatusEnum
        {
            get => TipoDeObjetosDoSapExtencao.GetStatusDoDocumentoEnum(this.Status);
            set => this.Status = TipoDeObjetosDoSapExtencao.GetStatusDoDocumentoEnum(value);
        }

        [Column("InsTotal")]
        public decimal InsTotal { get; set; }

        [Column("Paid")]
        public decimal Paid { get; set; }

        [Column("DueDate")]
        public DateTime DueDate { get; set; }

        [NotColumn]
        public Dictionary<string, object> CamposDeUsuario { get; set; }

        [Column("InsTotalFC")]
        public decimal InsTotalFC { get; set; }

        [Column("PaidFC")]
        public decimal PaidFC { get; set; }

        [Column("PaidToDate")]
        public decimal PaidToDate { get; set; }

        [Column("WTSum")]
        public decimal WTSum { get; set; }

        [Column("InstPrcnt")]
        public decimal InstPrcnt { get; set; }

        //Campos MeldeVel

        [Column("U_IB_GerarBoleto")]
        public char GerarBoleto { get; set; }

        [Column("U_IB_FormaPgto")]
        public string FormaDePagamento { get; set; }

        /// <summary>
        /// True for any character other than '0'. That includes '1', 'N' and the default '\0' of a
        /// char that was never assigned, so only an explicit '0' gives false.
        /// </summary>
        [NotColumn]
        public bool EhGerarBoleto => (GerarBoleto != '0');

        [Column("U_ParcelamentoCartao")]
        public int ParcelamentoCartao { get; set; }

        [Column("U_InformacaoCobranca")]
        public string InformacaoCobranca { get; set; }
    }
}
