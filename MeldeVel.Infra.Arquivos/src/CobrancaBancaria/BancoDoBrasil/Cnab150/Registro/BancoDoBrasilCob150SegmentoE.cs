/*
 * Maps record E of the Banco do Brasil 150-character file through FileHelpers. It is a debit line
 * holding client ids, the debit agency, a due date written as yyyyMMdd, an amount, a currency and
 * a free company field, with widths summing to 150.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab150.Registro
{
    [FixedLengthRecord]
    public class BancoDoBrasilCob150SegmentoE
    {
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdClienteNaEmpresa;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaDebito;
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdDoClienteNoBanco;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public System.DateTime DataVencimento;

        /// <summary>
        /// The amount passes through TwoDecimalsConverter into a 15-character, zero-filled field.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDebito;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Moeda;

        [FieldFixedLength(60)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UsoDaEmpresa;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoMovimento;

        /// <summary>
        /// Initialised to "E" for every new record.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoRegistro = "E";
    }
}
