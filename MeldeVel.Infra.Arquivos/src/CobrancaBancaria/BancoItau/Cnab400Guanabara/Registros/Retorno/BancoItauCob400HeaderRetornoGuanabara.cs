/*
 * Maps the first line of a 400-column return file for FileHelpers, fields in declaration order
 * with "0" in column 1. Columns 1-100 match the remittance header field for field in width and
 * padding. After them come filler, a return sequence number, a second date and 275 blank columns
 * before the line counter.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab400Guanabara.Registros.Retorno
{
    [FixedLengthRecord()]
    public class BancoItauCob400HeaderRetornoGuanabara
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";

        /// <summary>
        /// Column 2; an int, so the single digit is read as a number.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoRetorno;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralRetorno;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeServico;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralServico;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrente;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBanco;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeBanco;

        /// <summary>
        /// Columns 95-100, six characters kept as text.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataArquivo;

        /// <summary>
        /// Columns 101-105; Brancos2 follows at 106-108.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros2;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// Columns 108-112 hold the return file's sequence number, separate from the line counter
        /// at 395-400.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRetorno;

        /// <summary>
        /// Columns 114-119, text like DataArquivo, unlike the DateTime date in the return detail.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataOcorrencia;

        /// <summary>
        /// Columns 120-394.
        /// </summary>
        [FieldFixedLength(275)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        /// <summary>
        /// Columns 395-400, six digits here while the return detail uses eight.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
