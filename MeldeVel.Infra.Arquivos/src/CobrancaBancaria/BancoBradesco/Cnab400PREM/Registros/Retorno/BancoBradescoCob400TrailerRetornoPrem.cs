namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400PREM.Registros.Retorno
{
    using FileHelpers;

    /// <summary>
    /// The widths add up to 400: 1+38+18+22+98+22+8+27+160+6. The alternating zero and blank blocks
    /// are kept as raw text, so no totals are parsed from this record.
    /// </summary>
    [FixedLengthRecord]
    public class BancoBradescoCob400TrailerRetornoPrem
    {
        /// <summary>
        /// This "9" identifies the return trailer.
        /// </summary>
        [FieldFixedLength(1)][FieldAlign(AlignMode.Right, '0')] public string TipoDeRegistro = "9";
        [FieldFixedLength(38)][FieldAlign(AlignMode.Right, '0')] public string Zeros;
        [FieldFixedLength(18)][FieldAlign(AlignMode.Left, ' ')] public string Brancos;
        [FieldFixedLength(22)][FieldAlign(AlignMode.Right, '0')] public string Zeros2;
        [FieldFixedLength(98)][FieldAlign(AlignMode.Left, ' ')] public string Brancos2;
        [FieldFixedLength(22)][FieldAlign(AlignMode.Right, '0')] public string Zeros3;
        [FieldFixedLength(8)][FieldAlign(AlignMode.Left, ' ')] public string Brancos3;
        [FieldFixedLength(27)][FieldAlign(AlignMode.Right, '0')] public string Zeros4;
        [FieldFixedLength(160)][FieldAlign(AlignMode.Left, ' ')] public string Brancos4;
        [FieldFixedLength(6)][FieldAlign(AlignMode.Right, '0')] public string SequencialRegistro;
    }
}
