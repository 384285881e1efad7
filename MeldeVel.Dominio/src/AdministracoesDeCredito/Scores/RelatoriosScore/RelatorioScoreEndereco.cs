/*
 * One address of the report. Every part, including number and postal code, is kept as text exactly
 * as copied from the source.
 */
namespace MeldeVel.Dominio.AdministracoesDeCredito.Scores.RelatoriosScore
{
    public class RelatorioScoreEndereco
    {
        public int     ScoreCodigo { get; set; }
        public string  Logradouro  { get; set; }
        public string  Numero      { get; set; }
        public string  Complemento { get; set; }
        public string  Bairro      { get; set; }
        public string  Cidade      { get; set; }
        public string  Uf          { get; set; }
        public string  Cep         { get; set; }
    }
}
