/*
 * Maps the opening line of the 400-character return file so its columns can be parsed into fields.
 * Unlike the remittance header, only the record type has an initializer, the service type is
 * parsed into an int, and the agreement column is zero-aligned. The line also adds a 13-character
 * column and a six-character credit date kept as a string, followed by 275 blank characters.
 */
using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoVoiter.Cnab400.Registros.Retorno
{
    [FixedLengthRecord]
    public class BancoVoiterCob400HeaderRetorno
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Operacao;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralRetorno;

        /// <summary>
        /// Parsed as an int, so a column such as 01 yields 1 and non-numeric text fails conversion.
        /// </summary>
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

        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataGeracao;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Brancos;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDeCredito;

        [FieldFixedLength(275)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// This column is named SequencialRegistro here, while the other records call it
        /// SequencialArquivo.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
