using System;
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.RedeCard.EEFI
{
    /// <summary>
    /// Fixed-width layout for record type '049': one line per cancelled or unscheduled installment.
    /// FileHelpers maps the fields strictly in declaration order, so their order and lengths must
    /// match the column positions in the comments. Reordering a field or changing a width shifts
    /// every field after it. The three dates use the "ddMMyyyy" converter, so a blank or all-zero
    /// date makes parsing of the line fail instead of yielding a default. NumeroDoRv is an int, so
    /// nine digits always fit. Only the trailing Bandeira is optional, so a line may end at column
    /// 166. The amount fields are declared 15 wide while the layout note says 9(015)V99;
    /// Convert2Decimal decides how the implied two decimals are applied.
    /// </summary>
    [FixedLengthRecord]
    public class Eefi049DesagendamentoDeParcelas
    {
        // 1 COL 001 003 9(003) TIPO DE REGISTRO: '049' NÚMERO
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

        // 4 COL 022 036 9(015) NRO.REFERENCIA NÚMERO QUE IDENTIFICA, NO DOMÍNIO DA REDECARD, O
        // LANÇAMENTO DE REFERÊNCIA
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeReferencia;
        
        // 5 COL 037 044 9(008) DATA EMISSÃO OC FORMATO ‘DDMMAAAA’
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataEmissaoOrdemCredito;
        
        // 6 COL 045 059 9(015)V99 NOVO VALOR DA PARCELA 
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal NovoValorDaParcela;
        
        // 7 COL 060 074 9(015)V99 VALOR ORIGINAL DA PARCELA 
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorOriginalDaParcela;
        
        // 8 COL 075 089 9(015)V99 VALOR DO AJUSTE 
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorDoAjuste;
        
        // 9 COL 090 097 9(008) DATA DO CANCELA.OU DESAGEN. FORMATO ‘DDMMAAAA’
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoCancelamento;
        
        // 10 COL 098 112 9(015)V99 VALOR DO RV ORIGINAL
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorDoRvOriginal;
        
        // 11 COL 113 127 9(015)V99 VALOR DO CANCELAMENTO/DESAG.
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorDoCancelamento;
        
        // 12 COL 128 143 X(016) NUMERO DO CARTAO
        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoCartao;
        
        // 13 COL 144 151 9(008) DATA DA TRANSACAO FORMATO ‘DDMMAAAA’ NUMÉRICO
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDaTransacao;
        
        // 14 COL 152 163 9(012) NÚMERO DO NSU NÚMERO DE SEQUENCIA UNICO (CAMPO INFORMATIVO)
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoNsu;
        
        // 15 COL 164 164 X(001) TIPO DE DÉBITO 'S' – SIMULA ‘P’ – PROCESSA
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeDebito;
        
        // 16 COL 165 166 9(002) NÚMERO DA PARCELA
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaParcela;
        
        // 17 COL 167 167 X(001) BANDEIRA
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldOptional]
        public string Bandeira;
    }
}
