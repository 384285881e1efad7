/*
 * One company the consulted party is linked to; DataEmpresa receives the source's DataEntrada.
 */
using System;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Scores.RelatoriosScore
{
    public class RelatorioScoreEmpresa
    {
        public int       ScoreCodigo  { get; set; }
        public string    Cnpj         { get; set; }
        public string    RazaoSocial  { get; set; }
        public string    Cargo        { get; set; }
        public DateTime? DataEmpresa  { get; set; }
    }
}
