/*
 * Maps the third segment "N" variant, which after the shared columns 1 to 134 carries
 * PeriodoDeApuracao, gross revenue and a percentage of it, followed by principal, fine and
 * interest amounts. Columns 1 to 134 repeat those of the other segment N classes with the same
 * defaults. Only the class the caller picks sets this variant apart from the others.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoSergipe.Cnab240.Registros.Lote4
{
    /// <summary>
    /// PercencualReceitaBruta is only seven characters wide but goes through the same
    /// TwoDecimalsConverter as the 15-character amounts, so its converted text has just seven
    /// columns to fill before zero padding. The amounts from 143 to 209 are each padded on the left
    /// to their widths. Brancos fills columns 210 to 230 with spaces so that the occurrence codes
    /// land at 231 to 240.
    /// </summary>
    [FixedLengthRecord]
    public class BancoSergipe240SegmentoN3DarfSimples
    {
        //001-003
        [FieldFixedLength(3), CampoObrigatorio]
        public string CodigoDoBanco;

        //004-007
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        //008-008
        [FieldFixedLength(1), CampoObrigatorio]
        public string TipoDeRegistro = "3";

        //009-013
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;

        //014-014
        [FieldFixedLength(1), CampoObrigatorio]
        public string Segmento = "N";

        //015-015
        [FieldFixedLength(1), CampoObrigatorio, FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;

        //016-017
        [FieldFixedLength(2), CampoObrigatorio, FieldAlign(AlignMode.Right, '0')]
        public int CodigoDeInstrucaoParaMovimento;

        //018-037
        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocAtribuidoPelaEmpresa;

        //038-057
        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroaDocAtribuidoPeloBanco;

        //058-087
        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string Contribuinte;

        //088-095
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public System.DateTime DataDoPagamento;

        //096-110
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoPagamento;

        //111-116
        [FieldFixedLength(6), FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDaReceita;

        //117-118
        [FieldFixedLength(2), CampoObrigatorio, FieldAlign(AlignMode.Right, '0')]
        public int TipoDaInscricaoDaEmpresa;

        //119-132
        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDaEmpresa;

        //133-134
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public int Tributo;

        //135-142
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public System.DateTime PeriodoDeApuracao;

        //143-157
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ReceitaBruta;

        //158-164
        [FieldFixedLength(7), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal PercencualReceitaBruta;

        //165-179
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorPrincipal;

        //180-194
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorMulta;

        //195-209
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDeJuros;

        //210-230
        [FieldFixedLength(21), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        //231-240
        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasDeRetorno;
    }
}
