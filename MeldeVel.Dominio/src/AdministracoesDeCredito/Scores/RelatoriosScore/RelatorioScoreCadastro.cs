/*
 * Registration data section of the report, copied field by field from the score's Cadastro when
 * one exists.
 */
using System;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Scores.RelatoriosScore
{
    public class RelatorioScoreCadastro
    {
        public int        ScoreCodigo           { get; set; }
        public int        Idade                 { get; set; }
        public bool       ObitoProvavel         { get; set; }
        public string     Sexo                  { get; set; }
        public string     SituacaoCadastral     { get; set; }
        /// <summary>
        /// Nullable dates let the report leave the situation and birth dates blank when the source
        /// has none.
        /// </summary>
        public DateTime?  DataSituacaoCadastral { get; set; }
        public string     NaturezaJuridica      { get; set; }
        public string     NomeMae               { get; set; }
        public DateTime?  DataNascimento        { get; set; }
    }
}
