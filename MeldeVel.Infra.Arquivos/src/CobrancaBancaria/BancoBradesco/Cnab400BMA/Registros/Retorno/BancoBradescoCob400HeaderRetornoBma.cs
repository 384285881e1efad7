/*
 * Maps the header line (record type 0) of the same CNAB400 return file through FileHelpers. Its
 * widths also add up to 400 and are laid out in declaration order, so a width change moves every
 * later field. Only DataGeracao is converted to a date; DataDeCredito stays as text.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400BMA.Registros.Retorno;

[FixedLengthRecord]
public class BancoBradescoCob400HeaderRetornoBma
{
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '0')]
    public string TipoDeRegistro = "0";

    /// <summary>
    /// One-digit int; any value above 9 cannot fit the width.
    /// </summary>
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '0')]
    public int Operacao;

    [FieldFixedLength(7)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string LiteralRetorno;

    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public int TipoDeServico;

    [FieldFixedLength(15)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string LiteralServico;

    [FieldFixedLength(20)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Convenio;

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
    /// Positions 95–100, parsed with the ddMMyy pattern.
    /// </summary>
    [FieldFixedLength(6)]
    [FieldConverter(ConverterKind.Date, "ddMMyy")]
    public DateTime DataGeracao;

    [FieldFixedLength(8)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Densidade;

    [FieldFixedLength(5)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string AvisoBancario;

    /// <summary>
    /// Filler over positions 114–379, the largest single block of the line.
    /// </summary>
    [FieldFixedLength(266)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos;

    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string DataDeCredito;

    [FieldFixedLength(9)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Branco2;
    /// <summary>
    /// Positions 395–400, zero-padded on the left when written.
    /// </summary>
    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string SequencialRegistro;
}
