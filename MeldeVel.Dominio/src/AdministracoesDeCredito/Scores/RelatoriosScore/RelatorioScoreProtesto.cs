/*
 * One protest entry. The converter maps the source's Data, Uf, Cidade, Cartorio and Valor to the
 * DoProtesto fields here.
 */
using System;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Scores.RelatoriosScore
{
    public class RelatorioScoreProtesto
    {
        public int       ScoreCodigo     { get; set; }
        public DateTime? DataDoProtesto  { get; set; }
        public string    UfDoProtesto    { get; set; }
        public string    CidadeDoProtesto     { get; set; }
        public string    CartorioDoProtesto   { get; set; }
        public decimal   ValorDoProtesto { get; set; }
    }
}
