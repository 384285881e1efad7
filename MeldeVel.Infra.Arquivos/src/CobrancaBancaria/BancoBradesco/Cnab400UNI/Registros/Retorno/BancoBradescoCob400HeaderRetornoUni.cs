/*
 * Maps the first line of a collection return file, marked by record type 0, to fields through
 * FileHelpers fixed-length attributes. The fields are read in declaration order across a
 * 400-character line. DataGeracao is the only field converted with a ddMMyy date pattern. Operacao
 * and TipoDeServico are read as integers, while DataDeCredito and the other identifiers stay as
 * text.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400UNI.Registros.Retorno
{
    #region GERADO
    [FixedLengthRecord()]
    public class BancoBradescoCob400HeaderRetornoUni
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public String TipoDeRegistro = "0";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int Operacao;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String LiteralRetorno;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeServico;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String LiteralServico;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public String Convenio;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String NomeDaEmpresa;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public String Banco;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String NomeDoBanco;

        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataGeracao;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public String Densidade;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String AvisoBancario;

        /// <summary>
        /// This 266-character filler spans columns 114 to 379, so any width change before it shifts
        /// DataDeCredito and the sequence number.
        /// </summary>
        [FieldFixedLength(266)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String Brancos;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDeCredito;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String Branco2;

        /// <summary>
        /// Ends at column 400, the same line length as the detail and trailer records.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;

    }
    #endregion
}
