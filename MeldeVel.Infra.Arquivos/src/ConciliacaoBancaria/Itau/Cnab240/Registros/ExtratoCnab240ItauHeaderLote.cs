/*
 * Maps one 240-column line of a statement file onto public fields, read left to right in
 * declaration order, with widths that add up to exactly 240. Only the date and the amount go
 * through converters. Every other column stays raw text, and its FieldAlign padding matters only
 * when a record is written, where a shorter value is filled out to its width.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Itau.Cnab240.Registros {
    /// <summary>
    /// FixedLengthRecord without a mode expects each line to be exactly as long as the summed
    /// widths, so changing one width without shrinking or growing a filler field breaks reading of
    /// every line.
    /// </summary>
    [FixedLengthRecord]
    public class ExtratoCnab240ItauHeaderLote {
        /// <summary>
        /// FieldHidden makes the engine skip this field both ways, so after a read it holds 0 until
        /// other code sets it.
        /// </summary>
        [FieldHidden]
        public int Sequencia;

        /// <summary>
        /// Columns 1 to 8 (bank 1–3, lot 4–7, record type 8) have the same widths and order in all
        /// four record classes here.
        /// </summary>
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Banco;
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string LoteServico;
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoRegistro;
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string TipoOperacao;
        [FieldFixedLength(2), FieldAlign(AlignMode.Left, '0')]
        public string TipoServico;
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string FormaLancamento;
        [FieldFixedLength(3), FieldAlign(AlignMode.Left, '0')]
        public string VersaoLote;
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeInscricao;
        /// <summary>
        /// NumeroInscricao covers columns 19–32 and stays a string, so leading zeros survive and it
        /// is never checked to be numeric.
        /// </summary>
        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricao;
        [FieldFixedLength(4), FieldAlign(AlignMode.Left, ' ')]
        public string TipoConta;
        [FieldFixedLength(11), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
        [FieldFixedLength(5), FieldAlign(AlignMode.Left, ' ')]
        public string Convenio;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string ComplementoRegistro;
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string Agencia;
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgencia;
        [FieldFixedLength(7), FieldAlign(AlignMode.Right, '0')]
        public string Zeros;
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string Conta;
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string DacAgenciaConta;
        /// <summary>
        /// NomeEmpresa is columns 73–102. On write a longer value cannot fit, and a shorter one is
        /// padded with spaces on the right.
        /// </summary>
        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeEmpresa;
        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;
        /// <summary>
        /// The date is day, month, four-digit year across 8 columns, for example 05032021. Zeros or
        /// blanks read as DateTime.MinValue; text in any other shape fails conversion of the record.
        /// </summary>
        [FieldFixedLength(8), FieldConverter(typeof(DataOuZerosConverter), "ddMMyyyy")]
        public DateTime DataSaldo;
        /// <summary>
        /// ValorSaldo is columns 151–168, right after the date at 143–150, and TwoDecimalsConverter
        /// receives all 18 characters.
        /// </summary>
        [FieldFixedLength(18), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorSaldo;
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string SituacaoSaldo;
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string PosicaoSaldo;
        [FieldFixedLength(3), FieldAlign(AlignMode.Left, ' ')]
        public string TipoMoeda;

        /// <summary>
        /// SequenciaExtrato (174–178) is text, so "00012" keeps its zeros and needs parsing before
        /// any numeric comparison.
        /// </summary>
        [FieldFixedLength(5), FieldAlign(AlignMode.Left, ' ')]
        public string SequenciaExtrato;
        /// <summary>
        /// Brancos5 (179–240) is the filler that brings the line to 240 columns.
        /// </summary>
        [FieldFixedLength(62), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;
    }
}
