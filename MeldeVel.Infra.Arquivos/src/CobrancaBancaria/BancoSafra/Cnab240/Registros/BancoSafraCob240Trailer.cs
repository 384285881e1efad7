/*
 * Maps the file-trailer line of a 240-column CNAB layout for FileHelpers, which reads and writes
 * fields in declaration order, so the widths 3+4+1+9+6+6+6+205 must total 240 and resizing any
 * field moves every later column.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSafra.Cnab240.Registros
{
    /// <summary>
    /// LoteDeServico pads on the left with '9', so a lot value of "1" is written as "9991";
    /// TipoDeRegistro, declared third, lands in column 8.
    /// </summary>
    [FixedLengthRecord]
    public class BancoSafraCob240Trailer
    {
        // Posiçăo 1 a 3 (3)
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        // Posiçăo 4 a 7 (4)
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '9')]
        public string LoteDeServico;

        // Posiçăo 240 a 240 (1)
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '9')]
        public string TipoDeRegistro = "9";

        // Posiçăo 8 a 16 (9)
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos;

        // Posiçăo 17 a 22 (6)
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeLote;

        // Posiçăo 23 a 28 (6)
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeRegistro;

        // Posiçăo 29 a 34 (6)
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros;

        // Posiçăo 35 a 239 (205)
        [FieldFixedLength(205)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos2;
    }
}
