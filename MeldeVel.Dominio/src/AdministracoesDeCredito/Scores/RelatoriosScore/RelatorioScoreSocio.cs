/*
 * One partner of the consulted company; DataEntradaSocio receives the source's DataEntrada.
 */
using System;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Scores.RelatoriosScore
{
    public class RelatorioScoreSocio
    {
        public int       ScoreCodigo         { get; set; }
        public string    Documento           { get; set; }
        public string    NomeOuRazaoSocial   { get; set; }
        public DateTime? DataEntradaSocio    { get; set; }
    }
}
