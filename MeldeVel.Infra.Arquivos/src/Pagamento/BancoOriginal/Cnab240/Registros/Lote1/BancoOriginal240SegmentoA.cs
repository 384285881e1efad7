/*
 * Maps the A segment of a CNAB 240 detail record: the payee's bank, branch and account, the payee
 * name, payment date and amount. FileHelpers reads and writes the fields in declaration order and
 * the widths total 240, so each field's column range is set by the fields before it. The caller
 * supplies the lot number, sequential record number and movement type. DataDoPagamento uses the
 * ddMMyyyy date converter, and the decimal amounts go through Conversores.TwoDecimalsConverter.
 */
using FileHelpers;
using System;
using MeldeVel.Infra.Tipos;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoOriginal.Cnab240.Registros.Lote1
{

    [FixedLengthRecord()]
    public class BancoOriginal240SegmentoA
    {
        /// <remarks>
        /// Campo Obrigatorio
        /// </remarks>
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "212";

        /// <remarks>
        /// Campo Obrigatorio
        /// </remarks>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;
        /// <remarks>
        /// Campo Obrigatorio
        /// </remarks>
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3";



        /// <remarks>
        /// Campo Obrigatorio
        /// </remarks>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;
        /// <remarks>
        /// Campo Obrigatorio
        /// </remarks>
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string Segmento = "A";

        /// <remarks>
        /// Campo Obrigatorio
        /// </remarks>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;

        /// <remarks>
        /// Campo Obrigatorio
        /// </remarks>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <remarks>
        /// Campo Obrigatorio
        /// </remarks>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BancoFavorecido;

        /// <summary>
        /// Payee branch in columns 24-28, zero-padded: "12" becomes "00012".
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaFavorecido;

        /// <summary>
        /// Branch check digit, column 29.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string AgenciaFavorecidoDigito;

        /// <summary>
        /// Payee account in columns 30-41; "98765" gets seven leading zeros.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaFavorecido;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string ContaFavorecidoDigito;

        /// <summary>
        /// Combined branch-and-account digit at column 43, after the account digit at column 42.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string ContaFavorecidoDigitoAgenciaEConta;

        /// <remarks>
        /// Campo Obrigatorio
        /// </remarks>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoFavorecido;

        /// <remarks>
        /// Campo Obrigatorio
        /// </remarks>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        /// <remarks>
        /// Campo Obrigatorio
        /// </remarks>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;

        /// <remarks>
        /// Campo Obrigatorio
        /// </remarks>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string MoedaTipo = "GALTAVEX";

        /// <summary>
        /// Columns 105-119, kept as a string and zero-padded, between the three-column currency
        /// type and the payment amount in 120-134.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeMoeda;

        /// <remarks>
        /// Campo Obrigatorio
        /// </remarks>        
        [FieldFixedLength(15)]
        [FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoPagamento;

        /// <summary>
        /// Right-aligned with spaces, so a short value is preceded by blanks in columns 135-154.
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string NossoNumero;

        /// <summary>
        /// Actual payment date, columns 155-162. It is a plain zero-padded string, unlike
        /// DataDoPagamento, which is a DateTime formatted as ddMMyyyy.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataRealDoPagamento;

        /// <summary>
        /// Actual amount in columns 163-177, through the same converter as ValorDoPagamento.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorRealDoPagamento;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Informacao2;

        /// <summary>
        /// DOC purpose code in columns 218-219. The TED purpose code takes 220-224, and the
        /// complementary purpose code takes 225-226.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string FinalidadeDoc;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string FinalidadeTed;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string FinalidadeComplementar;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// Single zero-padded column 230.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AvisoAoFavorecido;

        /// <summary>
        /// Columns 231-240 end the segment.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;
    }

}
