/*
 * Maps the first line of a return file, type "0", for FileHelpers to read by position in
 * declaration order. The line holds the return and service codes with their literals, then the
 * company, the bank, the recording date and density data. It also carries the file's return
 * sequence number, 400 columns in all.
 */
using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAbc.Cnab400.Registros.Retorno
{
    [FixedLengthRecord()]
    public class BancoAbcCob400HeaderRetorno
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRegistro = "0";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRetorno;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralRetorno;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoServico;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralServico;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoEmpresa;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeEmpresa;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBanco;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeBanco;

        /// <summary>
        /// Columns 95-100 are read with the built-in date converter as day, month and two-digit
        /// year.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataGravacao;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Densidade;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UnidadeDeDensidade;

        /// <summary>
        /// Columns 109-113 hold the return file's own sequence number, which is separate from the
        /// line counter in NumeroSequencial.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencialRetorno;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// Filler that pads the record out to the sequence number at column 395.
        /// </summary>
        [FieldFixedLength(275)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// Columns 395-400 number the line within the file.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencial;
    }
}
