/*
 * Defines the 240-character segment "N" line that FileHelpers reads and writes in declaration
 * order. It holds document numbers from the company and from the bank, payment and apuração dates
 * in ddMMyyyy form, a tribute revenue code, the company registration, and a series of money
 * columns. Like J52, it has no hidden Sequencia field, so every declared member is a column. The
 * widths add up to 240, matching the zero-based offsets in the comments.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Banrisul.CNAB240.Registros.Lote3
{
    /// <summary>
    /// Here TipoDeMovimento is a string rather than an int as in segments A and J, so it is padded
    /// as text and zero-filled on the right-aligned side. TipoDeInscricaoDaEmpresa takes two
    /// columns instead of the one it has in segment B, so 2 is written as "02".
    /// PercentualDaReceitaBrutaAcumuladaDoPeriodo is only 7 wide but uses the same
    /// TwoDecimalsConverter as the 15-wide amounts, so its converted text must fit in 7 columns.
    /// ValorPrincipal, ValorDaMulta and ValorDosJuros fill offsets 164 to 208, followed by 21
    /// blanks and the 10-wide Ocorrencias.
    /// </summary>
    [FixedLengthRecord()]
    public class BanriSulPag240PixSegmentoN3
    {
        //000-002
        [FieldFixedLength(3), CampoObrigatorio]
        public string CodigoDoBanco = "041";

        //003-006
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0'), CampoObrigatorio]
        public int LoteDeServico;

        //007-007
        [FieldFixedLength(1), CampoObrigatorio]
        public string TipoDeRegistro = "3";

        //008-012
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0'), CampoObrigatorio]
        public int NumeroSequencialDoRegistroSequencialDoLote;

        //013-013
        [FieldFixedLength(1), CampoObrigatorio]
        public string Segmento = "N";

        //014-014
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0'), CampoObrigatorio]
        public string TipoDeMovimento;

        //015-016
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string CodigoDaInstrucaoDeMovimento;

        //017-036
        [FieldFixedLength(20), FieldAlign(AlignMode.Right, '0'), CampoObrigatorio]
        public string NumeroDoDocumentoAtribuidoPelaEmpresa;

        //037-056
        [FieldFixedLength(20)]
        public string NumeroDoDocumentoAtribuidoPeloBanco;

        //057-086
        [FieldFixedLength(30)]
        public string NomeDoContribuinte;

        //087-094
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy"), CampoObrigatorio]
        public DateTime DataDoPagamento;

        //095-109
        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0'), CampoObrigatorio]
        public decimal ValorDoPagamento;

        //110-115
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0'), CampoObrigatorio]
        public string CodigoDaReceitaDoTributo;

        //116-117
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0'), CampoObrigatorio]
        public int TipoDeInscricaoDaEmpresa;

        //118-131
        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0'), CampoObrigatorio]
        public string NumeroInscricaoDaEmpresa;

        //132-133
        [FieldFixedLength(2), CampoObrigatorio]
        public string CodigoDeIdentificacaoDoTributo;

        //134-141
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy"), CampoObrigatorio]
        public DateTime PeriodoDeApuracao;

        //142-156
        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0'), CampoObrigatorio]
        public decimal ValorDaReceitaBrutaAcumuladaDoPeriodo;

        //157-163
        [FieldFixedLength(7), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0'), CampoObrigatorio]
        public decimal PercentualDaReceitaBrutaAcumuladaDoPeriodo;

        //164-178
        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0'), CampoObrigatorio]
        public decimal ValorPrincipal;

        //179-193
        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDaMulta;

        //194-208
        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDosJuros;

        //209-229
        [FieldFixedLength(21), FieldAlign(AlignMode.Right, ' ')]
        public string Brancos;

        //230-239
        [FieldFixedLength(10), FieldAlign(AlignMode.Right, ' ')]
        public string Ocorrencias;

    }
}
