/*
 * Maps one 240-character CNAB 240 segment U line to fields through FileHelpers attributes. The
 * position table marks its movement code as a return code, and the line carries the amounts and
 * dates of a payment event. Fields fill consecutive columns in declaration order, and their widths
 * add up to exactly 240. Money columns are decimals converted by TwoDecimalsConverter, while dates
 * and codes stay strings. A new instance starts with record type "3" and segment "U".
 */
using MeldeVel.Infra.Arquivos.Conversores;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanrisul.Cnab240.Registros
{
    [FixedLengthRecord]
    public class BancoBanrisulCob240SegmentoU
    {
        // NOME                          DE                     ATE 
        // Código do Banco              1                       3
        // Lote de Serviço              4                       7        
        // Registro Detalhe             8                       8
        // Sequencial Lote              9                       13
        // Segmento                    14                       14
        // Uso Exclusivo FEBRABAN/CNAB 15                       15
        // Código Movimento Retorno    16                       17
        // Valor Acréscimos            18                       32
        // Valor Descontos             33                       47
        // Valor Abatimentos           48                       62
        // Valor IOF                   63                       77
        // Valor Pago                  78                       92
        // Valor Liquido               93                      107
        // Despesas Cobrança           108                     122
        // Outros Créditos             123                     137
        // Data Ocorrência             138                     145
        // Data de Crédito             146                     153
        // Ocorrência Sacado           154                     157
        // Data Ocorrência Sacado      158                     165
        // Valor Ocorrência Sacado     166                     181
        // Complemento Ocorrência      182                     211
        // Cód. Banco Correspondente   212                     214
        // Nosso Nº Código Corresp.    215                     234
        // Brancos                     235                     240

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;

        [FieldFixedLength(1)]
        public string Segmento = "U";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRetorno;

        /// <summary>
        /// Eight 15-column amounts follow one another from column 18 to column 137, in this order:
        /// additions, discounts, rebates, IOF, paid, net credit, expenses and other credits. Each
        /// amount goes through TwoDecimalsConverter, and an unset amount is 0.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValosAcrescimos;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDescontos;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorAbatimentos;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorIof;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorPago;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorLiquidoCredito;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal OutrasDespesas;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal OutrosCreditos;

        /// <summary>
        /// The occurrence and credit dates are 8-character strings in columns 138 to 153, with no
        /// date conversion.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataOcorrencia;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataCredito;

        /// <summary>
        /// The payer occurrence code is a 4-column field, zero-filled on the left.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string OcorrenciaSacado;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataOcorrenciaSacado;

        /// <summary>
        /// This is the payer occurrence amount. Like the other money fields, it uses
        /// TwoDecimalsConverter and is 15 characters wide.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorOcorrenciaSacado;

        /// <summary>
        /// This is 30 columns of complement text, left-aligned with spaces.
        /// </summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ComplementoOcorrencia;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BancoCorrespondente;

        /// <summary>
        /// The correspondent bank's 20-character number is zero-filled on the left, unlike
        /// NossoNumero in segment T, which is left-aligned with spaces.
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumeroBcoCorrespondente;

        /// <summary>
        /// This trailing filler is 7 columns wide and makes the field widths total exactly 240.
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
    }
}
