using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400IDV.Registros
{
  /// <summary>
  /// Header for sending slips. Columns follow declaration order, and the lengths add up to 400. The
  /// filler Brancos4 takes up the space between the generation date and the trailing fields.
  /// </summary>
  [FixedLengthRecord]
  public class BancoBradescoCob400HeaderIndusval
  {
    /// <summary>
    /// Posição: 394 a 394 cod do registro FIXO 0
    /// </summary>
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '0')]
    public string TipoDeRegistro = "0";

    /// <summary>
    /// Posição: 001 a 001 1 = REMESSA
    /// </summary>
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '0')]
    public int Operacao;

    /// <summary>
    /// Posição ’: 002 a 008 Literal REMESSA
    /// </summary>
    [FieldFixedLength(7)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string LiteralRemessa;

    /// <summary>
    /// Posição ’: 009 a 010 "01" – COBRANÇA
    /// </summary>
    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public string TipoDeServico;

    /// <summary>
    /// Posição: 011 a 025 Literal COBRANÇA
    /// </summary>
    [FieldFixedLength(15)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string LiteralServico;

    /// <summary>
    /// Posição: 026 a 045 Número de Controle do Convênio
    /// </summary>
    [FieldFixedLength(20)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Convenio;

    /// <summary>
    /// Posição: 046 a 075 Nome da Empresa
    /// </summary>
    [FieldFixedLength(30)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string NomeDaEmpresa;

    /// <summary>
    /// Posição: 076 a 078 – “237”
    /// </summary>
    [FieldFixedLength(3)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Banco;

    /// <summary>
    /// Posição 079 a 093 “Bradesco"
    /// </summary>
    [FieldFixedLength(15)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string NomeDoBanco;

    /// <summary>
    /// Posição 094 a 099 Data Gravação
    /// </summary>
    [FieldFixedLength(6)]
    [FieldConverter(ConverterKind.Date, "ddMMyy")]
    public DateTime DataGeracao;

    /// <summary>
    /// 289 columns of filler. If any field before it grows or shrinks, this length must change by
    /// the opposite amount to keep the line at 400 columns.
    /// </summary>
    [FieldFixedLength(289)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos4;

    /// <summary>
    /// Posição 395 a 396 – Nr. Remessa
    /// </summary>
    [FieldFixedLength(5)]
    [FieldAlign(AlignMode.Left, '0')]
    public string NaoUtilizado;

    /// <summary>
    /// Posição: 395 a 400 Nr. Seqüencial de registro
    /// </summary>
    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string SequencialArquivo;
  }
}
