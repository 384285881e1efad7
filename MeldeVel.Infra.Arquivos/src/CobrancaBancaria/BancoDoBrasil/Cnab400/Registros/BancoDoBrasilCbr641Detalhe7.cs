/*
 * Maps one 400-character type-7 bank-slip detail line to an object that FileHelpers reads and
 * writes by position. Fields are taken in declaration order, so each field's start column is the
 * sum of the widths declared above it. String fields are padded as their FieldAlign attribute
 * says. The two dates go through the ddMMyy date converter, and the five amounts go through
 * TwoDecimalsConverter. The class holds no logic: callers fill or read the public fields, and
 * FileHelpers does all the formatting.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab400.Registros;

/// <summary>
/// Type-7 slip detail line; all field widths together must add up to 400, so resizing one field
/// means shrinking a filler or a neighbouring field.
/// </summary>
[FixedLengthRecord]
public class BancoDoBrasilCbr641Detalhe7
{
    /// <summary>
    /// Column 1. The "7" initializer is written unless the caller overwrites it, and on read the
    /// file's own character replaces it.
    /// </summary>
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '0')]
    public string TipoDeRegistro = "7";
    
    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public string EmpresaTipoInscricao;
    
    /// <summary>
    /// Columns 4 to 17. Right zero alignment means an 11-digit value is written with three leading
    /// zeros.
    /// </summary>
    [FieldFixedLength(14)]
    [FieldAlign(AlignMode.Right, '0')]
    public string EmpresaInscricao;
    
    [FieldFixedLength(4)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Agencia;
    
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string AgenciaDigito;   
    
    [FieldFixedLength(8)]                
    [FieldAlign(AlignMode.Right, '0')]
    public string Conta;
    
    [FieldFixedLength(1)]                
    [FieldAlign(AlignMode.Left, ' ')]
    public string ContaDigito;

    [FieldFixedLength(7)]
    [FieldAlign(AlignMode.Right, '0')]
    public string NumeroConvenio;
    
    /// <summary>
    /// Columns 39 to 63. Shorter values are padded with trailing spaces.
    /// </summary>
    [FieldFixedLength(25)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string SeuNumero;
    
    /// <summary>
    /// Columns 64 to 80, zero-padded on the left.
    /// </summary>
    [FieldFixedLength(17)]
    [FieldAlign(AlignMode.Right, '0')]
    public string NossoNumero;
    
    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public string NumeroPrestacao;
    
    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public string GrupoValor;
    
    /// <summary>
    /// Filler at columns 85 to 87. An empty string here is written as three spaces.
    /// </summary>
    [FieldFixedLength(3)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos1;
    
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string IndicaMensagemOuSacadorAvalista;
    
    [FieldFixedLength(3)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string PrefixoTitulo;
    
    /// <summary>
    /// Right-aligned and padded with spaces, not zeros.
    /// </summary>
    [FieldFixedLength(3)]
    [FieldAlign(AlignMode.Right, ' ')]
    public string VariacaoCarteira;
    
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '0')]
    public string ContaCaucao;
    
    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string NumeroBordero;
    
    [FieldFixedLength(5)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string TipoCarteira;
    
    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Carteira;
    
    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Comando;
    
    /// <summary>
    /// Columns 111 to 120, space-padded on the right.
    /// </summary>
    [FieldFixedLength(10)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string NumeroDocumento;
    
    /// <summary>
    /// Six-character ddMMyy date; two-digit years are interpreted by FileHelpers' date parsing when
    /// the file is read back.
    /// </summary>
    [FieldFixedLength(6)]
    [FieldConverter(ConverterKind.Date, "ddMMyy")]
    public DateTime DataVencimento;
    
    /// <summary>
    /// Thirteen characters read through TwoDecimalsConverter and kept right-aligned with zero
    /// padding.
    /// </summary>
    [FieldFixedLength(13)]
    [FieldAlign(AlignMode.Right, '0')]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal ValorDoTitulo;
    
    /// <summary>
    /// Columns 140 to 142, directly after ValorDoTitulo, which takes columns 127 to 139.
    /// </summary>
    [FieldFixedLength(3)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Banco;
    
    [FieldFixedLength(4)]
    [FieldAlign(AlignMode.Right, '0')]
    public string AgenciaCobradora;
    
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos2;
    
    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Especie;
    
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Aceite;
    
    /// <summary>
    /// Columns 151 to 156. There is no FieldAlign because the ddMMyy format already yields exactly
    /// six characters.
    /// </summary>
    [FieldFixedLength(6)]
    [FieldConverter(ConverterKind.Date, "ddMMyy")]
    public DateTime DataEmissao;
    
    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Instrucao1;
    
    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Instrucao2;
    
    [FieldFixedLength(13)]
    [FieldAlign(AlignMode.Right, '0')]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal ValorJurosDia;
    
    /// <summary>
    /// A string, not a date, so any six-character value including all zeros is carried through
    /// unparsed.
    /// </summary>
    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string DataLimiteDesconto;
    
    /// <summary>
    /// ValorDesconto, ValorIof and ValorAbatimento take columns 180–192, 193–205 and 206–218. All
    /// three use the same 13-character zero-padded layout and converter as ValorJurosDia.
    /// </summary>
    [FieldFixedLength(13)]
    [FieldAlign(AlignMode.Right, '0')]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal ValorDesconto;
    
    [FieldFixedLength(13)]
    [FieldAlign(AlignMode.Right, '0')]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal ValorIof;
    
    [FieldFixedLength(13)]
    [FieldAlign(AlignMode.Right, '0')]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal ValorAbatimento;
    
    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public string TipoInscricaoPagador;
    
    [FieldFixedLength(14)]
    [FieldAlign(AlignMode.Right, '0')]
    public string InscricaoPagador;

    /// <summary>
    /// Columns 235 to 271, space-padded on the right.
    /// </summary>
    [FieldFixedLength(37)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string NomePagador;
    
    [FieldFixedLength(3)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos3;
    
    [FieldFixedLength(40)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Endereco;
    
    [FieldFixedLength(12)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Bairro;
    
    /// <summary>
    /// Columns 327 to 334. A seven-digit code gains one leading zero.
    /// </summary>
    [FieldFixedLength(8)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Cep;
    
    [FieldFixedLength(15)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Cidade;
    
    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Estado;
    
    /// <summary>
    /// Columns 352 to 391, space-padded on the right.
    /// </summary>
    [FieldFixedLength(40)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string SacadorAvalistaEComplemento;
    
    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public string DiasProtestoDevolucao;
    
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string IndicadorRecebimentoParcial;

    /// <summary>
    /// Columns 395 to 400, ending the 400-character line. A sequence value of 3 is written as
    /// "000003".
    /// </summary>
    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string SequencialArquivo;
}
