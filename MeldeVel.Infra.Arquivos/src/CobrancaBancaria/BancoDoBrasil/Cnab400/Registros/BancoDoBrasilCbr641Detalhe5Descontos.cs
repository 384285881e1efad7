/*
 * Maps one 400-character type-5 line with service code "07", which carries a second and a third
 * discount, each as a six-character date and a 17-character amount. FileHelpers takes the column
 * positions from the order in which the fields are declared.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;


namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab400.Registros;

[FixedLengthRecord]
public class BancoDoBrasilCbr641Detalhe5Descontos
{  
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '0')]
    public string TipoDeRegistro = "5";     
        
    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public string TipoServico = "07";

    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string DataLimiteSegundoDesconto; 
    
    /// <summary>
    /// Columns 10 to 26. The decimal passes through TwoDecimalsConverter and the result is padded
    /// on the left with zeros to 17 characters.
    /// </summary>
    [FieldFixedLength(17)]
    [FieldAlign(AlignMode.Right, '0')]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal ValorSegundoDesconto;
    
    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string DataLimiteTerceiroDesconto;       
        
    [FieldFixedLength(17)]
    [FieldAlign(AlignMode.Right, '0')]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal ValorTerceiroDesconto;

    /// <summary>
    /// Columns 50 to 394 are filler, padded with spaces.
    /// </summary>
    [FieldFixedLength(345)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos1;
    
    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string SequencialArquivo;    
}
