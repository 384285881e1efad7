/*
 * Maps the segment E detail line of a Bradesco CNAB 240 statement. Each line repeats the account
 * identification and adds one entry's dates, amount, category and history text. FileHelpers reads
 * the fields in declaration order and the widths total 240, so each entry line must be exactly
 * that long. DataLancamento and ValorLancamento are the only converted fields. DataContabil,
 * though also eight date-sized columns, is left as text.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Bradesco.Cnab240.Registros
{
    [FixedLengthRecord]
    public class ExtratoCnab240BradescoSegmentoE
    {
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string LoteServico;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoRegistro;

        [FieldFixedLength(5), FieldAlign(AlignMode.Left, '0')]
        public string NumeroRegistro;

        /// <summary>
        /// The segment letter sits at column 14. Header and trailer lines share the bank, lot and
        /// record-type prefix in columns 1-8, but they have no segment letter at this position.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Segmento;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, '0')]
        public string TipoLancamentoRealSimulado;

        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeInscricao;

        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricao;

        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string Convenio;

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgencia;

        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string DigitoConta;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string DacAgenciaConta;

        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeEmpresa;

        [FieldFixedLength(6), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(3), FieldAlign(AlignMode.Left, ' ')]
        public string NaturezaLancamento;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string TipoComplemento;

        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string Complemento;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string CpmfIsento;

        /// <summary>
        /// Columns 135-142 are kept as an eight-character string, so a blank or zero-filled
        /// accounting date passes through with no date conversion at all.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataContabil;

        /// <summary>
        /// Columns 143-150 use ddMMyyyy through the built-in converter, which has no zero-date
        /// handling.
        /// </summary>
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataLancamento;

        /// <summary>
        /// Columns 151-168 go through TwoDecimalsConverter. The amount field holds no sign
        /// character; TipoLancamento in the next column carries a separate one-character code.
        /// </summary>
        [FieldFixedLength(18), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorLancamento;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string TipoLancamento;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string CategoriaLancamento;

        [FieldFixedLength(4), FieldAlign(AlignMode.Left, ' ')]
        public string CodigoHistorico;

        [FieldFixedLength(25), FieldAlign(AlignMode.Left, ' ')]
        public string DescricaoHistorico;

        [FieldFixedLength(39), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocumento;
    }
}
