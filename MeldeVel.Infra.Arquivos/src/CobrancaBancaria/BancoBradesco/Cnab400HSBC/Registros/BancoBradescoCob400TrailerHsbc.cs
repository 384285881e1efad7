/*
 * Describes the remittance trailer as a 400-column fixed-length record: type "9" in column 1, a
 * 393-column filler, then the six-digit sequence in columns 395–400.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400HSBC.Registros {

    [FixedLengthRecord]
    public class BancoBradescoCob400TrailerHsbc {

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";

        [FieldFixedLength(393)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
