/*
 * Reads the 400-character header line of a return file with FileHelpers; no field has a default,
 * so every value comes from the file, and widths in declaration order sum to 400.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanrisul.Cnb400.Registros
{
    [FixedLengthRecord()]
    public class BancoBanrisulCob400HeaderRetorno
    {
        [FieldFixedLength(19)][FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;
        [FieldFixedLength(07)][FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
        [FieldFixedLength(13)][FieldAlign(AlignMode.Left, ' ')]
        public string CodigoCedente;
        [FieldFixedLength(07)][FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
        [FieldFixedLength(30)][FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;
        [FieldFixedLength(11)][FieldAlign(AlignMode.Right, '0')]
        public string Banrisul;
        [FieldFixedLength(07)][FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
        /// <summary>
        /// Positions 95 to 100, the same place and ddMMyy pattern as the remittance header's date.
        /// </summary>
        [FieldFixedLength(06)][FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataGeracao;
        [FieldFixedLength(285)][FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;
        /// <summary>
        /// Positions 386 to 394, just before the six-character SeqArquivo ending the line.
        /// </summary>
        [FieldFixedLength(09)][FieldAlign(AlignMode.Right, '0')]
        public string Nsa;
        [FieldFixedLength(06)][FieldAlign(AlignMode.Right, '0')]
        public string SeqArquivo;
    }
}
