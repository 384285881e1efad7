/*
 * Describes the file header record of a CNAB 240 remittance for the FileHelpers fixed-length
 * engine, which writes the fields in declaration order with no separators. The widths add up to
 * exactly 240 (columns 1-3 bank, 4-7 lot, 8 record type, and so on up to 212-240 for the last
 * filler), so widening one field shifts every later column unless another shrinks by the same
 * amount. Right-aligned fields are padded on the left with zeros, and left-aligned ones on the
 * right with spaces.
 */
using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSicredi.Cnab240.Registros
{
    [FixedLengthRecord]
    public class BancoSicrediCob240Header
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        /// <summary>
        /// Declared as int, so FileHelpers writes the number zero-padded to four columns: lot 0
        /// becomes "0000".
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteServico;

        /// <summary>
        /// Record type "0" in column 8 marks this line as the file header; the batch header puts
        /// "1" in the same column.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";

        /// <summary>
        /// Filler fields like this one are normally left null, so only the padding is written, here
        /// nine spaces in columns 9-17.
        /// </summary>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricaoEmpresa;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InscricaoEmpresa;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Covenio;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgencia;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroConta;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DigitoConta;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeEmpresa;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeBanco;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CoidgoRemessa;

        /// <summary>
        /// Written as day, month and four-digit year in columns 144-151; an unset DateTime comes
        /// out as "01010001".
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataGeracao;

        /// <summary>
        /// A string, so the caller must supply the six characters already formatted.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string HorarioGeracao;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;

        /// <summary>
        /// Default layout version, equal in value to VersoesBancoSicrediCbo240.ZeroOitemaUm.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string VersaoLayout = "081";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DencidadeGravacao = "01600";

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;

        [FieldFixedLength(29)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos6;
    }
}
