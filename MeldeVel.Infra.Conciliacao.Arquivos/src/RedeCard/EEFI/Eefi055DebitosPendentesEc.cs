using System;
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.RedeCard.EEFI
{
    /// <summary>
    /// Fixed-width layout for record type '055': a pending debit. Its field layout is identical to
    /// record '056', so changes to one usually need mirroring in the other. NumeroDoRvOriginal is
    /// an int, and the other identifiers stay strings so their leading zeros are kept. Tid and
    /// NumeroDoPedido may be sent blank. They are right-aligned with zero padding, so reading the
    /// values depends on how FileHelpers trims them. Only NumeroDoPedido is optional, so a line may
    /// stop at column 98.
    /// </summary>
    [FixedLengthRecord]
    public class Eefi055DebitosPendentesEc
    {
        // 1 COL 001 003 9(003) TIPO DE REGISTRO '055' NUMÉRICO 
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
