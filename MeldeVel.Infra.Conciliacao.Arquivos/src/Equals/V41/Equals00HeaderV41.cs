/*
 * Maps one fixed-width header line to fields with FileHelpers, which reads them left to right in
 * declaration order, so reordering or resizing any field shifts every later column. Dates are
 * parsed as yyyyMMdd.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Equals.V41
{
    using System;
    using FileHelpers;

    /// <summary>
    /// AllowLessChars accepts a line that ends early in its last field; the full width is
    /// 2+5+11+8+8+8+1+14+40+20 = 117 characters.
    /// </summary>
    [FixedLengthRecord(FixedMode.AllowLessChars)]
    public class Equals00HeaderV41
    {

        [FieldFixedLength(2)][FieldAlign(AlignMode.Right, '0')]
        public String TipoDeRegistro;

        [FieldFixedLength(5)][FieldAlign(AlignMode.Right, '0')]
        public String Nsr;

        [FieldFixedLength(11)][FieldAlign(AlignMode.Right, '0')]
        public String Nsa;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataArquivo;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime PeriodoInicial;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime PeriodoFinal;

        [FieldFixedLength(1)][FieldAlign(AlignMode.Right, '0')]
        public String TipoInscricaoEmpresa;

        [FieldFixedLength(14)][FieldAlign(AlignMode.Left, ' ')]
        public String NumeroInscricaoEmpresa;

        [FieldFixedLength(40)][FieldAlign(AlignMode.Left, ' ')]
        public String NomeDaEmpresa;

        [FieldFixedLength(20)][FieldAlign(AlignMode.Left, ' ')]
        public String VersaoLayout;
    }
}
