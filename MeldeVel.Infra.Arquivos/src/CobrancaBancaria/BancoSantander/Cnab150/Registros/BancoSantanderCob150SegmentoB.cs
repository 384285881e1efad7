/*
 * Maps the "B" detail line of a Santander CNAB 150 file, holding client identifiers, the debit
 * branch, a movement date and a movement code.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab150.Registros
{
    /// <summary>
    /// The widths add up to exactly 150 (1+25+4+14+8+97+1), as ExactLength demands of each line.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoSantanderCob150SegmentoB
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoRegistro = "B";

        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdClienteNaEmpresa;

        /// <summary>
        /// Right-aligned with zero fill, so a branch "12" is written as "0012".
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaDebito;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdClienteNoBanco;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataMovimento;

        [FieldFixedLength(97)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoMovimento;
    }
}
