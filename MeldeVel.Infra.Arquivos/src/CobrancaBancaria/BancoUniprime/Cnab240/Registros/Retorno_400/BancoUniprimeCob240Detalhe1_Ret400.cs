using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoUniprime.Cnab240.Registros.Retorno_400
{
    /// <summary>
    /// Record layout for a detail line of the return file, read by FileHelpers in declaration
    /// order, so field order and widths define the column positions and must not be reordered.
    /// </summary>
    [FixedLengthRecord]
    public class BancoUniprimeCob240Detalhe1_Ret400
    {
        /// <summary>
        /// Default "1" applies only when an instance is built in code; reading a file overwrites it
        /// with the file's value.
        /// </summary>
        [FieldFixedLength(1), FieldAlign (AlignMode.Right, '0' ) ]
        public string IdentificacaoRegistro = "1"; //001 a 001

        /// <summary>
        /// The position comments from here on do not give the real columns: this field is read
        /// from columns 2-3, right after the record type, and each later field follows by width.
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricaoEmpresa; //69 a 70

        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaoEmpresa; //71 a 84

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Zeros; // preenchido a "0" //85 a 87

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string Zero; // preenchido a "0" //88 a 88
        
        [FieldFixedLength(3), FieldAlign(AlignMode.Left, ' ')]
        public string CodigoCarteira; // preenchido com brancos //89 a 91

        [FieldFixedLength(5), FieldAlign(AlignMode.Left, ' ')]
        public string Agencia; // preenchido com brancos //92 a 96
        [FieldFixedLength(7), FieldAlign(AlignMode.Left, ' ')]
        public string Conta; // preenchido com brancos //97 a 103
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string DigitoDaConta; // preenchido com brancos //104 a 104

        [FieldFixedLength(25), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDeControle; // preenchido com brancos //105 a 129
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string Zeros2 ; //Inserir "0" //130 a 137
        [FieldFixedLength(11), FieldAlign(AlignMode.Right, '0')]
        public string NumeroBancario; // 138 a 148
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string DigitoDeAutoConferencia; // preenchido com brancos //149 a 149
        [FieldFixedLength(10), FieldAlign(AlignMode.Right, '0')]
        public string Zeros3 ; //Inserir "0" //150 a 159
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string Zeros4 ; //Inserir "0" //160 a 174

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Carteira; // preenchido com brancos //175 a 175

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string OcorrenciaRetorno; //176 a 177

        /// <summary>
        /// Dates are parsed as ddMMyy; a blank or malformed six-character field makes FileHelpers
        /// fail on this record, since DateTime is not nullable here.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataOcorrencia;//178 a 183

        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocumento; // preenchido com brancos //184 a 193

        [FieldFixedLength(20), FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoTituloNoBanco; //194 a 213
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataVencimentoDoTitulo; //214 a 219
        /// <summary>
        /// Monetary fields go through TwoDecimalsConverter, which reads the 13 digits with the last
        /// two as cents.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTitulo; //220 a 232

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string BancoCobrador; //233 a 235
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobradora ; // preenchido com Zeros //236 a 240
        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string EspecieDoTitulo; // preenchido com brancos //241 a 242

        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDespesas; //243 a 255
        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorOutrasDespesas; //256 a 268
        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal JurosEmAtraso; //269 a 281
        /// <summary>
        /// Filler fields are kept as strings so any content is accepted without conversion.
        /// </summary>
        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0')]
        public string Zeros5 ; //Inserir "0" //282 a 294

        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal AbatimentoSobreTitulo;//295 a 307
        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal Desconto ; //308 a 320
        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorPago ; //321 a 333
        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal JurosDeMora ; //334 a 346
        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0')]
        public string Zeros6; //Inserir "0" //347 a 359

        [FieldFixedLength(3), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos; //360 a 362
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataCredito; //363 a 368
        /// <summary>
        /// The width of 17 governs parsing, not the position comment.
        /// </summary>
        [FieldFixedLength(17), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;//369 370 a 386

        /// <summary>
        /// Declared width is 10 while the comment spans 387 to 394; the declared width is what
        /// FileHelpers uses.
        /// </summary>
        [FieldFixedLength(10), FieldAlign(AlignMode.Right, '0')]
        public string MotivoRejeicaoDeOcorrencia; //387 a 394

        /// <summary>
        /// Width 66 is what is read, regardless of the range in the comment.
        /// </summary>
        [FieldFixedLength(66), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3; //395 a 440

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencial; //441 a 446
    }
}
