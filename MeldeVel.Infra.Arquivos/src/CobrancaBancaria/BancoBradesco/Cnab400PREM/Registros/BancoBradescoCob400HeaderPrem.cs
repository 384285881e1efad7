namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400PREM.Registros
{
    using FileHelpers;

    /// <summary>
    /// Field declaration order is the column order, and the widths add up to 400 characters:
    /// 1+1+7+2+15+20+30+4+14+6+10+7+277+6. Resizing one field without adjusting a filler shifts
    /// every later column.
    /// </summary>
    [FixedLengthRecord]
    public class BancoBradescoCob400HeaderPrem
    {
        /// <summary>
        /// This "0" marks the header record. Keep it as the first character of the line.
        /// </summary>
        [FieldFixedLength(01)] [FieldAlign(AlignMode.Right, '0')] public string TipoDeRegistro = "0";
        [FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public int Operacao;
        [FieldFixedLength(7)] [FieldAlign(AlignMode.Left, ' ')] public string LiteralRemessa;
        [FieldFixedLength(2)] [FieldAlign(AlignMode.Right, '0')] public string TipoDeServico;
        [FieldFixedLength(15)] [FieldAlign(AlignMode.Left, ' ')] public string LiteralServico;
        [FieldFixedLength(20)] [FieldAlign(AlignMode.Right, '0')] public string Convenio;
        [FieldFixedLength(30)] [FieldAlign(AlignMode.Left, ' ')] public string NomeDaEmpresa;
        [FieldFixedLength(04)] [FieldAlign(AlignMode.Left, ' ')] public string Brancos;
        [FieldFixedLength(14)] [FieldAlign(AlignMode.Left, ' ')] public string CnpjFidc;
        /// <summary>
        /// Written as a two-digit year (ddMMyy). For example, 5 March 2024 becomes "050324".
        /// </summary>
        [FieldFixedLength(06)] [FieldConverter(ConverterKind.Date, "ddMMyy")] public System.DateTime DataGravacao;
        [FieldFixedLength(10)] [FieldAlign(AlignMode.Left, ' ')] public string Brancos2;
        [FieldFixedLength(07)] [FieldAlign(AlignMode.Right, '0')] public string SequencialArquivo;
        /// <summary>
        /// Filler that keeps the line at 400. Shrink it by exactly what any new field before the
        /// counter adds.
        /// </summary>
        [FieldFixedLength(277)] [FieldAlign(AlignMode.Left, ' ')] public string Brancos4;
        [FieldFixedLength(06)] [FieldAlign(AlignMode.Right, '0')] public string SequencialRegistro;
    }
}
