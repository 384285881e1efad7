/*
 * Gives the column positions of an H line so the engine can split it into the previous and current
 * company client ids, the debit agency and the bank's client id.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.Cnab150DebitoCc.Registros
{
    /// <summary>
    /// Record that maps the previous client id to the current one. Its widths add up to
    /// 1+25+4+14+25+58+22+1 = 150.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class Cnab150SegmentoH
    {
        [FieldFixedLength( 1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoRegistro = "H";

        [FieldFixedLength( 25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdClienteNaEmpresaAnterior;

        [FieldFixedLength( 4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaDebito;

        [FieldFixedLength( 14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdClienteNoBanco;

        [FieldFixedLength( 25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdClienteNaEmpresaAtual;

        /// <summary>
        /// Occurrence text spans 58 columns here, unlike the 40 or 60 used by the C and D records,
        /// so the three layouts are not interchangeable.
        /// </summary>
        [FieldFixedLength( 58)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Ocorrencia;

        [FieldFixedLength( 22)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos;

        [FieldFixedLength( 1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoMovimento;

    }
}
