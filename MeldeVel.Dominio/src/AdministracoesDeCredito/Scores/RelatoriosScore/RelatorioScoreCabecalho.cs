/*
 * Header block of the score report, filled from the score by ServicoRelatorioScore.
 */
using System;
namespace MeldeVel.Dominio.AdministracoesDeCredito.Scores.RelatoriosScore
{
    public class RelatorioScoreCabecalho
    {
        public int      ScoreCodigo             { get; set; }
        /// <summary>
        /// Holds the document of the agreement's default branch, CNPJ first and CPF otherwise. It
        /// is null when no branch is flagged as default.
        /// </summary>
        public string   CnpjConsultante         { get; set; }
        public string   CpfCnpj                 { get; set; }
        public string   Protocolo               { get; set; }
        public int      ScorePonto              { get; set; }
        public string   Classe                  { get; set; }
        /// <summary>
        /// Numeric risk type, whose text goes in RiscoCreditoDescricao; the observation comes from
        /// the score's Observacoes.
        /// </summary>
        public int      TipoRiscoCredito        { get; set; }
        public string   RiscoCreditoDescricao   { get; set; }
        public string   RiscoCreditoObservacao  { get; set; }
        public decimal  RendaPresumida          { get; set; }
        public string   ParceiroNome            { get; set; }
        public bool     PessoaFisica            { get; set; }
        public DateTime DataDaConsulta          { get; set; }
    }
}
