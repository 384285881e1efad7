/*
 * Maps a 400-character type-5 line with service code "99" that holds a fine: a one-character code,
 * a start date, a 12-character amount, a three-character day count, filler, and the sequence
 * number in columns 395 to 400.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;


namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab400.Registros;

[FixedLengthRecord]
public class BancoDoBrasilCbr641Detalhe5Multa
{  
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '0')]
    public string TipoDeRegistro = "5";     
        
    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public string TipoServico = "99";
    
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '0')]
    public string CodigoDaMulta;

    /// <summary>
    /// Columns 5 to 10 hold day, month and two-digit year; text that doesn't match this pattern
    /// can't be converted on read.
    /// </summary>
    [FieldFixedLength(6)]
    [FieldConverter(ConverterKind.Date, "ddMMyy")]
    public DateTime DataInicioMulta;
     
    [FieldFixedLength(12)]
    [FieldAlign(AlignMode.Right, '0')]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal ValorDaMulta;     
        
    /// <summary>
    /// Left-aligned with spaces, so "5" is written as "5" followed by two spaces, not as "005".
    /// </summary>
    [FieldFixedLength(3)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string DiasParaRecebimento;
    
    [FieldFixedLength(369)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos1;
    
    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string SequencialArquivo;    
}
