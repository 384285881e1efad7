/*
 * Holds the PagSeguro statement options as string constants: for each of two layout versions there
 * are sale, payment and advance codes, each paired with a display text.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.PagSeguro
{
    public static class TipoOpcaoExtratoPagSeguro
    {
        /// <summary>
        /// Version 2.0C codes are the bare numbers 01, 02 and 03 for sale, payment and advance.
        /// </summary>
        public const string ExtratoEletronicoPagSeguroV200CVenda = "01";
        public const string DescricaoExtratoEletronicoPagoV200CVenda = "PagSeguro V2.0C - Venda";

        public const string ExtratoEletronicoPagSeguroV200CPagamento = "02";
        public const string DescricaoExtratoEletronicoPagoV200CPagamento = "PagSeguro V2.0C - Pagamento";

        public const string ExtratoEletronicoPagSeguroV200CAntecipacao = "03";
        public const string DescricaoExtratoEletronicoPagoV200CAntecipacao = "PagSeguro V2.0C - Antecipação";

        /// <summary>
        /// Version 2.01 reuses the same numbers with the suffix V01, so each code differs from its
        /// 2.0C counterpart.
        /// </summary>
        public const string ExtratoEletronicoPagSeguroV201Venda = "01V01";
        public const string DescricaoExtratoEletronicoPagoV201Venda = "PagSeguro V2.01 - Venda";

        public const string ExtratoEletronicoPagSeguroV201Pagamento = "02V01";
        public const string DescricaoExtratoEletronicoPagoV201Pagamento = "PagSeguro V2.01 - Pagamento";

        public const string ExtratoEletronicoPagSeguroV201Antecipacao = "03V01";
        public const string DescricaoExtratoEletronicoPagoV201Antecipacao = "PagSeguro V2.01 - Antecipação";
    }
}
