/*
 * Header line opening the remittance file. It holds record type "0", the operation, the literals
 * and service code, a 315-column blank filler and the sequence number, 400 columns in all.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400APO.Registros
{
    [FixedLengthRecord()]
    public class BancoBradescoCob400HeaderApoio
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int Operacao;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralRemessa;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeServico;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralServico;

        [FieldFixedLength(50)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentEmpresa = "EJS";

        [FieldFixedLength(315)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
