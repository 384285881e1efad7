namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Safrapay
{
    //      Crédito à Vista       : "CRAV";
    //      Crédito Parcelado     : 
    //          Sem juros 1x a 6x : "CSJ1";
    //          Sem juros 7x a12x : "CSJ2";
    //          Com juros  1x a 6x: "CPCJ";
    //          Com juros  7x a12x: "CPCJ";
    //      Débito                :
    //          A vista           : "DBAV";
    //          PIX               : "DBIN";
    //          Carnê pagto fatura: "DBPF";
    //          Manutenção        : "DEBT";

    public class ModalidadeVendaSafrapay
    {
        /// <summary>
        /// Codes are compared as exact four-letter strings, so spelling and case must match the
        /// file.
        /// </summary>
        public const string CreditAvista              = "CRAV";
        public const string CreditoParceladoSemJurosMenor6 = "CSJ1";
        public const string CreditoParceladoSemJurosMaior6 = "CSJ2";
        /// <summary>
        /// CPCJ covers interest-bearing instalments for both 1x to 6x and 7x to 12x, unlike the
        /// interest-free codes which split the range into CSJ1 and CSJ2.
        /// </summary>
        public const string CreditoParceladoComJuros  = "CPCJ";
        public const string DebitoAvista              = "DBAV";
        public const string DebitoPix                 = "DBIN";
        public const string DebitoCarnePagtoFatura    = "DBPF";
        public const string Debito                    = "DEBT";

        /// <summary>
        /// Codes from here down are not in the table above the class; each still needs its own
        /// exact value because sales are classified by string match.
        /// </summary>
        public const string DebitoPrePago             = "DBPP";

        public const string Credito = "CRED";
        public const string CreditoParceladoSemJuros  = "CPSJ";
        /// <summary>
        /// One code per instalment count from 2 to 12; there is no CP01.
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
        public const string CreditoPrePago = "CRPP";
    }

}
