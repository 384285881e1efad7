/*
 * Maps one credit-administration agreement row with LinqToDB, keeping persisted columns apart from
 * the [NotColumn] members that the service fills or derives. Its layouts and branch links live in
 * their own tables, joined through ConvenioCodigo, and the service loads them into the lists
 * rather than the mapping. The enum views wrap the integer columns EntidadeId and TipoAmbienteApi
 * by plain casts in both directions.
 */
using MeldeVel.Dominio.AdministracoesDeCredito.Enums;
using MeldeVel.Dominio.Arquivos;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using LinqToDB.Mapping;
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.AdministracoesDeCredito.ConveniosAdminCredito
{
    [Table(Name = "IV_IB_ConvenioAdministracaoDeCredito")]
    public class ConvenioAdminCredito
    {
        /// <summary>
        /// The lists and the file object start non-null, so a new agreement can be filled and saved
        /// without null checks. Loading a stored agreement replaces both lists with repository
        /// results.
        /// </summary>
        public ConvenioAdminCredito()
        {
            LayoutsDoConvenio = new List<ConvenioAdminCreditoLayout>();
            FiliaisDoConvenio = new List<ConvenioAdminCreditoFilial>();
            ArquivoAdminCredito = new Arquivo();
        }

        /// <summary>
        /// This is the identity key. A value of 0 marks an unsaved agreement, and the service uses
        /// that to choose insert over update.
        /// </summary>
        [Column(Name = "Codigo", IsPrimaryKey = true, IsIdentity = true)]
        public int Codigo { get; set; }
        [Column]
        public string Convenio { get; set; }
        [Column]
        public DateTime DataConvenio { get; set; }
        [Column]
        public int EntidadeId { get; set; }
        [NotColumn]
        public EntidadeAdminEnum EntidadeEnum
        {
            // This is an unchecked cast, so any stored integer yields an enum value, even one with
            // no named member.
            get { return (EntidadeAdminEnum)EntidadeId; }
            set { EntidadeId = (int)value; }
        }
        [Column]
        public string Descricao { get; set; }
        [Column]
        public bool Inativo { get; set; }
        /// <summary>
        /// The date is held as text, and the service writes it in dd/MM/yyyy form.
        /// </summary>
        [Column]
        public string DataInativacao { get; set; }
        [Column]
        public int DiasBoletosVencidos { get; set; }
        [Column]
        public string OutrasInformacoes1 { get; set; }
        [Column]
        public string OutrasInformacoes2 { get; set; }
        [Column]
        public string OutrasInformacoes3 { get; set; }
        /// <summary>
        /// This member is not mapped, so it is never read from or written to the table.
        /// </summary>
        [NotColumn]
        public int EmpresaId { get; set; }
        [Column]
        public string FormaDePagamento { get; set; }
        [NotColumn]
        public List<ConvenioAdminCreditoLayout> LayoutsDoConvenio { get; set; }
        [NotColumn]
        public List<ConvenioAdminCreditoFilial> FiliaisDoConvenio { get; set; }
        [NotColumn]
        public Arquivo ArquivoAdminCredito { get; set; }
        [Column]
        public bool HabilitaOnlineApi { get; set; }
        [Column]
        public string VersaoApi { get; set; }
        [Column]
        public string ChaveAutenticacao1Api { get; set; }
        [Column]
        public string ChaveAutenticacao2Api { get; set; }
        [Column]
        public string ChaveAutenticacao3Api { get; set; }
        [Column]
        public string UrlTokenApi { get; set; }
        [Column]
        public string UrlProcessoApi { get; set; }
        [Column]
        public string TokenApi { get; set; }
        /// <summary>
        /// Before saving, the service replaces DateTime.MinValue with one day before the current
        /// time.
        /// </summary>
        [Column]
        public DateTime ValidadeTokenApi { get; set; }
        [Column]
        public int TipoAmbienteApi { get; set; }
        [NotColumn]
        public EnumTipoAmbienteProcessoApi TipoAmbienteApiEnum
        {
            get { return (EnumTipoAmbienteProcessoApi)TipoAmbienteApi; }
            set { TipoAmbienteApi = (int)value; }
        }
        [Column]
        public int CertificadoApi { get; set; }
        [Column]
        public bool CadastrarPnDaConsulta { get; set; }
        [Column]
        public string EnderecoDeEntrega { get; set; }
        [Column]
        public string EnderecoDeCobranca { get; set; }
        [Column]
        public string SerieDoCliente { get; set; }
    }
}
