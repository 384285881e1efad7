/*
 * Maps the closing 400-character line: type "9" in column 1, 393 characters of filler padded with
 * spaces, and the six-digit sequence number in columns 395 to 400.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab400.Registros;

[FixedLengthRecord]
public class BancoDoBrasilCbr641Trailer
{             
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
