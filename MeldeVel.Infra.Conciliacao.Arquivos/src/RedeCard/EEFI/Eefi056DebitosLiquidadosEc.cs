using System;
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.RedeCard.EEFI
{
    /// <summary>
    /// Fixed-width layout for record type '056': a settled debit. It shares every position and type
    /// with record '055', which lets the same matching logic run on pending and settled debits
    /// keyed by card, NSU, date and authorization. Declaration order sets the columns, and the last
    /// field ends at column 128. An invalid "ddMMyyyy" date makes the line fail to parse. Only
    /// NumeroDoPedido may be absent at the end of the line.
    /// </summary>
    [FixedLengthRecord]
    public class Eefi056DebitosLiquidadosEc
    {
        // 1 COL 001 003 9(003) TIPO DE REGISTRO '056' NUMÉRICO  
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        // 2 COL 004 019 9(016) NÚMERO DO CARTÃO CARTÃO DE CRÉDITO / DÉBITO ' NÚMERO'
        // NUMÉRICO.
        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoCartao;
        
        // 3 COL 020 031 9(012) NÚMERO DO NSU NÚMERO DE SEQÜÊNCIA ÚNICO (CAMPO INFORMATIVO)
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoNsu;

        // 4 COL 032 039 9(008) DATA DA TRANSAÇÃO CV DATA DA TRANSAÇÃO CV FORMATO ‘DDMMAAAA'
        // NUMÉRICO.
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDaTransacaoCv;


        // 5 COL 040 045 9(006) NÚMERO AUTORIZAÇÃO CÓDIGO DE AUTORIZAÇÃO NUMÉRICO.
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroAutorizacao;

        // 6 COL 046 060 9(015)V99 VALOR DA TRANSAÇÃO ORIGINAL
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorDaTransacaoOriginal;

        // 7 COL 061 069 9(009) NÚMERO DO RV ORIGINAL NÚMERO DO RV RES ORIGINAL.
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroDoRvOriginal;

        // 8 COL 070 078 9(009) NÚMERO DO PV ORIGINAL NÚMERO DO PV RES ORIGINAL.
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoPvOriginal;
        
         // 9 COL 079 098 9(020) TID CASO O CLIENTE NÃO TENHA ESTE DADO FICA BRANCOS.
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Tid;
        
         // 10 COL 099 128 9(030) NÚMERO DO PEDIDO CASO O CLIENTE NÃO TENHA ESTE DADO FICA
        // BRANCOS.
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldOptional]
        public string NumeroDoPedido;

    }
}
