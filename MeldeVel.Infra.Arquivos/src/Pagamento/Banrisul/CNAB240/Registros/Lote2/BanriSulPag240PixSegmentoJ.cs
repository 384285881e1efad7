/*
 * Maps the 240-character segment "J" line, which FileHelpers writes in declaration order. It holds
 * a 44-character CodigoDeBarras and NomeDoCedente, due and payment dates in ddMMyyyy form, and
 * money columns that go through TwoDecimalsConverter before being zero-filled to 15. The widths
 * add up to 240, matching the zero-based offsets 0 to 239 in the comments.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Banrisul.CNAB240.Registros.Lote2
{
    /// <summary>
    /// CodigoDeBarras and NomeDoCedente have no FieldAlign, so they take FileHelpers' default left
    /// alignment with space padding, and SeuNumero states that same alignment explicitly.
    /// NossoNumeroBanco and QuantidadeDaMoeda are zero-filled on the left; for example,
    /// NossoNumeroBanco "123" becomes seventeen zeros followed by 123. On the two date fields,
    /// FieldConverter is listed before FieldFixedLength, but attribute order does not change
    /// anything, and both fields are 8 wide.
    /// </summary>
    [FixedLengthRecord()]
    public class BanriSulPag240PixSegmentoJ
    {
        /// <summary>
        /// Sequencia is FieldHidden, so it is the only member that is neither written nor read and
        /// it takes none of the 240 columns.
        /// </summary>
        [FieldHidden()]
        public int Sequencia;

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
        public string Segmento = "J";

        //014-014
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0'), CampoObrigatorio]
        public int TipoDeMovimento;

        //015-016
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0'), CampoObrigatorio]
        public string CodigoDeInstrucaoParaInclusao;

        //017-060
        [FieldFixedLength(44)]
        public string CodigoDeBarras;

        //061-090
        [FieldFixedLength(30),CampoObrigatorio]
        public string NomeDoCedente;

        //091-098
        [FieldConverter(ConverterKind.Date, "ddMMyyyy"), FieldFixedLength(8)]
        public DateTime DataDoVencimento;

        //099-113
        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0'), CampoObrigatorio]
        public decimal ValorNominalDoTitulo;

        //114-128
        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDescontoMaisAbatimento;

        //129-143
        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorAcrescimos;

        //144-151
        [FieldConverter(ConverterKind.Date, "ddMMyyyy"), FieldFixedLength(8)]
        public DateTime DataPagamento;

        //152-166
        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0'), CampoObrigatorio]
        public decimal ValorDoPagamento;

        //167-181
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeDaMoeda;

        //182-201
        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        //202-221
        [FieldFixedLength(20), FieldAlign(AlignMode.Right, '0')]
        public string NossoNumeroBanco;

        //222-223
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string CodigoMoeda;

        //224-229
        [FieldFixedLength(6), FieldAlign(AlignMode.Left, ' ')]
        public string ExclusivoFebraban;

        //230-239
        [FieldFixedLength(10), FieldAlign(AlignMode.Right, ' ')]
        public string Ocorrencias;
    }
}
