/*
 * Maps the 400-character trailer line of a return file. It holds record type "9" by default, then
 * the operation, service type and bank code in columns 2 to 7, 387 spaces, and the record sequence
 * number in columns 395 to 400. Operacao and TipoDeServico are parsed as ints, and unlike the
 * remittance header, Banco has no default.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400CRE.Registros.Retorno
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoBradescoCob400TrailerRetornoCresol
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int Operacao;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeServico;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(387)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
