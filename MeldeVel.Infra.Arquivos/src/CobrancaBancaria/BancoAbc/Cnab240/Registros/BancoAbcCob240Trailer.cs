/*
 * Maps the 240-column record-type "9" line holding QuantidadeLote, QuantidadeRegistro and fixed
 * fillers.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAbc.Cnab240.Registros;

[FixedLengthRecord(FixedMode.ExactLength)]
public class BancoAbcCob240Trailer
{
    [FieldFixedLength(3)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Banco;

    /// <summary>
    /// Unlike the other records, padding here uses '9', so a value such as "9" is written as
    /// "9999".
    /// </summary>
    [FieldFixedLength(4)]
    [FieldAlign(AlignMode.Right, '9')]
    public string LoteDeServico;

    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '9')]
    public string TipoDeRegistro = "9";

    [FieldFixedLength(9)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos;

    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string QuantidadeLote;

    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string QuantidadeRegistro;

    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Zeros;

    [FieldFixedLength(205)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos2;
}
