/*
 * Holds the Segment N line whose tax identification code defaults to "25", written and read by
 * FileHelpers as exactly 240 characters in declaration order. After the shared first 134 columns
 * it carries the exercise year, the CodigoRenavan and NovoRenavan codes, state, municipality,
 * plate and payment option, then a 56-column filler. As in the code-22 variant, the tax code field
 * is spelled CodigoDeIdentificacaoDoTributos, so setting it by name must use that spelling.
 */
using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Santander.CNAB240.Registros.Lote4
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class SantanderPag240SegmentoN5
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "033";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteDeServico;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistroNoLote;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string Segmento = "N";

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDaInstrucaoParaMovimento;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeIdentificacaoDoTributos = "25";

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoDocumentoCliente;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoDocumentoBanco;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoContribuinte;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTotalDoPagamento;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDaReceitaDoTributo;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeIdentificacaoDoContribuinte;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoDoContribuinte;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AnoDoExercicio;

        //Campo válido para todos os conveniados menos os que contém ID referente a DPVAT (procedimentos específicos)
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRenavan;

        /// <summary>
        /// Columns 148 and 149. Uf is the one field here besides the filler and occurrences that is
        /// left-aligned with spaces; the codes around it are right-aligned with zeros.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Uf;

        /// <summary>
        /// Columns 150 to 154, zero-padded on the left.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Municipio; // Utilizar tabela disponível para consulta em: http://www.santander.com.br/001007654/cnab_pag_tributos_GNRE_linha_reta_layout_rem_defenitivo.pdf

        /// <summary>
        /// Right-aligned with zero fill like the numeric codes, so a value shorter than seven
        /// characters gets leading zeros rather than trailing blanks.
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Placa;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string OpcaoDePagamento;

        /// <summary>
        /// Twelve columns, 163 to 174, three more than CodigoRenavan above.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NovoRenavan;

        /// <summary>
        /// Fifty-six blank columns, 175 to 230, keep the occurrences in the final ten positions.
        /// </summary>
        [FieldFixedLength(56)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Filler;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasParaRetorno;
    }
}
