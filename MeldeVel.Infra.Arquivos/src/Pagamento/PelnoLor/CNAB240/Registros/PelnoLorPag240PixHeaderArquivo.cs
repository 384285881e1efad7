/*
 * Maps the record with record type 0 that opens the file: the payer's registration, agreement,
 * branch and account, the bank name, the generation date and time and the layout version, 240
 * characters in all. FileHelpers fills each public field from consecutive columns in declaration
 * order. The blank fields, Brancos through Brancos5, matter as much as the named ones for keeping
 * later columns in place. Fields with initializers are written with those values even if never
 * set.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Pagamento.PelnoLor.CNAB240.Registros;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.PelnoLor.CNAB240.Registros
{
    [FixedLengthRecord]
    public class PelnoLorPag240PixHeaderArquivo
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "001";

        /// <summary>
        /// Declared as a string, unlike the int batch number in the batch records, so an empty
        /// value is padded to 0000.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "0";

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public int TipoDeInscricaoDaEmpresa;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeInscricaoDaEmpresa;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroConvenio;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaMantenedoraDaConta;

        [FieldFixedLength(1)]
        public string DigitoVerificadorDaAgencia;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaContaCorrente;

        [FieldFixedLength(1)]
        public string DigitoVerificadorConta;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DigitoVerificadorDaAgenciaConta;

        [FieldFixedLength(30)]
        public string NomeDaEmpresa;

        /// <summary>
        /// The default name is 19 characters, so it is left-aligned and padded with 11 spaces to
        /// fill 30 columns.
        /// </summary>
        [FieldFixedLength(30)]
        public string NomeDoBanco = "BANCO DO BRASIL S.A";

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        [FieldFixedLength(1)]
        public int CodigoDaRemessaOuRetorno;

        /// <summary>
        /// Date and time are separate DateTime fields; this one writes ddMMyyyy in columns 144 to
        /// 151.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDeGeracaoDoArquivo;

        /// <summary>
        /// Only the hours, minutes and seconds are written, as six digits in columns 152 to 157, so
        /// the date part of this value is ignored on output.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "HHmmss")]
        public DateTime HoraDeGeracaoDoArquivo;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoArquivo;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaVersaoDoLayout = "084";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DensidadeDeGravacaoDoArquivo;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string HeaderIdPix;

        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ReservadoBanco;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ReservadoEmpresa;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ControleVans;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoServico;

        /// <summary>
        /// Aligned left with zero padding, so a two-character code is followed by eight zeros.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, '0')]
        public string CodigoOcorrencia;
    }
}
