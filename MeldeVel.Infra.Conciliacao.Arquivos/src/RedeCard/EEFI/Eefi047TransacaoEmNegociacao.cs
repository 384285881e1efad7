using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.RedeCard.EEFI
{
    /// <summary>
    ///     A descrição dos campos esta na documentação " Pentaho Visao analitica.docx"
    /// </summary>
    [FixedLengthRecord]
    public class Eefi047TransacaoEmNegociacao
   {
        // 1 COL 001 003 9(003) TIPO DE REGISTRO: '047'  NUMÉRICO
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        // 2 COL 004 012 9(009) NÚMERO DO PV-SRC  NUMÉRICO
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoPv;

        // 3 COL 013 023 9(011) DOC.REFERENCIA  NUMÉRICO  (1 - ID NEGOCIA)
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DocReferencia;

        // 4 COL 024 040 9(015)V99 VALOR DA ORIGEM (C)  NUMÉRICO se tem 2 casa decimais
        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorOrigemC;

        // 5 COL 041 048 9(008) DATA DA ORIGEM (C)  FORMATO ‘DDMMAAAA' NUMÉRICO
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataOrigemC;

        // 6 COL 049 057 9(009) NÚMERO DO PV-RES ORIGINAL  NÚMERO ESTABELECIMENTO PV RES.
        // ORIGINAL SE CONVENIADO
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoPvOriginal;

        // 7 COL 058 066 9(009) NÚMERO DO RV ORIGINAL  NÚMERO DO RV RES. ORIGINAL
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroRvOriginal;

        // 8 COL 067 074 9(008) DATA DO RV ORIGINAL  FORMATO ‘DDMMAAAA’ NUMÉRICO ORIGINAL
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataRvOriginal;

        // 9 COL 075 075 X(001) TIPO TRANSAÇÃO ORIGINAL  V - VENDA 
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoTransacao;

        // 10 COL 076 076 X(001) BANDEIRA ORIGINAL  R - REDECARD V - VISA CPMIN/CPMAJ
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Bandeira;

        // 11 COL 077 077 9(001) TIPO DE NEGOCIAÇÃO  0 - TAXA DE ANTECIPAÇÃO  1 - VLR LIQ.
        // OFERTADO  2 - DIF. VENDA SEGUNDO AS REGRAS DO PVA
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoNegociacao;

        // 12 COL 078 094 9(017) IDENTIFICADOR DA NEGOCIAÇÃO NÚMERO IDENTIFICADOR DA
        // NEGOCIAÇÃO
        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContratoNegociacao;

        // 13 COL 095 109 9(015) CNPJ DO PARCEIRO
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CnpjParceiro;

        // 14 COL 110 120 9(011) DOCUMENTO DA NEGOCIAÇÃO NÚMERO DO DOCUMENTO ORIGINAL DA
        // NEGOCIAÇÃO.
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DocumentoNegociacao;

        // 15 COL 121 137 9(015)V99 VALOR DA NEGOCIAÇÃO (C) SE SE TEM 2 CASAS DECIMAIS
        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorNegociacao;

        // 16 COL 138 145 9(008) DATA DA NEGOCIAÇÃO DATA DA NEGOCIAÇÃO FORMATO ‘DDMMAAAA’
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataNegociacao;

        // 17 COL 146 153 9(008) DATA LIQUIDAÇÃO DATA DO ASSENTAMENTO FORMATO ‘DDMMAAAA’ 
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataLiquidacao;

        // 18 COL 154 156 9(003) BANCO DATA DADOS BANCÁRIOS ITAU = 341 BRADESCO = 237
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        // 19 COL 157 162 9(006) AGENCIA DADOS BANCÁRIOS
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        // 20 COL 163 173 9(011) CONTA DADOS BANCÁRIOS
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Conta;

        // 21 COL 174 175 9(002) STATUS CRÉDITO STATUS ‘01’ OCORRÊNCIA 65
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, '0')]
        [FieldOptional]
        public string StatusCredito;

        // 22 COL 176 177 9(002) NÚMERO PARCELA NUMERO DA PARCELA MOVIMENTADA, EM CASO DE
        // TRANSAÇÃO À VISTA O VALOR DE PARCELA DEVE SER ZERO
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, '0')]
        [FieldOptional]
        public string NumeroParcela;

        // 23 COL 178 185 9(008) DATA OR.DO CONTRATO CIP FORMATO ‘DDMMAAAA’
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, '0')]
        [FieldOptional]
        public string DataOriginalContrato;

        // 24 C0L 186 204 9(019) NUM.DO CONTRATO CIP NUMÉRICO
        [FieldFixedLength(19)]
        [FieldAlign(AlignMode.Left, '0')]
        [FieldOptional]
        public string NumeroDoContratoCip;
    }
}
