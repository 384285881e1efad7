/*
 * Maps one fixed-length detail line of segment "O" for FileHelpers, in declaration order. A
 * 17-character leading block holds the bank code, lot, record type "3", sequence, the letter "O",
 * the movement type and the instruction code. The rest holds the barcode, the name of the payee
 * body, the due and payment dates, the amount to pay, two document numbers, a 68-character filler
 * and a 10-character occurrences field, for 240 characters in all.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.TriBanco.Registros.Lote3
{
    [FixedLengthRecord]
    public class Tribanco240SegmentoO
    {
        #region Cabeçalho do Arquivo
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "634";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;


        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string Segmento = "O";

        /// <summary>
        /// An int one character wide, so only the digits 0 to 9 fit.
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;

        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoParaInstrucaoDeMovimento;
        #endregion Cabeçalho do Arquivo

        /// <summary>
        /// Left-aligned and padded with spaces, so a shorter code gets trailing blanks rather than
        /// leading zeros.
        /// </summary>
        [FieldFixedLength(44)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDeBarras;
        

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaConcessionariaOuOrgao;

        /// <summary>
        /// Both dates use the eight-character ddMMyyyy pattern, with no separators.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoVencimento;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;

        /// <summary>
        /// Converted by TwoDecimalsConverter and zero-padded on the left to 15 characters.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorAPagar;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocAtribuidoPelaEmpresa;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroaDocAtribuidoPeloBanco;

        /// <summary>
        /// Filler at positions 146 to 213, placed between the document numbers and the occurrences.
        /// </summary>
        [FieldFixedLength(68)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
        
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasDeRetorno;
    }
}
