/*
 * Maps one 150-character fixed-width line with FileHelpers, with fields filling columns in
 * declaration order (1+25+4+14+8+15+2+60+1+15+4+1 = 150). The layout matches the E record up to
 * the amount. After it comes a two-character return code where E has Moeda, then one 60-character
 * field where E has 59+1.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoTornevio.Cnab150.Registros
{
    [FixedLengthRecord]
    public class BancoTornevioCob150SegmentoF
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoRegistro = "F";

        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdClienteNaEmpresa;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaDebito;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdDoClienteNoBanco;

        /// <summary>
        /// Kept as a string with no date converter, so the eight characters pass through unparsed
        /// and an invalid date raises no conversion error on read.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataVencimento;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorOriginalDebitado;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeRetorno;

        [FieldFixedLength(60)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UsoDaEmpresa;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoIdebtificacaoCliente;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoCliente;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoMovimento;
    }
}
