/*
 * Describes the 400-character closing line of a return file. The return code, two-digit service
 * code and three-digit bank code fill the first six columns. They are followed by 98 zero-padded
 * characters, 289 spaces, a six-digit sequence number and a final one-character marker preset to
 * "9".
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoIxmevik.Cnab400.Registros.Retorno
{
    [FixedLengthRecord]
    public class BancoIxmevikCob400TrailerRetorno
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRetorno;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoServico;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBanco;

        [FieldFixedLength(98)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros;

        [FieldFixedLength(289)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencial;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string codigoRegistro = "9";
    }
}
