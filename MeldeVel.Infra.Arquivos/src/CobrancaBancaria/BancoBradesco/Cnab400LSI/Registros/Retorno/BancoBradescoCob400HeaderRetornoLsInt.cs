/*
 * Maps the header line (type "0") of a CNAB 400 return file for FileHelpers. The widths, taken in
 * declaration order, add up to 400 characters, and the 266-character Brancos slice fills most of
 * them.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400LSI.Registros.Retorno
{
    /// <summary>
    /// Header do arquivo de retorno do Banco Bradesco cobrança no formato CNAB 400
    /// </summary>
    [FixedLengthRecord]
    public class BancoBradescoCob400HeaderRetornoLsInt
    {
        /// <summary>
        /// The default marks new instances as headers; reading a line replaces it with that line's
        /// first character.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int Operacao;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left)]
        public string LiteralRetorno;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeServico;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left)]
        public string LiteralServico;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Convenio;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left)]
        public string NomeDaEmpresa;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left)]
        public string NomeDoBanco;

        /// <summary>
        /// The only header field parsed as a DateTime, using ddMMyy; DataDeCredito stays a
        /// six-character string and is never converted.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataGeracao;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Densidade;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left)]
        public string AvisoBancario;

        [FieldFixedLength(266)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDeCredito;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left)]
        public string Branco2;

        /// <summary>
        /// Positions 395 to 400, right after the nine-character Branco2 slice.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
