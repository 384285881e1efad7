/*
 * Maps a 400-character type-5 line from a return file with service code "06" that carries the
 * assignor's boleto number, left-aligned in columns 6 to 20.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab400.Registros.Retorno;

[FixedLengthRecord]
public class BancoDoBrasilCbr641Detalhe5NumeroBoletoCedente
{  
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '0')]
    public string TipoDeRegistro = "5";     
        
    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public string TipoServico = "06";
    
    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Zeros;
    
    [FieldFixedLength(15)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string NumeroBoletoCedente;      
        
    /// <summary>
    /// Columns 21 to 394 are filler; the name says 2, but no other filler field comes before it.
    /// </summary>
    [FieldFixedLength(374)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos2;

    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string SequencialArquivo;
}
