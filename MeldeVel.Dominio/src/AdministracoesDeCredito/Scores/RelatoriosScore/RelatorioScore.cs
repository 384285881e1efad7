/*
 * Gathers everything one score report needs into a single object: a header, optional registration
 * data, and lists for protests, debts, activities, contacts, companies, addresses, partners,
 * recent queries and chart points. ServicoRelatorioScore fills one instance per score and passes a
 * list of them to the PDF generator.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Scores.RelatoriosScore
{
    public class RelatorioScore
    {
        public RelatorioScore()
        {
            // Every list starts empty so the converter can Add to it directly, and sections with
            // no source rows remain empty lists instead of null.
            this.Protestos            = new List<RelatorioScoreProtesto>();
            this.Debitos              = new List<RelatorioScoreDebito>();
            this.Atividades           = new List<RelatorioScoreAtividade>();
            this.Contatos             = new List<RelatorioScoreContato>();
            this.Empresas             = new List<RelatorioScoreEmpresa>();
            this.Enderecos            = new List<RelatorioScoreEndereco>();
            this.Socios               = new List<RelatorioScoreSocio>();
            this.UltimasConsultas     = new List<RelatorioScoreUltimasConsulta>();
            this.DadosGraficos        = new List<DadosGraficos>();
        }
        
        /// <summary>
        /// Cabecalho and Cadastro are not created here; Cadastro stays null when the score has no
        /// registration data.
        /// </summary>
        public RelatorioScoreCabecalho                    Cabecalho          { get; set; }
        public RelatorioScoreCadastro                     Cadastro           { get; set; }
        public List<RelatorioScoreProtesto>               Protestos          { get; set; }
        public List<RelatorioScoreDebito>                 Debitos            { get; set; }
        public List<RelatorioScoreAtividade>              Atividades         { get; set; }
        public List<RelatorioScoreContato>                Contatos           { get; set; }
        public List<RelatorioScoreEmpresa>                Empresas           { get; set; }
        public List<RelatorioScoreEndereco>               Enderecos          { get; set; }
        public List<RelatorioScoreSocio>                  Socios             { get; set; }
        public List<RelatorioScoreUltimasConsulta>        UltimasConsultas   { get; set; }
        public List<DadosGraficos>                        DadosGraficos      { get; set; }

    }
}
