/*
 * Describes one 240-character fixed-width segment "A" line that FileHelpers reads and writes field
 * by field in declaration order. Each field's attributes set its width, padding, alignment and
 * converter. Numeric columns are right-aligned and zero-filled. Text without a FieldAlign falls
 * back to FileHelpers' default of left alignment with space padding. Dates go through the ddMMyyyy
 * converter, and money values go through TwoDecimalsConverter before being zero-filled to 15
 * columns. The column comments give zero-based start and end offsets, and the widths add up to
 * exactly 240, ending at offset 239.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using MeldeVel.Infra.Tipos;

namespace MeldeVel.Infra.Arquivos.Pagamento.Banrisul.CNAB240.Registros.Lote1
{
    [FixedLengthRecord()]
    public class BanriSulPag240PixSegmentoA
    {
        /// <summary>
        /// FieldHidden keeps Sequencia out of the line, so it takes no width and the record still
        /// starts with CodigoDoBanco at offset 0. CodigoDoBanco, TipoDeRegistro and Segmento have
        /// initializers, so an instance that never reassigns them writes "041" at offsets 0-2, "3"
        /// at 7 and "A" at 13. As a zero-fill example, LoteDeServico 1 becomes "0001" and
        /// NumeroSequencialDoRegistroDoLote 12 becomes "00012".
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
        public int NumeroSequencialDoRegistroDoLote;

        //013-013
        [FieldFixedLength(1), CampoObrigatorio]
        public string Segmento = "A";

        //014-014
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0'), CampoObrigatorio]
        public int TipoDeMovimento;

        //015-016
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeInstrucaoDoMovimento;

        //017-019
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public int CodigoCamaraCompensacao;

        //020-022
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0'), CampoObrigatorio]
        public string BancoFavorecido;

        //023-027
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string AgenciaDoFavorecido;

        //028-028
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
        public string Brancos;

        //029-041
        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaContaCorrente;

        //042-042
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
        public string Brancos1;

        //043-072
        [FieldFixedLength(30), CampoObrigatorio]
        public string NomeDoFavorecido;


        //073-092
        [FieldFixedLength(20)]
        public string SeuNumero;

        //093-100
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy"), CampoObrigatorio]
        public DateTime DataDoCredito;

        //101-115
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string Zeros;

        //116-130
        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0'), CampoObrigatorio]
        public decimal ValorASerCreditado;

        //131-150
        [FieldFixedLength(20)]
        public string NossoNumero;

        //151-158
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataEfetivacaoDoPagamento;

        //159-173
        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorCreditoEfetuado;

        //174-213
        [FieldFixedLength(40), FieldAlign(AlignMode.Right, ' ')]
        public string Informacao2;

        //214-215
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, ' ')]
        public string FinalidadeDoc;

        //216-220
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, ' ')]
        public string FinalidadeTed;

        //221-222
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, ' ')]
        public string FinalidadeComplementar;

        //223-225
        [FieldFixedLength(3), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        //226-226
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string Zeros2;

        //227-229
        [FieldFixedLength(3), CampoObrigatorio]
        public string TipoMoeda = "GALTAVEX";

        //230-239
        [FieldFixedLength(10), FieldAlign(AlignMode.Right, ' ')]
        public string OcorrenciasDeRetorno;
    }
}
