using System;
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.RedeCard.EEFI
{
    /// <summary>
    ///     A descrição dos campos esta na documentação " Pentaho Visao analitica.docx"
    /// </summary>
    [FixedLengthRecord]
    public class Eefi053AjusteNetEDesagendamentoEc
    {
        // 1 COL 001 003 9(003) IDENTIFICAÇÃO DO REGISTRO '053' NUMÉRICO  
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        // 2 COL 004 019 X(016) NÚMERO DO CARTÃO DADOS DO CARTÃO ALFANUMÉRICO 
        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Left, ' ')] 
        public string NumeroDoCartao;

        // 3 COL 020 027 9(008) DATA DA TRANSAÇÃO DATA DA TRANSAÇÃO FORMATO 'DDMMAAAA'
        // NUMÉRICO
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDaTransacaoCv;


        // 4 COL 028 036 9(009) NÚMERO DO RV ORIGINAL NÚMERO DO RV RES . ORIGINAL NUMÉRICO 
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroDoRvOriginal;

        // 5 COL 037 051 X(009) NÚMERO DO PV ORIGINAL NÚMERO DO PV RES ORIGINAL ALFANUMÉRICO
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoPvOriginal;

        // 6 COL 052 066 9(015)V99 VALOR DA TRANSAÇÃO NORMAIS / ANTECIPADO / AJUSTE
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorDaTransacao;
        
        // 7 COL 067 078 9(012) NÚMERO NSU NÚMERO DE SEQUÊNCIA ÚNICO (CAMPO INFORMATIVO)
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoNsu;

        // 8 COL 079 084 X(006) NUMERO DE AUTORIZACAO CASO O CLIENTE NÃO TENHA ESTE DADO FICA
        // ZERO.
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NrAutorizacao;

        // 9 COL 085 104 X(020) TID CASO O CLIENTE NÃO TENHA ESTE DADO FICA BRANCOS.
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left,' ')]
        public string Tid;

        // 10 COL 105 134 X(030) NUMERO DO PEDIDO CASO O CLIENTE NÃO TENHA ESTE DADO FICA
        // BRANCOS.
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        [FieldOptional]
        public string NumeroDoPedido;

    }

}
