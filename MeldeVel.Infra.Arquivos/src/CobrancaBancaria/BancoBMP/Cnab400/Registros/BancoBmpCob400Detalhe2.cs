/*
 * Lays out a 400-character line marked "2": one space-padded 393-character EmailPagador field,
 * then a six-digit zero-padded sequence, so an address longer than 393 characters has no room.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBMP.Cnab400.Registros
{
    [FixedLengthRecord()]
    public class BancoBmpCob400Detalhe2
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "2";

        [FieldFixedLength(393)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EmailPagador;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
