using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400BPA.Registros
{
    /// <summary>
    /// Header for outgoing files. Its widths add up to 402, so the two characters in
    /// IdentificacaoDoSistema fall after column 400.
    /// </summary>
    [FixedLengthRecord()]
    public class BancoBradescoCob400HeaderPara
    {
        /// <summary>
        /// A single digit ahead of the literal. The header type code also has its own
        /// TipoDeRegistro field further on.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int Operacao;
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralRemessa;
         [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeServico;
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
         /// <summary>
         /// The generation date is written in day-month-year order with a two-digit year.
         /// </summary>
         [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataGeracao;
         [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String Brancos3;
         /// <summary>
         /// Seven digits padded on the left with zeros.
         /// </summary>
         [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public String NumeroDaRemessa;
         [FieldFixedLength(277)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String Brancos4;
         [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public String SequencialArquivo;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public String TipoDeRegistro = "0";
        /// <summary>
        /// Defaults to "MX", placed after the type code at the end of the line.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String IdentificacaoDoSistema = "MX";
    }
}
