/*
 * Describes one 240-character fixed-width Segment A line for a FileHelpers engine, which writes
 * and reads fields in declaration order, each taking the width given by FieldFixedLength. The
 * widths add up to 240: 3+4+1+5+1+1+2+3+3+5+1+12+1+1+30+20+8+15+15+20+8+15+40+2+5+2+3+1+10+3.
 * Reordering, adding or resizing a field shifts every later column, so any change must keep the
 * total at 240. Right alignment with '0' pads on the left with zeros, and left alignment with ' '
 * pads on the right with spaces.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.Santander.CNAB240.Registros.Lote1
{
    [FixedLengthRecord()]
    public class SantanderPag240SegmentoA
    {
        /// <summary>
        /// CodigoDoBanco, TipoDeRegistro and Segmento have initialised values, so a new instance
        /// writes those columns without the caller setting them.
        /// </summary>
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "033";

        /// <summary>
        /// Zero-padded to four digits, so batch 1 is written as 0001; a value above 9999 does not
        /// fit the slot.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteDeServico;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3";

        /// <summary>
        /// Position of the line inside its batch, five digits wide: record 12 becomes 00012.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistroNoLote;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string Segmento = "A";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        [CampoObrigatorio]
        public int TipoDeMovimento;

        /// <summary>
        /// Declared as a string but padded like a number, so "5" is written as "05".
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeInstrucaoParaMovimento;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoCamaraCompensacao;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        [CampoObrigatorio]
        public string BancoFavorecido;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaDoFavorecido;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoVerificadorDaAgenciaDoFavorecido;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrenteDoFavorecido;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoVerificadorDaContaDoFavorecido;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroVerificadorDaAgenciaConta;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoFavorecido;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoDocumentoDoCliente;

        /// <summary>
        /// Written as day, month and four-digit year in exactly eight characters, with no
        /// separators.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDePagto;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeDeMoeda;

        /// <summary>
        /// Fifteen characters: TwoDecimalsConverter turns the decimal into text, which is then
        /// zero-padded on the left.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoPagto;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoDocumentoNoBanco;

        /// <summary>
        /// Unlike DataDePagto, this date is plain text, so the caller must supply it already
        /// formatted; an empty value is padded to eight zeros.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataRealDoPagamento;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorRealDoPagamento;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string OutrasInformacoes;

        /// <summary>
        /// Right-aligned with spaces, unlike the left-aligned text fields around it, so "1" is
        /// written as " 1".
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string FinalidadeDoc;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string FinalidadeTed;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoComplementar;

        /// <summary>
        /// Filler column: an empty value comes out as three spaces.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string EmissaoDeAvisoAoFavorecido;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasParaRetorno;

        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string TipoMoeda = "GALTAVEX";
    }
}
