using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoInter.Cnab400Garantia.Registros.Retorno
{
    /// <summary>
    /// Header of the return file, with TipoDeRegistro "0" and the fixed literals "RETORNO" and
    /// "COBRANCA", which exactly fill their 7- and 8-column fields. The widths sum to 400 as
    /// ExactLength requires. DataGravacaoArquivo is parsed as ddMMyy, so a header whose columns 95
    /// to 100 are not a valid date cannot be read. Versao in columns 382 to 385 is kept as raw
    /// text. Brancos2 spans 225 columns, which places it just ahead of that field.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]

    public class BancoInterCob400GarantiaHeaderRetorno
    {
       
        /// <summary>
        /// Tipo 9 (Posição 001 a 001) 
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";

        /// <summary>
        /// Tipo 9 (Posição 002 a 002)
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoArquivo;

        /// <summary>
        /// Tipo 9 (Posição 003 a 004)
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoServico;

        /// <summary>
        /// Tipo 9 (Posição 005 a 011)
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralRetorno = "RETORNO";

        /// <summary>
        /// Tipo 9 (Posição 012 a 019)
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralServico = "COBRANCA";

        /// <summary>
        /// Tipo 9 (Posição 020 a 026)
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Branco;

        /// <summary>
        /// Tipo 9 (Posição 027 a 030)
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroAgencia;

        /// <summary>
        /// Tipo 9 (Posição 031 a 031)
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DvAgencia;

        /// <summary>
        /// Tipo 9 (Posição 032 a 039)
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroControle;

        /// <summary>
        /// Tipo 9 (Posição 040 a 040)
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DvControle;

        /// <summary>
        /// Tipo 9 (Posição 041 a 046)
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros;

        /// <summary>
        /// Tipo 9 (Posição 047 a 076)
        /// </summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeEmpresa;

        /// <summary>
        /// Tipo 9 (Posição 077 a 094)
        /// </summary>
        [FieldFixedLength(18)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeBanco;

        /// <summary>
        /// Tipo 9 (Posição 095 a 100)
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataGravacaoArquivo;

        /// <summary>
        /// Tipo 9 (Posição 101 a 107)
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroAviso;

        /// <summary>
        /// Tipo 9 (Posição 108 a 149)
        /// </summary>
        [FieldFixedLength(42)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// Tipo 9 (Posição 150 a 156)
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoConvenio;

        /// <summary>
        /// Tipo 9 (Posição 157 a 381)
        /// </summary>
        [FieldFixedLength(225)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// Tipo 9 (Posição 382 a 385)
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Versao;

        /// <summary>
        /// Tipo 9 (Posição 386 a 394)
        /// </summary>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        /// <summary>
        /// Tipo 9 (Posição 395 a 400)
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;

    }
}
