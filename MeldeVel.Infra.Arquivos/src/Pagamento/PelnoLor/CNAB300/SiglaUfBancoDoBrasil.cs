/*
 * Lists the two-letter abbreviation for each of the 27 federative units as string constants. The
 * GNRE remittance compares a payee's UF against these in a switch and maps each one to the
 * CodigoUfBancoDoBrasil constant of the same name.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.PelnoLor.CNAB300
{
    /// <summary>
    /// Sigla UF para uso no banco do brasil.
    /// </summary>
    public class SiglaUfBancoDoBrasil
    {
        /// <summary>
        /// Matching is exact and case-sensitive, so a value such as "ac" or "AC " matches none of
        /// these constants and the remittance falls back to "00-0".
        /// </summary>
        public const string Acre = "AC";
        public const string Alagoas = "AL";
        public const string Amapa = "AP";
        public const string Amazonas = "AM";
        public const string Bahia = "BA";
        public const string Ceara = "CE";
        public const string DistritoFederal = "DF";
        public const string EspiritoSanto = "ES";
        public const string Goias = "GO";
        public const string Maranhao = "MA";
        public const string MatoGrosso = "MT";
        public const string MatoGrossoDoSul = "MS";
        public const string MinasGerais = "MG";
        public const string Para = "PA";
        public const string Paraiba = "PB";
        public const string Parana = "PR";
        public const string Pernambuco = "PE";
        public const string Piaui = "PI";
        public const string RioGrandoDoNorte = "RN";
        public const string RioGrandoDoSul = "RS";
        public const string RioDeJaneiro = "RJ";
        public const string Rondonia = "RO";
        public const string Roraima = "RR";
        public const string SantaCatarina = "SC";
        public const string SaoPaulo = "SP";
        public const string Sergipe = "SE";
        public const string Tocantins = "TO";
    }
}
