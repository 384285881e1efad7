/*
 * Maps one credit administration return record to the IV_IB_AdministracaoDeCreditoRetorno table
 * through LinqToDB attributes. Properties marked Column are read and written by name, and the
 * NotColumn ones live in memory only.
 */
using System;
using System.Collections.Generic;
using LinqToDB.Mapping;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Retornos
{
    [Table (Name = "IV_IB_AdministracaoDeCreditoRetorno")]
    public class AdminCreditoRetorno
    {
        public AdminCreditoRetorno()
        {
            // Starting with an empty list lets callers add occurrences without a null check.
            // LinqToDB never fills it, because it is not a column.
            this.Ocorrencias = new List<AdminCreditoRetornoOcorrencia>();
        }

        [Column ("Codigo", IsPrimaryKey = true, IsIdentity = true)]
        public int            Codigo                  { get; set; }
        [Column]
        public int            StatusId                { get; set; }
        [NotColumn]
        public AdminCreditoRetornoStatusEnum  StatusEnum   { get => (AdminCreditoRetornoStatusEnum)StatusId; set => this.StatusId = (int)value; }
        [Column]
        public int            ConvenioId              { get; set; }
        [Column]
        public string         Descricao               { get; set; }
        [Column]
        public DateTime       DataArquivo             { get; set; }
        [Column]
        public bool           ErroProcessamento       { get; set; }
        [Column]
        public string         UsuarioProcesso         { get; set; }
        [Column]
        public string         LogDoProcessamento      { get; set; }
        [Column]
        public int            NrTentativaProcessamento{ get; set; }
        [Column]
        public int            TipoMovimentoId         { get; set; }
        [NotColumn]
        public List<AdminCreditoRetornoOcorrencia> Ocorrencias { get; set; }
        [Column]
        public int            VinculadoRemConcilacao  { get; set; }
    }
}
