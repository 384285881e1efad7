/*
 * Lays out segment "O" of a Banrisul CNAB 240 detail line, a barcode payment, as 240 fixed
 * positions for FileHelpers. Fields map to positions in declaration order: header keys, movement
 * data, a 44-character barcode, the payee name, dates, the amount, two reference numbers, filler
 * and return occurrences. Sequencia is hidden, so it travels with the object without taking any
 * position in the line.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using MeldeVel.Infra.Tipos;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Banrisul.CNAB240.Registros.Lote1
{
    [FixedLengthRecord]
    public class BanriSulPag240PixSegmentoO
    {
        /// <summary>
        /// FieldHidden keeps this out of the 240 characters, so it can hold ordering data without
        /// shifting the layout.
        /// </summary>
        [FieldHidden] public int Sequencia;

        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "041";

        [FieldFixedLength(4)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteDeServico;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequenciaDoRegistroNoLote;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string CodigoDoSegmento = "O";

        /// <summary>
        /// An int in a single position, which fits one-digit codes from 0 to 9.
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;

        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeInstrucaoParaAlteracao;

        /// <summary>
        /// Left-aligned with trailing spaces, so a shorter code still takes all 44 positions.
        /// </summary>
        [FieldFixedLength(44)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDeBarras;

        [FieldFixedLength(30)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaConcessionaria;

        /// <summary>
        /// Kept as a zero-padded string rather than a date, so the caller supplies the eight
        /// characters already formatted.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataVencimento;

        [FieldFixedLength(8)]
        [CampoObrigatorio]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDePagamento;

        /// <summary>
        /// A decimal passed through TwoDecimalsConverter, unlike the return layout, which keeps
        /// this amount as a raw 15-character string.
        /// </summary>
        [FieldFixedLength(15)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoPagamento;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string SeuNumero;

        [FieldFixedLength(20)]
        public string NossoNumero;

        /// <summary>
        /// 162 characters come before this filler, and its 68 blanks bring the total to 230.
        /// </summary>
        [FieldFixedLength(68)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos;
    
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string OcorrenciasDeRetorno;
    }
}
