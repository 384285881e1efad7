/*
 * Describes the 400-column file header line (type "0") for FileHelpers. It carries operation,
 * service literals, agreement, company and bank identification, generation date and remittance
 * number, with field order matching column order. The widths sum to 400.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400BELSAVEX.Registros
{
    [FixedLengthRecord]
    public class BancoBradescoCob400HeaderBelsavex
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public String TipoDeRegistro = "0";

        /// <summary>
        /// An int in a single column, so only values 0 through 9 fit the layout.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int Operacao;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String LiteralRemessa;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public String TipoDeServico;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String LiteralServico;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public String Convenio;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String NomeDaEmpresa;

        /// <summary>
        /// This is the first field after 76 columns of earlier fields, so it sits in columns 77 to
        /// 79.
        /// </summary>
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
        [FieldAlign(AlignMode.Left, ' ')]
        public String Brancos3;

        /// <summary>
        /// Defaults to "MX" so every new header carries it unless replaced.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String IdentificacaoDoSistema = "MX";

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public String NumeroDaRemessa;


        /// <summary>
        /// A 277-column filler that brings the line to column 394, leaving six columns for the
        /// sequence number.
        /// </summary>
        [FieldFixedLength(277)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String Brancos4;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public String SequencialArquivo;
    }
}
