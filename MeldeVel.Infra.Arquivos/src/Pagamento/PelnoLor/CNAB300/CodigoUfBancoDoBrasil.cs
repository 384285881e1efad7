/*
 * Holds the Banco do Brasil code for each of the 27 federative units as a string constant in the
 * form two-digit code, hyphen, check digit. The GNRE remittance returns one of these from its UF
 * lookup and splits it on the hyphen into the code and digit fields of a G record.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.PelnoLor.CNAB300
{
    /// <summary>
    /// Código UF para uso no banco do brasil.
    /// </summary>
    public class CodigoUfBancoDoBrasil
    {
        public const string Acre = "01-9";
        public const string Alagoas = "02-7";
        public const string Amapa = "03-5";
        public const string Amazonas = "04-3";
        public const string Bahia = "05-1";
        public const string Ceara = "06-0";
        public const string DistritoFederal = "07-8";
        public const string EspiritoSanto = "08-6";
        public const string Goias = "10-8";
        public const string Maranhao = "12-4";
        public const string MatoGrosso = "13-2";
        /// <summary>
        /// Code 28 sits out of numeric order here. Values are always read by name, so the order of
        /// the constants has no effect, but changing a value changes what is written for that
        /// state.
        /// </summary>
        public const string MatoGrossoDoSul = "28-0";
        public const string MinasGerais = "14-0";
        public const string Para = "15-9";
        public const string Paraiba = "16-7";
        public const string Parana = "17-5";
        public const string Pernambuco = "18-3";
        public const string Piaui = "19-1";
        public const string RioGrandoDoNorte = "20-5";
        public const string RioGrandoDoSul = "21-3";
        public const string RioDeJaneiro = "22-1";
        public const string Rondonia = "23-0";
        public const string Roraima = "24-8";
        public const string SantaCatarina = "25-6";
        public const string SaoPaulo = "26-4";
        public const string Sergipe = "27-2";
        public const string Tocantins = "29-9";
    }
}
