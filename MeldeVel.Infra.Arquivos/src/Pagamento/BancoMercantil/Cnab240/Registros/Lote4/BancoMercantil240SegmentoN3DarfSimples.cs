/*
 * Maps the 240-character segment N detail line for a DARF Simples payment in lote 4. It shares the
 * leading 134 characters with the GPS and DARF segments. After the apuration period it carries
 * gross revenue, its percentage, principal, fine and interest, with no due date or reference
 * number. The widths 134 + 8 + 15 + 7 + 15×3 + 21 + 10 give 240.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoMercantil.Cnab240.Registros.Lote4
{
    [FixedLengthRecord()]
    public class BancoMercantil240SegmentoN3DarfSimples
    {
        [FieldFixedLength(3), CampoObrigatorio]
        public string CodigoDoBanco;

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        [FieldFixedLength(1), CampoObrigatorio]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;

        [FieldFixedLength(1), CampoObrigatorio]
        public string Segmento = "N";

        [FieldFixedLength(1), CampoObrigatorio, FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;

        [FieldFixedLength(2), CampoObrigatorio , FieldAlign(AlignMode.Right, '0')]
        public int CodigoDeInstrucaoParaMovimento;

        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocAtribuidoPelaEmpresa;

        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroaDocAtribuidoPeloBanco;

        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string Contribuinte;

        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public System.DateTime DataDoPagamento;

        [FieldFixedLength(15), FieldConverter(typeof(Conversores.TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoPagamento;

        [FieldFixedLength(6), FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDaReceita;

        [FieldFixedLength(2), CampoObrigatorio, FieldAlign(AlignMode.Right, '0')]
        public int TipoDaInscricaoDaEmpresa;

        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDaEmpresa;

        /// <summary>
        /// Unlike in the GPS and DARF segments, Tributo here has no CampoObrigatorio attribute. It
        /// is still zero-filled to two digits.
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public int Tributo;

        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public System.DateTime PeriodoDeApuracao;

        /// <summary>
        /// Gross revenue uses the same 15-character, zero-filled TwoDecimalsConverter form as the
        /// amounts below.
        /// </summary>
        [FieldFixedLength(15), FieldConverter(typeof(Conversores.TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ReceitaBruta;

        /// <summary>
        /// Only 7 characters wide, yet it goes through the same TwoDecimalsConverter as the
        /// 15-character amounts, so its converted text has to fit in 7.
        /// </summary>
        [FieldFixedLength(7), FieldConverter(typeof(Conversores.TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal PercencualReceitaBruta;

        [FieldFixedLength(15), FieldConverter(typeof(Conversores.TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorPrincipal;

        [FieldFixedLength(15), FieldConverter(typeof(Conversores.TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorMulta;

        [FieldFixedLength(15), FieldConverter(typeof(Conversores.TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDeJuros;

        /// <summary>
        /// These 21 blanks fill positions 210 to 230, ahead of the 10 occurrence characters.
        /// </summary>
        [FieldFixedLength(21), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasDeRetorno;
    }
}
