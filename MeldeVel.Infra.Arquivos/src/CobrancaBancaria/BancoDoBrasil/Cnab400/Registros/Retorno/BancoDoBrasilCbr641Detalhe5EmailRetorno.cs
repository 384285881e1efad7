/*
 * Maps a 400-character type-5 line from a return file that carries the payer's e-mail in columns 6
 * to 140, after two zero-filled columns, followed by filler and the sequence number.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab400.Registros.Retorno;

[FixedLengthRecord]
public class BancoDoBrasilCbr641Detalhe5EmailRetorno
{
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '0')]
    public string TipoDeRegistro = "5";       
        
    /// <summary>
    /// Unlike the other type-5 layouts here, this field has no default, so its value comes only
    /// from the line that was read or from the caller.
    /// </summary>
    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public string TipoServico;
        
    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Zeros1;
    
    [FieldFixedLength(135)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string EmailPagador;
            
    [FieldFixedLength(254)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos1;    
        
    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string SequencialArquivo;   
}
