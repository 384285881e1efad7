/*
 * One debt entry of the report. The converter maps the source's Uf, Cidade and Valor to UfCredor,
 * CidadeCredor and ValorDebito.
 */
using System;
namespace MeldeVel.Dominio.AdministracoesDeCredito.Scores.RelatoriosScore
{
    public class RelatorioScoreDebito
    {
        public int       ScoreCodigo       { get; set; }
        public string    Contrato          { get; set; }
        public string    TipoDebito        { get; set; }
        public decimal   ValorDebito       { get; set; }
        /// <summary>
        /// Both dates are nullable, so missing inclusion or due dates stay empty.
        /// </summary>
        public DateTime? DataInclusao      { get; set; }
        public DateTime? DataVencimento    { get; set; }
        public string    UfCredor          { get; set; }
        public string    CidadeCredor      { get; set; }
        public string    Credor            { get; set; }
    }
}
