/*
 * Gives the column layout of a D line, which carries both the current and a new company client id.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.Cnab150DebitoCc.Registros
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class Cnab150SegmentoD
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoRegistro = "D";

        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdClienteNaEmpresa;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaDebito;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdDoClienteNoBanco;

        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdClienteNaEmpresaNovo;

        /// <summary>
        /// FieldHidden makes the engine ignore this field, so it takes no columns: the counted
        /// widths 1+25+4+14+25+60+20+1 make exactly 150, and with these 40 added the ExactLength
        /// check would reject every D line.
        /// </summary>
        [FieldHidden]
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Ocorrencia1;

        [FieldFixedLength(60)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Ocorrencia;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoMovimento;

    }
}
