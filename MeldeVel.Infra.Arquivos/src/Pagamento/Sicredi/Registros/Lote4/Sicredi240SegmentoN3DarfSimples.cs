/*
 * Maps the segment N line for simplified DARF payments. Columns 1 to 19 match the GPS layout,
 * except that Tributo defaults to 18 instead of 17. The fields through column 134 keep the same
 * positions as in GPS. After that come the apuration period, gross revenue, its percentage, and
 * the principal, fine and interest amounts. FileHelpers handles the fields in declaration order
 * across 240 columns.
 */
using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Sicredi.Registros.Lote4
{
    [FixedLengthRecord()]
    public class Sicredi240SegmentoN3DarfSimples
    {
        [FieldFixedLength(3), CampoObrigatorio()]
        public string CodigoDoBanco = "748";
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;
        [FieldFixedLength(1), CampoObrigatorio()]
        public string TipoDeRegistro = "3";
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;
        [FieldFixedLength(1), CampoObrigatorio()]
        public string Segmento = "N";
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeMovimento;
        [FieldFixedLength(2), CampoObrigatorio()]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDeInstrucaoParaMovimento;
        /// <summary>
        /// Unlike the GPS class, Tributo here has no CampoObrigatorio attribute, though it is still
        /// zero-padded to two digits.
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public int Tributo = 18;
        [FieldFixedLength(20)]
        public string NumeroDocAtribuidoPelaEmpresa;
        [FieldFixedLength(20)]
        public string NumeroaDocAtribuidoPeloBanco;
        [FieldFixedLength(30)]
        public string Contribuinte;
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;
        [FieldFixedLength(15), FieldConverter(typeof(Conversores.TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoPagamento;
        [FieldFixedLength(6), FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDaReceita;
        /// <summary>
        /// The registration type and number occupy columns 119 to 134, the same positions as in the
        /// GPS layout.
        /// </summary>
        [FieldFixedLength(2), CampoObrigatorio(), FieldAlign(AlignMode.Right, '0')]
        public int TipoDaInscricaoDaEmpresa;
        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDaEmpresa;
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime PeriodoDeApuracao;
        /// <summary>
        /// Gross revenue fills columns 143 to 157. The percentage after it is only seven columns
        /// wide, 158 to 164, so its converted text is zero-padded to seven characters.
        /// </summary>
        [FieldFixedLength(15), FieldConverter(typeof(Conversores.TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ReceitaBruta;
        [FieldFixedLength(7), FieldConverter(typeof(Conversores.TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal PercencualReceitaBruta;
        /// <summary>
        /// Principal, fine and interest take columns 165 to 209, followed by 21 blanks up to column
        /// 230.
        /// </summary>
        [FieldFixedLength(15), FieldConverter(typeof(Conversores.TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorPrincipal;
        [FieldFixedLength(15), FieldConverter(typeof(Conversores.TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorMulta;
        [FieldFixedLength(15), FieldConverter(typeof(Conversores.TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDeJuros;
        [FieldFixedLength(21), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasDeRetorno;
    }
}
