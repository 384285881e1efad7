using System;
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.RedeCard.EEFI
{
    /// <summary>
    /// Fixed-width layout for record type '054': an adjustment debited through the bank. The second
    /// field holds the PV per the layout but is named NumeroDoRvOriginal and parsed as int. The
    /// fourth field holds the RV but is named NumeroDoPvOriginal. Callers must use the field names
    /// as they stand. Column positions follow declaration order. Only NumeroDoPedido may be
    /// missing, so a line may end at column 98. The transaction date must be a valid "ddMMyyyy"
    /// value for the line to parse.
    /// </summary>
    [FixedLengthRecord]
    public class Eefi054AjusteADebitoViaBancoEc
    {
        // 1 COL 001 003 9(003) TIPO DE REGISTRO '054' NUMÉRICO 
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        // 2 COL 004 012 9(009)  NÚMERO DO PV ORIGINAL NÚMERO DO PV RES ORIGINAL NUMÉRICO 
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroDoRvOriginal;

        // 3 COL 013 028 9(016)  NÚMERO DO CARTÃO CARTÃO DE CRÉDITO / DÉBITO ' NÚMERO' NUMÉRICO
        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumneroDoCartao;

        // 4 COL 029 037 9(009) NÚMERO DO RV ORIGINAL NÚMERO DO RV RES ORIGINAL NUMÉRICO 
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoPvOriginal;

        // 5 COL 038 045 9(008) DATA TRANSAÇÃO DATA ORIGINAL DA TRANSAÇÃO FORMATO 'DDMMAAAA'
        // NUMÉRICO 
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDaTransacaoCv;


        // 6 COL 046 057 9(012) NÚMERO NSU NÚMERO DE SEQUÊNCIA ÚNICO (CAMPO INFORMATIVO)
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoNsu;

        // 7 COL 058 072 9(015)V99 VALOR DA TRANSAÇÃO ORIGINAL
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorDaTransacaoOriginal;

        // 8 COL 073 078 9(006) NÚMERO DE AUTORIZAÇÃO CASO NÃO TENHA ESTA INFORMAÇÃO FICA
        // “ZERO”
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NrAutorizacao;

        // 9 COL 079 098 X(020) TID CASO A INFORMAÇÃO NÃO SEJA INFORMADA FICA BRANCO
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Tid;

        // 10 COL 099 128 X(030) NÚMERO DO PEDIDO CASO A INFORMAÇÃO NÃO SEJA INFORMADA PODE
        // FICAR EM BRANCO.
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        [FieldOptional]
        public string NumeroDoPedido;

    }
}
