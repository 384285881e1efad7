/*
 * Tax identification codes held as two-digit strings. The N1 to N7 prefixes in the names number
 * the entries 1 to 7 and have no relation to the code values, which run from 16 to 27.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Santander.CNAB240.Registros
{
    /// <summary>
    /// Identificação dos Tributos >  Código	Descrição
    /// </summary>
    public static class IdentificacaoTributosSantander
    {
        public const string N1Gps = "17";
        public const string N2DarfNormal = "16";
        public const string N3DarfSimples = "18";
        public const string N4GareIcmsSp = "22";
        public const string N5IPVA = "25" ;
        public const string N6DpvatSpRsMg = "27";
        public const string N7Licenciamento = "26";
    }
}
