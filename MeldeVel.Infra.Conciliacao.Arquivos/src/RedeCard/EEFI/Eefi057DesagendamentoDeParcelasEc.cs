using System;
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.RedeCard.EEFI
{
    /// <summary>
    /// Fixed-width layout for record type '057': a per-merchant installment unscheduling. It has
    /// fewer fields than record '049' and a different column map: ValorDoRv starts at column 22
    /// here, while '049' has the reference number at that position. The two types therefore cannot
    /// share a parser. NumeroDoRv is an int, and the card number stays a string to keep its leading
    /// zeros. Only NumeroDoPedido is optional, so a line may end at column 92.
    /// </summary>
    [FixedLengthRecord]
    public class Eefi057DesagendamentoDeParcelasEc
    {
        // 1 COL 001 003 9(003) TIPO DE REGISTRO '057' NUMÉRICO 
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        // 2 COL 004 012 9(009) NÚMERO DO PV- ESTABELECIMENTO PV
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoPv;

        // 3 COL 013 021 9(009) NÚMERO DO RV NÚMERO DO RV – RES
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroDoRv;

        // 4 COL 022 036 9(015)V99 VALOR DO RV VALOR ORIGINAL DO RV 
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorDoRv;

        
        // 5 COL 037 052 9(016) NÚMERO DO CARTÃO CARTÃO DE CRÉDITO / DÉBITO ' NÚMERO' NUMÉRICO 
        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoCartao;


        // 6 COL 053 060 9(008) DATA DA TRANSAÇÃO CV DATA DA TRANSAÇÃO CV FORMATO ‘DDMMAAAA'
        // NUMÉRICO.
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDaTransacaoCv;

        // 7 COL 061 072 9(012) NÚMERO DO NSU NÚMERO DE SEQÜÊNCIA ÚNICO (CAMPO INFORMATIVO)
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoNsu;
        
        // 8 COL 073 092 X(020) TID CASO O CLIENTE NÃO TENHA ESTE DADO FICA BRANCOS.
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Tid;
        
        // 9 COL 093 122 X(030) NÚMERO DO PEDIDO CASO O CLIENTE NÃO TENHA ESTE DADO FICA
        // BRANCOS.
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldOptional]
        public string NumeroDoPedido;
    }
}
