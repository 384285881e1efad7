/*
 * Maps the opening 400-character line of a remittance file, type "0", carrying the operation
 * digit, the literals, the agency and account with their check characters, the company name, the
 * bank code and name, the generation date, the remittance number and the agreement number.
 * Numeric-looking strings are padded on the left with zeros and text is padded on the right with
 * spaces, so each value must fit its width. The last six columns hold the sequence number, the
 * same slot that every record in this folder uses.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab400.Registros;

[FixedLengthRecord]
public class BancoDoBrasilCbr641Header
{
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '0')]
    public string TipoDeRegistro = "0";
    
    /// <summary>
    /// An int one character wide, so only a single digit 0 to 9 fits in column 2.
    /// </summary>
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '0')]
    public int Operacao;
    
    [FieldFixedLength(7)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string LiteralRemessa;
    
    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public string TipoDeServico = "01";
    
    [FieldFixedLength(8)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string LiteralServico;
    
    [FieldFixedLength(7)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos1;
    
    /// <summary>
    /// Columns 27 to 30, so an agency "123" is written as "0123"; its check character goes alone in
    /// column 31.
    /// </summary>
    [FieldFixedLength(4)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Agencia;
    
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string AgenciaDigito;
    
    /// <summary>
    /// Columns 32 to 39, padded with zeros; the check character follows in column 40.
    /// </summary>
    [FieldFixedLength(8)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Conta;
    
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string ContaDigito;
    
    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string ComplementoRegistro;
    
    [FieldFixedLength(30)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string NomeDaEmpresa;
    
    [FieldFixedLength(3)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Banco;
    
    [FieldFixedLength(15)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string NomeDoBanco;
    
    /// <summary>
    /// Columns 95 to 100, written as day, month and two-digit year.
    /// </summary>
    [FieldFixedLength(6)]
    [FieldConverter(ConverterKind.Date, "ddMMyy")]
    public DateTime DataGeracao;
    
    [FieldFixedLength(7)]
    [FieldAlign(AlignMode.Right, '0')]
    public string NumeroRemessa;
    
    [FieldFixedLength(22)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos2;

    [FieldFixedLength(7)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Convenio;
        
    /// <summary>
    /// Columns 137 to 394, filler padded with spaces.
    /// </summary>
    [FieldFixedLength(258)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos3;
    
    /// <summary>
    /// Columns 395 to 400, so a sequence value "1" is written as "000001".
    /// </summary>
    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string SequencialArquivo;
}
