namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanrisul
{
    public class EspecieDeCobrancaBancoBarisul
    {
        /// <summary>
        /// Six digit codes of the bank's collection types; the comments give each type's
        /// abbreviation and name.
        /// </summary>
        public const string simplesComRegistro = "805076"; //CSI - Simples com registro
        public const string simplesComsSeguradoras = "805157"; //CNS – Simples com registro para seguradoras
        public const string simplesComFinanceiras = "805238"; //CNF – Simples com Registro para carteira financeiras
        public const string CobrancaPartilhada = "815470"; //CCA – Cobrança partilhada
        public const string CobrancaSimplesDolar = "825468"; // - Cobrança simples Dólar
        public const string DescontoDeTitulos = "603015"; //CDD – Desconto de títulos
        public const string VendorEletronico = "603279"; // CCC – Vendor eletrônico
    }
}
