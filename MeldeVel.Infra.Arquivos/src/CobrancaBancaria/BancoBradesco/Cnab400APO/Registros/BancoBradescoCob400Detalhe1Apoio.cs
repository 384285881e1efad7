/*
 * Describes one fixed-width detail line of a remittance file for FileHelpers. The attributes give
 * each public field a width and padding, and the engine reads and writes the fields in declaration
 * order, so that order sets the column positions. The widths add up to 400 characters, the same as
 * the header and trailer records beside it.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400APO.Registros
{
    /// <summary>
    /// FixedLengthRecord makes FileHelpers cut each line by field widths alone, with no delimiter,
    /// so adding, removing or resizing a field shifts every column after it.
    /// </summary>
    [FixedLengthRecord()]
    public class BancoBradescoCob400Detalhe1Apoio
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricaoEmpresa;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaoEmpresa;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        /// <summary>
        /// Identifiers kept as strings with right alignment and '0' fill are left-padded with zeros
        /// on write, so "123" becomes "00000000123" in these 11 columns.
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        [FieldFixedLength(34)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Cmc7;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Bancos2;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoDocumento;

        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataVencimento;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTitulo;
        
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Especie;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataEmissao;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroNotaFiscal;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataLimiteDesconto;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto;

        [FieldFixedLength(26)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos6;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricaoPagador;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InscricaoPagador;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomePagador;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Endereco;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Bairro;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Cep;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Cidade;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Uf;

        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TelefonePagador;

        [FieldFixedLength(27)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos7;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
