using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.GetNet.V10
{
    //Tamanho do registro Header do arquivo 400 bytes e Registro tipo 5 Detalhe Operação de Gravame.
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class GetNet5DetalheOperacaDeGravameV10
    {
        /// <summary>
        /// Same 400-character layout as type 4, but every date and amount is kept as raw text, so
        /// nothing here is converted or validated while reading.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;                       //Tamanho sempre 5

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left)]
        public string NumeroDaFilial;           //PV GetNet que está enviando as vendas

        /// <summary>
        /// No date converter; callers must parse the ddMMyyyy text and handle blanks themselves.
        /// </summary>
        [FieldFixedLength(8)]
        public string DataOperacao;  //Formato DDMMAAAA. Data do dia da Operação de Gravame

        [FieldFixedLength(8)]
        public string DataDoCredito;    //Formato DDMMAAAA. Data do crédito da Operação de Gravame

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDocAntecipacao;

        /// <summary>
        /// Raw digits with implied decimals; converting needs the same scaling as Convert2Decimal
        /// in type 4.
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
        /// Rate text; scale it as in the type 4 record, not as a money amount.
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
        /// Expected value is GRV, a lien operation reusing the prepayment field names.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left)]
        public string CanalAntecipacao; //GRV = Operação de Gravame - Reserva de financiamento

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left)]
        public string StatusPagamento; // "  " = pagamento realizado       "AG" = Aguardando pagamento

        /// <summary>
        /// Optional filler; a shorter line still parses.
        /// </summary>
        [FieldFixedLength(266)]
        [FieldAlign(AlignMode.Left)]
        [FieldOptional] //Informação adicional que a adquirente queira adicionar.
        public string UsoGetNet;
    }
}
