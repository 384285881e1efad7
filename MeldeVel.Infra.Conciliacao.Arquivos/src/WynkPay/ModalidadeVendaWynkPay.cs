/*
 * Named string constants for four-character sale-modality codes, whose names mark cash,
 * instalment, debit and credit variants.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.WynkPay
{
    public class ModalidadeVendaWynkPay
    {
        /// <summary>
        /// Each value is a const, so it is copied into calling assemblies at compile time, and a
        /// changed code reaches them only after they are rebuilt.
        /// </summary>
        public const string CreditAvista = "CRAV";
        public const string CreditoParceladoSemJurosMenor6 = "CSJ1";
        public const string CreditoParceladoSemJurosMaior6 = "CSJ2";
        public const string CreditoParceladoComJuros = "CPCJ";
        public const string DebitoAvista = "DBAV";
        public const string DebitoPix = "DBIN";
        public const string DebitoCarnePagtoFatura = "DBPF";
        public const string Debito = "DEBT";
        public const string Credito = "CRED";
        public const string CreditoParceladoSemJuros = "CPSJ";
        /// <summary>
        /// Codes 'CP02' to 'CP12' end in the two digits of their name suffix, while 'CPCJ' is a
        /// separate code with no count in it.
        /// </summary>
        public const string CreditoParceladoComJuros02 = "CP02";
        public const string CreditoParceladoComJuros03 = "CP03";
        public const string CreditoParceladoComJuros04 = "CP04";
        public const string CreditoParceladoComJuros05 = "CP05";
        public const string CreditoParceladoComJuros06 = "CP06";
        public const string CreditoParceladoComJuros07 = "CP07";
        public const string CreditoParceladoComJuros08 = "CP08";
        public const string CreditoParceladoComJuros09 = "CP09";
        public const string CreditoParceladoComJuros10 = "CP10";
        public const string CreditoParceladoComJuros11 = "CP11";
        public const string CreditoParceladoComJuros12 = "CP12";
    }
}
