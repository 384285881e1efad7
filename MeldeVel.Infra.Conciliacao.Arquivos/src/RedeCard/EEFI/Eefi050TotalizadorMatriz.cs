using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.RedeCard.EEFI
{
    /// <summary>
    /// Fixed-width layout for record type '050': totals for one headquarters PV. The counts and
    /// amounts here summarise the detail records of that PV, so reconciliation can compare them
    /// against sums taken over those lines. Fields are read in declaration order, so the widths
    /// must add up to the column layout, ending at column 94. The counts are ints: six or four
    /// digits always fit in an int. The amount fields go through Convert2Decimal with the implied
    /// two decimal places of 9(015)V99. No field is optional, so a short line fails to parse.
    /// </summary>
    [FixedLengthRecord]
    public class Eefi050TotalizadorMatriz
    {
        // 1 COL 001 003 9(003) TIPO DE REGISTRO: ‘050’
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        // 2 COL 004 012 9(009) NÚMERO DO PV-MATRIZ NÚMERO DO PONTO PRINCIPAL - MATRIZ
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoPvMatriz;

        // 3 COL 013 018 9(006) QTDE DE RESUMO QUANTIDADE DE RESUMOS A SEREM DEBITADOS NA
        // TRANSACAO
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeDeResumo;

        // 4 COL 019 033 9(015)V99 VALOR TOTAL CRÉDITOS NORMAIS VALOR DE CRÉDITOS NORMAIS
        // ENVIADOS PARA O STATUS “P” (PROCESSADO)
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorTotalCreditosNomel;

        // 5 COL 034 039 9(006) QUANT. CREDITOS ANTECIPADOS QUANTIDADE DE RV´S DE VENDAS
        // “A” – ANTECIPADAS E ENVIADOS PARA O STATUS “P” (PROCESSADO)
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeCreditoAntecipado;

        // 6 COL 040 054 9(015)V99 VALOR TOTAL ANTECIPADO VALOR DAS VENDAS “A” –
        // ADIANTADO E ENVIADOS PARA O STATUS “P” (PROCESSADO)
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorTotalAntecipado;

        // 7 COL 055 058 9(004) QUANTIDADE DE AJUSTE A CRÉDITO QUANTIDADE DE SERVIÇOS DE
        // AJUSTE (CLI=41)
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeAjusteACredito;

        // 8 COL 059 073 9(015)V99 VALOR TOTAL DE AJUSTE A CRÉDITO VALOR TOTAL DO AJUSTE A
        // CRÉDITO. AJUSTE (CLI=71)
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]        
        public decimal ValorTotalDeAjusteACredito;

        // 9 COL 074 079 9(006) QUANTIDADE DE AJUSTE A DÉBITO QUANTIDADE DE SERVIÇOS DE
        // AJUSTE À DÉBITO (PCC=11)
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeAjusteADebito;

        // 10 COL 080 094 9(015)V99 VALOR TOTAL DE AJUSTE A DÉBITO VALOR TOTAL DO AJUSTE A
        // DÉBITO. AJUSTE (CLI=72) + AJUSTE (DBI=12)
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorTotalDeAjusteADebito;
    }
}
