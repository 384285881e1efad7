/*
 * Maps a 400-character type-5 line with service code "01" that carries the payer's e-mail in
 * columns 4 to 139, left-aligned and padded with spaces, followed by filler and the six-digit
 * sequence number.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab400.Registros;

[FixedLengthRecord]
public class BancoDoBrasilCbr641Detalhe5Email
{  
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '0')]
    public string TipoDeRegistro = "5";     
        
    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public string TipoServico = "01";
     
    [FieldFixedLength(136)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string EmailPagador;      
        
    [FieldFixedLength(255)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos1;

    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string SequencialArquivo;   
}
