using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.GetNet.V10
{
    //Tamanho do registro Header do arquivo 400 bytes e Registro tipo 6 Detalhe Recebiveis Operação de Gravame.
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class GetNet6DetalheRecebiveisOperacaoGravameV10
    {
        /// <summary>
        /// Field-for-field the same layout as type 5, with only the channel code differing; keep
        /// the two in step when changing widths.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;                       //Tamanho sempre 6

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left)]
        public string NumeroDaFilial;           //PV GetNet que está enviando as vendas

        /// <summary>
        /// Raw ddMMyyyy text with no converter, so blank or invalid dates pass through reading
        /// unchanged.
        /// </summary>
        [FieldFixedLength(8)]
        public string DataOperacao;  //Formato DDMMAAAA. Data do dia da Operação de Gravame

        [FieldFixedLength(8)]
        public string DataDoCredito;    //Formato DDMMAAAA. Data do crédito da Operação de Gravame

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDocAntecipacao;

        /// <summary>
        /// Amounts are unconverted digit strings; apply the implied-decimal scaling before summing.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorBrutoAntecipacao;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorTaxaAntecipacao;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorLiquidoAntecipacao;

        /// <summary>
        /// Monthly rate as raw digits; it uses rate scaling, not money scaling.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TaxaAoMesOperacao;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left)]
        public string NumeroPv;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;          //Banco que a adquirente irá efetuar o pagamento

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;        //Agência que a adquirente irá efetuar o pagamento

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrente;      //Conta corrente que a adquirente irá efetuar o pagamento

        /// <summary>
        /// Expected value is ORP, partner receivables under a lien.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left)]
        public string CanalAntecipacao; //ORP = Operação de Gravame – Reserva   de financiamento de recebíveis  de parceiros

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left)]
        public string StatusPagamento; // "  " = pagamento realizado       "AG" = Aguardando pagamento

        /// <summary>
        /// Optional filler; lines may end before it.
        /// </summary>
        [FieldFixedLength(266)]
        [FieldAlign(AlignMode.Left)]
        [FieldOptional] //Informação adicional que a adquirente queira adicionar.
        public string UsoGetNet;
    }
}
