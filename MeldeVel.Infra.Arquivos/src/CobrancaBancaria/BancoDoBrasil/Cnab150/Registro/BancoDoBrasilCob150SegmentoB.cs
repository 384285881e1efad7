/*
 * Maps record B of the Banco do Brasil 150-character file through FileHelpers. It identifies a
 * client in the company and at the bank, with a debit agency and a movement date, and its fixed
 * widths sum to 150.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab150.Registro
{
    [FixedLengthRecord]
    public class BancoDoBrasilCob150SegmentoB
    {
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdClienteNaEmpresa;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaDebito;
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdClienteNoBanco;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public System.DateTime DataMovimento;

        [FieldFixedLength(97)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoMovimento;

        /// <summary>
        /// Initialised to "B" for every new instance.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoRegistro = "B";
    }
}
