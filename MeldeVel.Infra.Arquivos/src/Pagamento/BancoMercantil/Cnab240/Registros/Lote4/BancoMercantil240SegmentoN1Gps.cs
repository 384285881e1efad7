/*
 * Maps the 240-character segment N detail line for a GPS tax payment in lote 4: register type 3,
 * segment N, with payment data followed by the GPS tax columns. Up to NumeroDaInscricaoDaEmpresa
 * it has the same positions and widths as the DARF and DARF Simples segments, and the three
 * layouts differ only from Tributo onward. The widths reach 240 with 45 blanks and 10 characters
 * of return occurrences at the end.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoMercantil.Cnab240.Registros.Lote4
{
    [FixedLengthRecord]
    public class BancoMercantil240SegmentoN1Gps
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

        /// <summary>
        /// One zero-filled digit, followed by a two-digit instruction code, so an instruction of 9
        /// is written as "09".
        /// </summary>
        [FieldFixedLength(1), CampoObrigatorio, FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;

        [FieldFixedLength(2), CampoObrigatorio, FieldAlign(AlignMode.Right, '0')]
        public int CodigoDeInstrucaoParaMovimento;

        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocAtribuidoPelaEmpresa;

        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroaDocAtribuidoPeloBanco;

        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string Contribuinte;

        /// <summary>
        /// Written as day, month and four-digit year in 8 characters.
        /// </summary>
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public System.DateTime DataDoPagamento;

        /// <summary>
        /// TwoDecimalsConverter renders this amount and zero fill brings it to 15 characters.
        /// ValorDoTributo, ValorOutraEntidade and ValorAtualizacaoMonetaria below follow the same
        /// rule.
        /// </summary>
        [FieldFixedLength(15), FieldConverter(typeof(Conversores.TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoPagamento;

        [FieldFixedLength(6), FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDaReceita;

        /// <summary>
        /// Unlike the header, where this field is one character, it is two characters here and is
        /// zero-padded on the left.
        /// </summary>
        [FieldFixedLength(2), CampoObrigatorio, FieldAlign(AlignMode.Right, '0')]
        public int TipoDaInscricaoDaEmpresa;

        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDaEmpresa;

        [FieldFixedLength(2), CampoObrigatorio, FieldAlign(AlignMode.Right, '0')]
        public int Tributo;

        /// <summary>
        /// Only month and year are stored. On reading, the DateTime gets day 1 of that month
        /// because the MMyyyy pattern has no day part.
        /// </summary>
        [FieldFixedLength(6), FieldConverter(ConverterKind.Date, "MMyyyy")]
        public System.DateTime Competencia;

        [FieldFixedLength(15), FieldConverter(typeof(Conversores.TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoTributo;

        [FieldFixedLength(15), FieldConverter(typeof(Conversores.TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorOutraEntidade;

        [FieldFixedLength(15), FieldConverter(typeof(Conversores.TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorAtualizacaoMonetaria;

        /// <summary>
        /// These 45 blanks fill positions 186 to 230 so that the record reaches 240 characters.
        /// </summary>
        [FieldFixedLength(45), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasDeRetorno;
    }
}
