/*
 * Maps the header line of an Itaú CNAB 240 return file onto fields using FileHelpers. Each field
 * takes the next fixed-width slice of the line, in declaration order. The widths add up to 240
 * characters. RetornoBancoItauCob240 picks this type when characters 4 to 8 of a line are "00000",
 * and it reads DataGeracao and Banco from it.
 */
using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab240.Registros
{
    /// <summary>
    /// ExactLength makes FileHelpers reject any line that is not exactly the summed width of 240
    /// characters, so adding, removing or resizing a field changes which lines parse.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoItauCob240Header
    {
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Banco;
        
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";

        [FieldFixedLength(9), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricao;

        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricao;

        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string CodigoConvenio;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string Zeros1;

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        [FieldFixedLength(7), FieldAlign(AlignMode.Right, '0')]
        public string Zeros2;

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string ContaDigito;

        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco;

        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        /// <summary>
        /// Read as an int, so this single character must be a digit or the line fails to parse.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public int CodigoRemessaRetorno;

        /// <summary>
        /// The eight characters are parsed as day, month and four-digit year with no separators;
        /// text that does not match that pattern fails the whole line.
        /// </summary>
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataGeracao;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string HoraGeracao;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string LayoutArquivo = "040";

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string Zeros3;

        /// <summary>
        /// Unlike the other blank fields, this one is right-aligned, so any padding added on write
        /// goes on the left.
        /// </summary>
        [FieldFixedLength(54), FieldAlign(AlignMode.Right, ' ')]
        public string Brancos4;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Zeros4;

        [FieldFixedLength(12), FieldAlign(AlignMode.Left, ' ')]
        public string Zeros5;
    }
}
