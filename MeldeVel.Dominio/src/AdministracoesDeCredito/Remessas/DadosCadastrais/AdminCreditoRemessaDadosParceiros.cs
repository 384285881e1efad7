/*
 * Maps a partner-data remittance header to a table via LinqToDB attributes. Status is stored as an
 * int, with StatusEnum as an unmapped view over it; the file and line lists are NotColumn, so they
 * are not read or written with this row.
 */
using MeldeVel.Dominio.Arquivos;
using MeldeVel.Dominio.CobrancaBancaria.RemessasDeCobranca;
using LinqToDB.Mapping;
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Remessas.DadosCadastrais
{
    [Table(Name = "IV_IB_AdminCreditoRemessaDadosParceiros")]
    public class AdminCreditoRemessaDadosParceiros
    {
        /// <summary>
        /// Both lists start empty so new instances can be filled without null checks.
        /// </summary>
        public AdminCreditoRemessaDadosParceiros()
        {
            Arquivos = new List<RemessaDadosParceirosArquivo>();
            Linhas = new List<RemessaDadosParceirosLinha>();
        }

        [Column("Codigo"), PrimaryKey, Identity()]
        public int Codigo { get; set; }

        [Column]
        public string Descricao { get; set; }
        [Column]
        public DateTime DataRemessa { get; set; }
        [Column]
        public int ConvenioId { get; set; }
        [Column]
        public int Status { get; set; }
        [NotColumn]
        public RemessaCobrancaStatusEnum StatusEnum { get => (RemessaCobrancaStatusEnum)Status; set => Status = (int)value; }
        [Column]
        public string Usuario { get; set; }
        [Column]
        public int SequenciaRemessa { get; set; }
        [Column]
        public string LayoutRemessa { get; set; }
        [Column]
        public int TipoMovimentoId { get; set; }

        [NotColumn]
        public List<RemessaDadosParceirosArquivo> Arquivos { get; set; }

        [NotColumn]
        public List<RemessaDadosParceirosLinha> Linhas { get; set; }
    }
}
