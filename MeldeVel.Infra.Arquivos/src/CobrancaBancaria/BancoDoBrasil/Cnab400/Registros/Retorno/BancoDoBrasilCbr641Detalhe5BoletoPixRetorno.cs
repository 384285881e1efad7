/*
 * Maps a type-5 line with service code "10" read from a return file, which carries a Pix link in
 * columns 141 to 217 and a Pix transaction id in columns 218 to 242. Two zero columns and filler
 * fill the rest of the 400 characters.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab400.Registros.Retorno;

[FixedLengthRecord]
public class BancoDoBrasilCbr641Detalhe5BoletoPixRetorno
{  
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '0')]
    public string TipoDeRegistro = "5";     
        
    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public string TipoServico = "10";
    
    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Zeros;
    
    [FieldFixedLength(135)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos1;
    
    /// <summary>
    /// No trim mode is set, so a value read here keeps its trailing padding spaces.
    /// </summary>
    [FieldFixedLength(77)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string LinkUrlPix;      
        
    [FieldFixedLength(25)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string TxIdPix;    

    [FieldFixedLength(152)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos2;

    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string SequencialArquivo;    
}
