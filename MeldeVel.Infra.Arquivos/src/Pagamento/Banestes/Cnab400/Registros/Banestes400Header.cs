/*
 * Maps the header line of a Banestes CNAB 400 file to fields for FileHelpers. The field widths add
 * up to 400 characters, and each field is read in the order it is declared. The return reader
 * picks this type for a line when its header test matches.
 */
using System;

using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.Banestes.Cnab400.Registros
{
    /// <summary>
    /// FileHelpers cuts each line into the fields below, in declaration order. The widths total
    /// 400, so a line that is shorter or longer does not match this layout.
    /// </summary>
    [FixedLengthRecord()]
    public class Banestes400Header
    {
        [FieldFixedLength(1)]
        public int IdDoArquivo;

        [FieldFixedLength(7), FieldAlign(AlignMode.Left,' ')]
        public string IdDoArquivoExtenso;

        [FieldFixedLength(2)]
        public string IdTipoServico;

        [FieldFixedLength(15), FieldAlign(AlignMode.Left,' ')]
        public string IdTipoServicoExtenso;

        /// <summary>
        /// Right-aligned with '0' padding, so an account "12345" is written as "00000012345".
        /// </summary>
        [FieldFixedLength(11), FieldAlign(AlignMode.Right,'0')]
        public string ContaCorrente;

        [FieldFixedLength(9), FieldAlign(AlignMode.Left,' ')]
        public string Brancos1;

        [FieldFixedLength(30), FieldAlign(AlignMode.Left,' ')]
        public string NomeDoCliente;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right,'0')]
        public string CodigoDoBanco;

        [FieldFixedLength(12), FieldAlign(AlignMode.Left,' ')]
        public string NomeDoBanco;

        [FieldFixedLength(3), FieldAlign(AlignMode.Left,' ')]
        public string CodigoSistemaGeradorDoArquivo;

        /// <summary>
        /// The 8 digits are parsed as day, month and four-digit year, so "05032024" becomes 5 March
        /// 2024.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right,'0'), FieldConverter(ConverterKind.Date,"ddMMyyyy")]
        public DateTime DataDaGravacao;

        /// <summary>
        /// This field holds only a time. The date of the recording comes from DataDaGravacao.
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right,'0'), FieldConverter(ConverterKind.Date,"HHmmss")]
        public DateTime HoraDaGravacao;

        [FieldFixedLength(239), FieldAlign(AlignMode.Left,' ')]
        public string Brancos2;

        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string VersaoLayout;

        [FieldFixedLength(11), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroObComplementar;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoSistema;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        [FieldFixedLength(11), FieldAlign(AlignMode.Right, '0')]
        public int NumeroDaUg;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        [FieldFixedLength(11), FieldAlign(AlignMode.Left,' ')]
        public string NumeroDaOb;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDeArquivo;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDeRegistro;

        /// <summary>
        /// The default "0" is written out for headers built in code. When a line is read, the
        /// character at the last position replaces it.
        /// </summary>
        [FieldFixedLength(1)]
        public string CodigoDoRegistroHeader = "0";
    }
}
