/*
 * Maps one segment T detail line of a bank collection return file onto public fields, which
 * FileHelpers reads and writes as a fixed-length record in declaration order. The widths sum to
 * 240 characters. The first 17 are bank, batch, record type, sequence, segment letter, one blank
 * and the movement code, laid out the same way in the U and Y records. Account, title, payer and
 * fee fields fill the rest. Moving, resizing or inserting a field shifts every later column, so
 * any change must keep the total at 240.
 */
using System;

using FileHelpers;

using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoOfAmerica.Cnab240.Registros
{
    [FixedLengthRecord()]
    public class BancoOfAmericaCob240SegmentoT
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        /// <summary>
        /// This value is preset only for records built in code; when a file is read, the file's own
        /// character replaces it.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;

        /// <summary>
        /// No FieldAlign is needed because the one-character value fills the width exactly. The
        /// letter at character 14 is what tells this record apart from the U and Y segments.
        /// </summary>
        [FieldFixedLength(1)]
        public string Segmento = "T";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRetorno;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgDigito;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroContaCorrente;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaDigito;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Ag_ContaDigito;

        /// <summary>
        /// Right-aligned with zero fill, so writing "12345" gives fifteen zeros followed by those
        /// five digits.
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoCarteira;

        /// <summary>
        /// Left-aligned, so a shorter value gets trailing spaces: "ABC123" is written as those six
        /// characters plus nine spaces.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left)]
        public string NumeroDocumento;

        /// <summary>
        /// Read and written with the exact pattern ddMMyyyy: two-digit day, two-digit month and
        /// four-digit year, with no separators.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataVencimento;

        /// <summary>
        /// TwoDecimalsConverter handles the text-to-decimal conversion, including where the cents
        /// sit in the 15 digits. The zero alignment only governs padding on output.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoTitulo;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BancoCobranca;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobranca;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DigitoAgenciaCobranca;

        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left)]
        public string UsoEmpresa;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMoeda;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeInscricaoSacado;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaoSacado;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left)]
        public string NomeSacado;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTarifas;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left)]
        public string MotivosOcorrencia;

        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos3;
    }
}
