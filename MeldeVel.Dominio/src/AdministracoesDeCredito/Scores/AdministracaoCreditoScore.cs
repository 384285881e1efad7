/*
 * Holds one credit score consultation result as a LinqToDB row of IV_IB_AdministracaoCreditoScore,
 * with enum views over two of its integer columns and in-memory child collections. Only members
 * marked Column are mapped. Cadastro, the eight lists and the two description extras are
 * NotColumn, so reading or saving this row neither loads nor writes them; they go through their
 * own tables. The child row types shown here each carry a ScoreCodigo column of their own.
 */
using LinqToDB.Mapping;
using System;
using System.Collections.Generic;
using MeldeVel.Dominio.AdministracoesDeCredito.Enums;
using MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Enums;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Scores
{
    [Table("IV_IB_AdministracaoCreditoScore")]
    public class AdministracaoCreditoScore
    {
        /// <summary>
        /// Starts every list empty so callers can add children without null checks; Cadastro is not
        /// set here and stays null until assigned.
        /// </summary>
        public AdministracaoCreditoScore()
        {
            Protestos = new List<AdministracaoCreditoScoreProtesto>();
            Debitos = new List<AdministracaoCreditoScoreDebito>();
            Atividades = new List<AdministracaoCreditoScoreAtividade>();
            Empresas = new List<AdministracaoCreditoScoreEmpresa>();
            Socios = new List<AdministracaoCreditoScoreSocio>();
            Enderecos = new List<AdministracaoCreditoScoreEndereco>();
            Contatos = new List<AdministracaoCreditoScoreContato>();
            UltimasConsultas = new List<AdministracaoCreditoScoreUltimaConsulta>();
        }

        /// <summary>
        /// Identity key: the database assigns the value on insert, so a freshly constructed
        /// instance holds 0 here.
        /// </summary>
        [Column(IsPrimaryKey = true, IsIdentity = true)]
        public int Codigo { get; set; }

        [Column] public string ParceiroCodigo { get; set; }
        [Column] public string ParceiroNome { get; set; }
        [Column] public string ParceiroDocumento { get; set; }
        [Column] public DateTime? DataFundacao { get; set; }
        [Column] public bool PessoaFisica { get; set; }
        [Column] public DateTime DataConsulta { get; set; }
        [Column] public int EntidadeId { get; set; }

        /// <summary>
        /// Plain cast over EntidadeId with no range check: an EntidadeId with no matching enum
        /// member still casts and reads back as that raw number.
        /// </summary>
        [NotColumn]
        public EntidadeAdminEnum EntidadeEnum
        {
            get => (EntidadeAdminEnum)EntidadeId;
            set => EntidadeId = (int)value;
        }

        [Column] public int ConvenioId { get; set; }

        [Column] public string Produto { get; set; }

        [Column] public string Funcionalidade { get; set; }

        [Column] public int ScorePontos { get; set; }
        [Column] public string Protocolo { get; set; }

        [Column] public string Classe { get; set; }

        [Column] public int TipoRiscoCredito { get; set; }

        /// <summary>
        /// Same pattern as EntidadeEnum: the stored integer is TipoRiscoCredito, and setting the
        /// enum writes its numeric value there.
        /// </summary>
        [NotColumn]
        public TipoRiscoCreditoEnum TipoRiscoCreditoEnum
        {
            get => (TipoRiscoCreditoEnum)TipoRiscoCredito;
            set => TipoRiscoCredito = (int)value;
        }

        [Column] public string RiscoCreditoDescricao { get; set; }

        [Column] public string Observacoes { get; set; }

        [Column] public decimal RendaPresumida { get; set; }

        [Column] public bool Acoes { get; set; }

        [Column] public string Usuario { get; set; }

        [NotColumn] public AdministracaoCreditoScoreCadastro Cadastro { get; set; }

        [NotColumn] public List<AdministracaoCreditoScoreProtesto> Protestos { get; set; }

        [NotColumn] public List<AdministracaoCreditoScoreDebito> Debitos { get; set; }

        [NotColumn] public List<AdministracaoCreditoScoreAtividade> Atividades { get; set; }

        [NotColumn] public List<AdministracaoCreditoScoreEmpresa> Empresas { get; set; }

        [NotColumn] public List<AdministracaoCreditoScoreSocio> Socios { get; set; }

        [NotColumn] public List<AdministracaoCreditoScoreEndereco> Enderecos { get; set; }

        [NotColumn] public List<AdministracaoCreditoScoreContato> Contatos { get; set; }

        [NotColumn] public List<AdministracaoCreditoScoreUltimaConsulta> UltimasConsultas { get; set; }

        #region Extras
        /// <summary>
        /// Not mapped and not set anywhere in this class; they stay null unless a caller fills
        /// them.
        /// </summary>
        [NotColumn] public string EntidadeDescricao { get; set; }
        [NotColumn] public string TipoRiscoCreditoDescricao { get; set; }
        #endregion

        [Column] public string JsonDeRetorno { get; set; }

        [Column] public string Log { get; set; }
    }
}
